// Stand-in for DevExpress.XtraBars (DevExpress UI library): a BarManager shows its MainMenu bar as a real
// WinForms MenuStrip on its Form, built from the bar's LinksPersistInfo (a BarSubItem opens its own
// links as a sub-menu); clicking a menu item raises that item's ItemClick. The MenuStrip sits in the
// manager's top BarDockControl (or on the form when there is none) and is also the form's MainMenuStrip;
// each ToolStripMenuItem's Tag is its BarItem. Items without caption, handler or links are left out.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    /// <summary>
    /// This stub has only None and Top; DevExpress's BarDockStyle also has Left, Right, Bottom and
    /// Standalone.
    /// </summary>
    public enum BarDockStyle { None, Top }

    [Flags]
    public enum BarLinkUserDefines { None = 0, PaintStyle = 1 }

    public enum BarItemPaintStyle { Standard, CaptionGlyph }

    public class BarItemImageOptions
    {
        private readonly BarItem owner;
        private Image image;

        internal BarItemImageOptions(BarItem owner)
        {
            this.owner = owner;
        }

        public Image Image
        {
            get { return image; }
            set { image = value; owner.UpdateMenuItems(); }
        }

        public Image LargeImage { get; set; }
    }

    /// <summary>A command of a bar manager, shown as a menu item wherever it is linked.</summary>
    public abstract class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        // The menu items built for this item, each with whether it shows the image.
        private readonly List<KeyValuePair<ToolStripMenuItem, bool>> menuItems = new List<KeyValuePair<ToolStripMenuItem, bool>>();

        protected BarItem()
        {
            ImageOptions = new BarItemImageOptions(this);
        }

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; }

        public int Id { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; UpdateMenuItems(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; UpdateMenuItems(); }
        }

        public BarItemImageOptions ImageOptions { get; }

        internal BarManager Manager { get; set; }

        internal bool HasItemClick => ItemClick != null;

        protected virtual void OnItemClick(ItemClickEventArgs e)
        {
            ItemClick?.Invoke(this, e);
        }

        internal void RaiseItemClick()
        {
            OnItemClick(new ItemClickEventArgs(this));
        }

        internal void AddMenuItem(ToolStripMenuItem menuItem, bool showImage)
        {
            menuItems.Add(new KeyValuePair<ToolStripMenuItem, bool>(menuItem, showImage));
            UpdateMenuItems();
        }

        internal void RemoveMenuItem(ToolStripMenuItem menuItem)
        {
            menuItems.RemoveAll(p => ReferenceEquals(p.Key, menuItem));
        }

        internal void UpdateMenuItems()
        {
            foreach (KeyValuePair<ToolStripMenuItem, bool> p in menuItems)
            {
                p.Key.Text = caption;
                p.Key.Enabled = enabled;
                p.Key.Image = p.Value ? ImageOptions.Image : null;
            }
        }
    }

    /// <summary>A menu command.</summary>
    public class BarButtonItem : BarItem
    {
    }

    /// <summary>A caption-only item.</summary>
    public class BarStaticItem : BarItem
    {
    }

    /// <summary>An item that opens its own links as a sub-menu.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new LinksInfo(() => Manager?.UpdateMenu());
        }

        public LinksInfo LinksPersistInfo { get; }
    }

    /// <summary>A link of a bar or sub-menu to an item.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
            : this(BarLinkUserDefines.None, item, BarItemPaintStyle.Standard) { }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle)
            : this(userDefines, item, "", false, true, true, 0, null, paintStyle) { }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string keyTip, bool beginGroup,
            bool visible, bool mostRecentlyUsed, int width, Image glyph, BarItemPaintStyle paintStyle)
        {
            UserDefines = userDefines;
            Item = item;
            KeyTip = keyTip;
            BeginGroup = beginGroup;
            Visible = visible;
            MostRecentlyUsed = mostRecentlyUsed;
            Width = width;
            Glyph = glyph;
            PaintStyle = paintStyle;
        }

        public BarLinkUserDefines UserDefines { get; }
        public BarItem Item { get; }
        public string KeyTip { get; }
        public bool BeginGroup { get; }
        public bool Visible { get; }
        public bool MostRecentlyUsed { get; }
        public int Width { get; }
        public Image Glyph { get; }
        public BarItemPaintStyle PaintStyle { get; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        private readonly Action changed;

        internal LinksInfo(Action changed)
        {
            this.changed = changed;
        }

        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (LinkPersistInfo l in links) Items.Add(l);
            changed();
        }

        protected override void InsertItem(int index, LinkPersistInfo item)
        {
            base.InsertItem(index, item);
            changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed();
        }
    }

    public class BarOptions
    {
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A toolbar or menu bar: a row of links.</summary>
    public class Bar
    {
        public Bar()
        {
            LinksPersistInfo = new LinksInfo(() => Manager?.UpdateMenu());
        }

        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public LinksInfo LinksPersistInfo { get; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public string Text { get; set; }

        internal BarManager Manager { get; set; }
    }

    public class Bars : Collection<Bar>
    {
        private readonly BarManager manager;

        internal Bars(BarManager manager)
        {
            this.manager = manager;
        }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar b in bars) Add(b);
        }

        protected override void InsertItem(int index, Bar item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
        }
    }

    public class BarItems : Collection<BarItem>
    {
        private readonly BarManager manager;

        internal BarItems(BarManager manager)
        {
            this.manager = manager;
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem i in items) Add(i);
        }

        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
        }
    }

    public class BarDockControls : Collection<BarDockControl>
    {
        private readonly BarManager manager;

        internal BarDockControls(BarManager manager)
        {
            this.manager = manager;
        }

        protected override void InsertItem(int index, BarDockControl item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
        }
    }

    /// <summary>An area along a form edge where a manager's bars are shown.</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class DockingProperties
    {
        public Docking2010.Views.DockingViewStyle ViewStyle { get; set; }
    }

    /// <summary>Look settings shared by bar managers.</summary>
    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }

        public BarAndDockingController(IContainer container)
        {
            container?.Add(this);
        }

        public string PaintStyleName { get; set; }

        public DockingProperties PropertiesDocking { get; } = new DockingProperties();

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>Holds the bars and items of a form and shows the main menu bar as a MenuStrip.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private Control form;
        private Bar mainMenu;
        private int initializing;
        private MenuStrip menuStrip;
        private readonly List<KeyValuePair<BarItem, ToolStripMenuItem>> built = new List<KeyValuePair<BarItem, ToolStripMenuItem>>();

        public BarManager()
        {
            Bars = new Bars(this);
            Items = new BarItems(this);
            DockControls = new BarDockControls(this);
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Bars Bars { get; }

        public BarItems Items { get; }

        public BarDockControls DockControls { get; }

        public BarAndDockingController Controller { get; set; }

        public int MaxItemId { get; set; }

        /// <summary>The form (or other container) the menu is shown on.</summary>
        public Control Form
        {
            get { return form; }
            set { form = value; UpdateMenu(); }
        }

        public Bar MainMenu
        {
            get { return mainMenu; }
            set
            {
                mainMenu = value;
                if (value != null) value.Manager = this;
                UpdateMenu();
            }
        }

        public void BeginInit()
        {
            initializing++;
        }

        public void EndInit()
        {
            if (initializing > 0) initializing--;
            UpdateMenu();
        }

        /// <summary>(Re)builds the MenuStrip from the main menu bar once the manager is set up.</summary>
        internal void UpdateMenu()
        {
            // Only the MainMenu bar is ever drawn. Other bars added to Bars are kept but never
            // shown, unlike DevExpress, which shows each docked bar.
            if (initializing > 0 || form == null) return;
            RemoveMenu();
            if (mainMenu == null) return;

            MenuStrip strip = new MenuStrip();
            strip.Name = "mainMenuStrip";
            strip.Text = mainMenu.Text;
            strip.Dock = DockStyle.Top;
            strip.Items.AddRange(BuildLinks(mainMenu.LinksPersistInfo, true, 0));

            BarDockControl top = DockControls.FirstOrDefault(d => d.Dock == DockStyle.Top);
            if (top != null)
            {
                top.Controls.Add(strip);
                top.Height = Math.Max(top.Height, strip.GetPreferredSize(Size.Empty).Height);
            }
            else
            {
                form.Controls.Add(strip);
            }
            if (form is Form f) f.MainMenuStrip = strip;
            menuStrip = strip;
        }

        private void RemoveMenu()
        {
            foreach (KeyValuePair<BarItem, ToolStripMenuItem> p in built) p.Key.RemoveMenuItem(p.Value);
            built.Clear();
            if (menuStrip == null) return;
            // The form's MainMenuStrip is left as it is (Mono's setter does not take null); a rebuilt
            // menu replaces it.
            menuStrip.Parent?.Controls.Remove(menuStrip);
            menuStrip.Dispose();
            menuStrip = null;
        }

        private ToolStripItem[] BuildLinks(LinksInfo links, bool topLevel, int depth)
        {
            List<ToolStripItem> result = new List<ToolStripItem>();
            if (depth > 16) return result.ToArray();
            // BeginGroup, KeyTip, Width and MostRecentlyUsed of a link are ignored here.
            // DevExpress draws a separator before a link whose BeginGroup is true.
            foreach (LinkPersistInfo link in links)
            {
                BarItem item = link.Item;
                if (item == null || !link.Visible) continue;
                BarSubItem sub = item as BarSubItem;
                bool hasLinks = sub != null && sub.LinksPersistInfo.Count > 0;
                if (string.IsNullOrEmpty(item.Caption) && !item.HasItemClick && !hasLinks) continue;

                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Name = item.Name;
                menuItem.Tag = item;
                if (hasLinks) menuItem.DropDownItems.AddRange(BuildLinks(sub.LinksPersistInfo, false, depth + 1));
                menuItem.Click += (s, e) => item.RaiseItemClick();
                // On the bar itself a glyph is shown only with the CaptionGlyph paint style.
                bool showImage = !topLevel || link.PaintStyle == BarItemPaintStyle.CaptionGlyph;
                item.AddMenuItem(menuItem, showImage);
                built.Add(new KeyValuePair<BarItem, ToolStripMenuItem>(item, menuItem));
                result.Add(menuItem);
            }
            return result.ToArray();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) RemoveMenu();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public enum DockingViewStyle { Classic }
}
