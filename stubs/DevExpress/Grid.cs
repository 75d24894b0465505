// Stand-in for DevExpress.XtraGrid (DevExpress UI library): GridControl shows its DataSource in a
// DataGridView that is two-way bound to it; the main GridView's columns choose, order and caption the
// shown columns, and a column whose ColumnEdit is a RepositoryItemCheckEdit is a check box that stores
// ValueChecked / ValueUnchecked in the bound column.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class BaseViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView v in views) Add(v);
        }
    }

    public class GridControl : Control, ISupportInitialize
    {
        private readonly DataGridView grid;
        private readonly BindingSource binding = new BindingSource();
        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            // Row headers stay hidden whatever GridView.OptionsView.ShowIndicator says; the real
            // view shows its row indicator column when ShowIndicator is true, which is the
            // default.
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.CellMouseClick += Grid_CellMouseClick;
            grid.KeyDown += Grid_KeyDown;
            grid.DataError += (s, e) => e.ThrowException = false;
            Controls.Add(grid);
            Size = new Size(400, 200);
        }

        /// <summary>The rows to show: a DataTable (or anything a BindingSource takes); null shows nothing.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                grid.DataSource = null;
                binding.DataSource = value;
                RebuildColumns();
                if (value != null) grid.DataSource = binding;
            }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
                RebuildColumns();
            }
        }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public BaseViewCollection ViewCollection { get; } = new BaseViewCollection();

        internal DataGridView Grid => grid;

        public void BeginInit() { }

        public void EndInit()
        {
            RebuildColumns();
        }

        /// <summary>Makes the DataGridView's columns match the main view's visible columns.</summary>
        internal void RebuildColumns()
        {
            grid.Columns.Clear();
            GridView view = mainView as GridView;
            if (view == null || view.Columns.Count == 0)
            {
                grid.AutoGenerateColumns = true;
                return;
            }
            grid.AutoGenerateColumns = false;
            IEnumerable<GridColumn> shown = view.Columns
                .Select((c, i) => new { c, i })
                .Where(x => x.c.Visible && !string.IsNullOrEmpty(x.c.FieldName))
                .OrderBy(x => x.c.VisibleIndex).ThenBy(x => x.i)
                .Select(x => x.c);
            foreach (GridColumn c in shown)
            {
                DataGridViewColumn col;
                RepositoryItemCheckEdit check = c.ColumnEdit as RepositoryItemCheckEdit;
                if (check != null)
                {
                    // Shown checked when the value equals ValueChecked; toggled by this control (the
                    // column itself is read-only so the DataGridView does not edit it on its own).
                    DataGridViewCheckBoxColumn box = new DataGridViewCheckBoxColumn();
                    box.CellTemplate = new CheckCell();
                    box.ReadOnly = true;
                    box.Tag = check;
                    col = box;
                }
                else
                {
                    col = new DataGridViewTextBoxColumn();
                }
                col.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                col.DataPropertyName = c.FieldName;
                col.HeaderText = c.Caption ?? c.FieldName;
                col.SortMode = DataGridViewColumnSortMode.Automatic;
                if (c.AppearanceCell.Options.UseTextOptions)
                    col.DefaultCellStyle.Alignment = ToAlignment(c.AppearanceCell.TextOptions.HAlignment);
                if (c.AppearanceHeader.Options.UseTextOptions)
                    col.HeaderCell.Style.Alignment = ToAlignment(c.AppearanceHeader.TextOptions.HAlignment);
                grid.Columns.Add(col);
            }
        }

        private static DataGridViewContentAlignment ToAlignment(HorzAlignment a)
        {
            switch (a)
            {
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Near: return DataGridViewContentAlignment.MiddleLeft;
                default: return DataGridViewContentAlignment.NotSet;
            }
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) ToggleCheck(e.RowIndex, e.ColumnIndex);
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && grid.CurrentCell != null
                && ToggleCheck(grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex))
                e.Handled = true;
        }

        /// <summary>Writes ValueChecked or ValueUnchecked (the other one) straight into the bound row.</summary>
        private bool ToggleCheck(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || columnIndex < 0 || rowIndex >= grid.Rows.Count) return false;
            DataGridViewColumn col = grid.Columns[columnIndex];
            RepositoryItemCheckEdit check = col.Tag as RepositoryItemCheckEdit;
            if (check == null || check.ReadOnly) return false;
            object item = grid.Rows[rowIndex].DataBoundItem;
            if (item == null) return false;
            string field = col.DataPropertyName;
            DataRowView rowView = item as DataRowView;
            object current = rowView != null ? rowView.Row[field] : TypeDescriptor.GetProperties(item)[field]?.GetValue(item);
            // Any value other than ValueChecked, null and DBNull included, counts as unchecked
            // here, so one toggle writes ValueChecked over it; the real check editor can also show
            // a grayed state through ValueGrayed when AllowGrayed is on.
            object next = DevExpress.XtraEditors.EditValues.Equal(current, check.ValueChecked) ? check.ValueUnchecked : check.ValueChecked;
            if (rowView != null) rowView.Row[field] = next;
            else TypeDescriptor.GetProperties(item)[field]?.SetValue(item, next);
            grid.InvalidateCell(columnIndex, rowIndex);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) binding.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>A check box cell that is checked when its value equals the column editor's ValueChecked
    /// (drawn here, since a plain check box cell only understands bool values).</summary>
    internal class CheckCell : DataGridViewCheckBoxCell
    {
        private bool IsChecked(object value)
        {
            RepositoryItemCheckEdit check = OwningColumn?.Tag as RepositoryItemCheckEdit;
            return check != null && DevExpress.XtraEditors.EditValues.Equal(value, check.ValueChecked);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return IsChecked(value);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle,
                advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            if ((paintParts & DataGridViewPaintParts.ContentForeground) == 0) return;
            Point at = new Point(cellBounds.X + (cellBounds.Width - 13) / 2, cellBounds.Y + (cellBounds.Height - 13) / 2);
            CheckBoxRenderer.DrawCheckBox(graphics, at, IsChecked(value)
                ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal
                : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a GridControl's data.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set { gridControl = value; }
        }

        /// <summary>
        /// Only stored; nothing in this grid's drawing depends on it, while the real view picks its
        /// paint style by this name.
        /// </summary>
        public string PaintStyleName { get; set; } = "Default";

        public void BeginInit() { }

        public void EndInit()
        {
            OnLayoutChanged();
        }

        /// <summary>Re-lays out the grid when this view is the one it shows.</summary>
        internal void OnLayoutChanged()
        {
            if (gridControl != null && ReferenceEquals(gridControl.MainView, this)) gridControl.RebuildColumns();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { RowFocus }

    public class GridOptionsView
    {
        /// <summary>
        /// ShowGroupPanel is only stored and never read by the grid, so no group panel appears
        /// here; the real GridView shows a group-by panel above the rows when it is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;

        public bool ShowIndicator { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        /// <summary>
        /// Only stored; the DataGridView keeps its own selection look, whereas the real view with
        /// this set to false gives the focused cell no separate appearance.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns) Add(c);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view.OnLayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.OnLayoutChanged();
        }
    }

    /// <summary>A table view: its columns pick and order what the grid shows.</summary>
    public class GridView : BaseView
    {
        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        /// <summary>
        /// Only stored; the DataGridView draws its own focus cue, whereas the real view with
        /// RowFocus draws the focus rectangle round the whole focused row.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        /// <summary>Sizes each shown column to fit its header and values.</summary>
        public void BestFitColumns()
        {
            if (GridControl != null && ReferenceEquals(GridControl.MainView, this))
                GridControl.Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column of a GridView bound to the data column FieldName. Hidden until Visible is set.</summary>
    public class GridColumn : Component
    {
        private string caption;
        private string fieldName = "";
        private bool visible;
        private int visibleIndex = -1;
        private RepositoryItem columnEdit;

        internal GridView View { get; set; }

        public string Name { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Changed(); }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? ""; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value) visibleIndex = -1;
                else if (visibleIndex < 0) visibleIndex = int.MaxValue;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return visible ? visibleIndex : -1; }
            set
            {
                visibleIndex = value;
                visible = value >= 0;
                Changed();
            }
        }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; Changed(); }
        }

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        private void Changed()
        {
            View?.OnLayoutChanged();
        }
    }
}
