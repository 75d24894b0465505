// Stand-in for DevExpress.XtraEditors.Controls (DevExpress UI library): editor buttons, lookup column
// descriptions and the enums the designers set.
using System.Collections.ObjectModel;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Only Combo is defined here; the real ButtonPredefines also has Ellipsis, Close, Plus, Minus
    /// and other kinds.
    /// </summary>
    public enum ButtonPredefines { Combo }

    public enum TextEditStyles { Standard }

    public enum BorderStyles { Default, Flat }

    /// <summary>A button of an editor (the drop-down arrow); the wrapped WinForms control draws its own.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton b in buttons) Add(b);
        }
    }

    /// <summary>A column of a lookup's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
            : this(fieldName, caption, 0, FormatType.None, "", true, HorzAlignment.Default) { }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType,
            string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment,
                   ColumnSortOrder.None, DefaultBoolean.Default) { }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType,
            string formatString, bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder,
            DefaultBoolean allowSort)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = width;
            FormatType = formatType;
            FormatString = formatString;
            Visible = visible;
            Alignment = alignment;
            SortOrder = sortOrder;
            AllowSort = allowSort;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; }
        public HorzAlignment Alignment { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public DefaultBoolean AllowSort { get; set; }
    }

    /// <summary>
    /// LookUpEditBase lists only each row's DisplayMember text, so these column descriptions change
    /// nothing it shows; the real LookUpEdit draws its drop-down as a table of these columns.
    /// </summary>
    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        internal System.Action Changed;

        public void AddRange(LookUpColumnInfo[] columns)
        {
            foreach (LookUpColumnInfo c in columns) Add(c);
        }

        protected override void InsertItem(int index, LookUpColumnInfo item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke();
        }
    }
}
