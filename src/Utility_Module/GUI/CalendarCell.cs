namespace Utility_Module.GUI
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// A grid cell for date UDFs: shows its value as text (yyyy/MM/dd, as frmUDFUpdate writes and parses it)
    /// and edits it with a date picker.
    /// </summary>
    public class CalendarCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(CalendarEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(string); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's DataGridViewTextBoxCell puts its own text box in the grid in place of the editing
            // control here (its DataGridViewCell base only checks that there is one), so on Mono the
            // picker that DataGridView.BeginEdit made is kept and only its value is set.
            if (Type.GetType("Mono.Runtime") == null)
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            CalendarEditingControl picker = (CalendarEditingControl)DataGridView.EditingControl;
            DateTime date;
            picker.Value = DateTime.TryParse(Convert.ToString(Value), out date) ? date : DateTime.Today;
        }
    }

    /// <summary>
    /// The date picker that edits a <see cref="CalendarCell"/>; its value goes back to the cell as yyyy/MM/dd.
    /// </summary>
    internal class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        public CalendarEditingControl()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "yyyy/MM/dd";
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            get { return Value.ToString("yyyy/MM/dd"); }
            set
            {
                DateTime date;
                if (DateTime.TryParse(Convert.ToString(value), out date))
                    Value = date;
            }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursor; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Left || key == Keys.Right || key == Keys.Up || key == Keys.Down
                || key == Keys.Home || key == Keys.End || key == Keys.PageUp || key == Keys.PageDown
                || !dataGridViewWantsInputKey;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
