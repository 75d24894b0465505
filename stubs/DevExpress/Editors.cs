// Stand-in for DevExpress.XtraEditors (DevExpress UI library): thin editors on WinForms controls.
// LookUpEdit / GridLookUpEdit wrap a drop-down-list ComboBox, DateEdit a DateTimePicker, CheckEdit is a
// CheckBox, GroupControl a GroupBox, SimpleButton a Button.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A lookup editor: lists the rows of Properties.DataSource by Properties.DisplayMember; EditValue is the
    /// Properties.ValueMember value of the selected row (null when none), Text that row's display text ("" when
    /// none). EditValueChanged fires whenever EditValue changes, whether the user or the code changed it.
    /// </summary>
    public abstract class LookUpEditBase : Control
    {
        private readonly ComboBox combo;
        private readonly List<object> values = new List<object>();
        private readonly List<string> texts = new List<string>();
        private object editValue;
        private IList list;
        private IBindingList boundList;
        private bool syncing;

        protected LookUpEditBase()
        {
            combo = new ComboBox();
            // DropDownList only lets the user pick a listed row; the real LookUpEdit also lets the
            // user type into its text box to search the list.
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Dock = DockStyle.Fill;
            combo.SelectedIndexChanged += Combo_SelectedIndexChanged;
            Controls.Add(combo);
            Size = new Size(100, 20);
        }

        public event EventHandler EditValueChanged;

        internal abstract RepositoryItemLookUpEditBase LookUpProperties { get; }

        /// <summary>Called by the derived constructor once its Properties object exists.</summary>
        internal void Attach(RepositoryItemLookUpEditBase properties)
        {
            properties.Changed += (s, e) => RefreshList();
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (value is DBNull) value = null;
                bool changed = !EditValues.Equal(editValue, value);
                editValue = value;
                SelectCurrent();
                if (changed)
                {
                    OnEditValueChanged(EventArgs.Empty);
                    OnTextChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>Display text of the selected row, "" when no row matches EditValue. Setting it selects
        /// the row with that display text, or clears the value when there is none.</summary>
        public override string Text
        {
            get
            {
                int i = IndexOf(editValue);
                return i < 0 ? "" : texts[i];
            }
            set
            {
                int i = value == null ? -1 : texts.IndexOf(value);
                EditValue = i < 0 ? null : values[i];
            }
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            combo.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && boundList != null)
            {
                boundList.ListChanged -= List_ListChanged;
                boundList = null;
            }
            base.Dispose(disposing);
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshList();
        }

        /// <summary>Reads the rows of the data source again and shows them.</summary>
        private void RefreshList()
        {
            RepositoryItemLookUpEditBase p = LookUpProperties;
            combo.Enabled = !p.ReadOnly;

            IList newList = p.DataSource == null ? null : ListBindingHelper.GetList(p.DataSource) as IList;
            if (!ReferenceEquals(newList, list))
            {
                if (boundList != null) boundList.ListChanged -= List_ListChanged;
                list = newList;
                boundList = newList as IBindingList;
                if (boundList != null) boundList.ListChanged += List_ListChanged;
            }

            values.Clear();
            texts.Clear();
            if (list != null)
            {
                PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(list);
                PropertyDescriptor valueProp = Find(props, p.ValueMember);
                PropertyDescriptor displayProp = Find(props, p.DisplayMember) ?? valueProp;
                if (valueProp == null) valueProp = displayProp;
                foreach (object row in list)
                {
                    object v = valueProp?.GetValue(row);
                    values.Add(v is DBNull ? null : v);
                    texts.Add(ToText(displayProp?.GetValue(row)));
                }
            }

            bool html = p.AllowHtmlDraw == DefaultBoolean.True;
            syncing = true;
            try
            {
                combo.BeginUpdate();
                combo.Items.Clear();
                // When AllowHtmlDraw is on, the real editor draws the HTML-like tags as
                // formatting; this stub removes the tags and folds the runs of whitespace left
                // behind into one space, so only plain text shows.
                foreach (string t in texts) combo.Items.Add(html ? StripMarkup(t) : t);
                combo.EndUpdate();
            }
            finally
            {
                syncing = false;
            }
            SelectCurrent();
        }

        private void SelectCurrent()
        {
            int i = IndexOf(editValue);
            if (combo.SelectedIndex == i) return;
            syncing = true;
            try
            {
                combo.SelectedIndex = i;
            }
            finally
            {
                syncing = false;
            }
        }

        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (syncing) return;
            int i = combo.SelectedIndex;
            EditValue = i < 0 || i >= values.Count ? null : values[i];
        }

        private int IndexOf(object value)
        {
            if (value == null) return -1;
            for (int i = 0; i < values.Count; i++)
            {
                if (EditValues.Equal(values[i], value)) return i;
            }
            return -1;
        }

        private static PropertyDescriptor Find(PropertyDescriptorCollection props, string member)
        {
            return string.IsNullOrEmpty(member) ? null : props.Find(member, true);
        }

        private static string ToText(object value)
        {
            return value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static string StripMarkup(string text)
        {
            return Regex.Replace(Regex.Replace(text, "<[^<>]*>", ""), @"\s{2,}", " ");
        }
    }

    /// <summary>Value comparison shared by the editors and the grid.</summary>
    internal static class EditValues
    {
        /// <summary>Equal values, also across numeric types (an int EditValue matches a long key column).</summary>
        internal static bool Equal(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            if (IsNumber(a) && IsNumber(b))
            {
                try
                {
                    return Convert.ToDecimal(a, CultureInfo.InvariantCulture) == Convert.ToDecimal(b, CultureInfo.InvariantCulture);
                }
                catch (OverflowException)
                {
                    return Convert.ToDouble(a, CultureInfo.InvariantCulture) == Convert.ToDouble(b, CultureInfo.InvariantCulture);
                }
            }
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
        }

        private static bool IsNumber(object o)
        {
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public LookUpEdit()
        {
            Attach(Properties);
        }

        public RepositoryItemLookUpEdit Properties { get; } = new RepositoryItemLookUpEdit();

        internal override RepositoryItemLookUpEditBase LookUpProperties => Properties;
    }

    public class GridLookUpEdit : LookUpEditBase
    {
        public GridLookUpEdit()
        {
            Attach(Properties);
        }

        public RepositoryItemGridLookUpEdit Properties { get; } = new RepositoryItemGridLookUpEdit();

        internal override RepositoryItemLookUpEditBase LookUpProperties => Properties;
    }

    /// <summary>A date editor on a DateTimePicker. EditValue is the date (null shows a blank box);
    /// DateTime is that date, DateTime.MinValue when there is none.</summary>
    public class DateEdit : Control
    {
        private readonly DateTimePicker picker;
        private object editValue;
        private bool syncing;

        public DateEdit()
        {
            picker = new DateTimePicker();
            picker.Dock = DockStyle.Fill;
            picker.Format = DateTimePickerFormat.Custom;
            // A one-space custom format is how the picker shows a blank box for a null EditValue;
            // the real DateEdit draws its NullText instead.
            picker.CustomFormat = " ";
            picker.ValueChanged += Picker_ValueChanged;
            Controls.Add(picker);
            Size = new Size(100, 20);
        }

        public event EventHandler EditValueChanged;

        /// <summary>
        /// This stub never reads Properties, so settings made on it, such as ReadOnly, leave the
        /// picker unchanged; the real DateEdit applies its Properties settings.
        /// </summary>
        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (value is DBNull) value = null;
                if (value != null && !(value is DateTime)) value = Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                bool changed = !Equals(editValue, value);
                editValue = value;
                syncing = true;
                try
                {
                    if (value is DateTime d)
                    {
                        if (d < picker.MinDate) d = picker.MinDate;
                        if (d > picker.MaxDate) d = picker.MaxDate;
                        picker.Value = d;
                        picker.Format = DateTimePickerFormat.Short;
                    }
                    else
                    {
                        picker.Format = DateTimePickerFormat.Custom;
                    }
                }
                finally
                {
                    syncing = false;
                }
                if (changed) EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public DateTime DateTime
        {
            get { return editValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            picker.Focus();
        }

        private void Picker_ValueChanged(object sender, EventArgs e)
        {
            if (!syncing) EditValue = picker.Value;
        }
    }

    /// <summary>A check box; Properties.Caption is its text.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.Changed += (s, e) =>
            {
                base.Text = Properties.Caption;
                AutoCheck = !Properties.ReadOnly;
            };
            base.Text = Properties.Caption;
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();

        public override string Text
        {
            get { return base.Text; }
            set { Properties.Caption = value; }
        }
    }

    /// <summary>A captioned container.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }

    public class SimpleButtonImageOptions
    {
        private readonly Button owner;

        internal SimpleButtonImageOptions(Button owner)
        {
            this.owner = owner;
        }

        public Image Image
        {
            get { return owner.Image; }
            set
            {
                owner.Image = value;
                owner.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }

    /// <summary>A push button whose image is set through ImageOptions.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
        }

        public SimpleButtonImageOptions ImageOptions { get; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Error marks beside controls (imported by a form; no member is used).</summary>
    public class DXErrorProvider : ErrorProvider
    {
    }
}
