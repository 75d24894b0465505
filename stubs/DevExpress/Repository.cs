// Stand-in for DevExpress.XtraEditors.Repository (DevExpress UI library): the "Properties" objects of the
// editors and the grid's in-place check editor. Each holds its settings and tells its owner control when
// a setting that changes what is shown (data source, members, caption, read-only) changes.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnChanged(); }
        }

        /// <summary>Raised when a setting that the owner control shows changes.</summary>
        internal event EventHandler Changed;

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem i in items) Add(i);
        }
    }

    /// <summary>Shared settings of the lookup editors: the list and which columns give value and text.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItem
    {
        private object dataSource;
        private string displayMember = "";
        private string valueMember = "";
        private DefaultBoolean allowHtmlDraw = DefaultBoolean.Default;

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; OnChanged(); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? ""; OnChanged(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? ""; OnChanged(); }
        }

        /// <summary>When True, markup such as &lt;color=0, 0, 255&gt; in the display text is not shown as text.</summary>
        public DefaultBoolean AllowHtmlDraw
        {
            get { return allowHtmlDraw; }
            set { allowHtmlDraw = value; OnChanged(); }
        }

        public string NullText { get; set; } = "";
        public string NullValuePrompt { get; set; } = "";
        public TextEditStyles TextEditStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit()
        {
            Columns.Changed = OnChanged;
        }

        /// <summary>Columns shown in the drop-down list (all data columns when empty).</summary>
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        /// <summary>The view describing the drop-down's columns.</summary>
        public DevExpress.XtraGrid.Views.Base.BaseView PopupView { get; set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItem
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemDateEdit : RepositoryItem
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    /// <summary>A check box editor: as a grid column editor it shows a check box storing ValueChecked /
    /// ValueUnchecked in the bound column; as CheckEdit.Properties it holds the caption.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "Check";

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; OnChanged(); }
        }

        public BorderStyles BorderStyle { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
    }
}
