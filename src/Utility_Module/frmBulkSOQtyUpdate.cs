/*
 * Edits the quantity to process on every line of one sales order at once. Load fixes the thread
 * culture and lists InvNum rows with DocType 4, keyed by AutoIndex under the alias Id. Picking an
 * order binds its lines from _btblInvoiceLines to the grid as a DataTable, where only Qty To
 * Process is editable. Save first checks every row against its ordered quantity and stops at the
 * first bad one. It then writes fQtyToProcess for all rows inside one DatabaseContext transaction,
 * which is rolled back on failure.
 */
using Pastel.Evolution;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Utility_Module
{
    /// <summary>
    /// Lets the user pick a sales order, edit the quantity to process of its lines in a grid and save
    /// them all in one transaction.
    /// </summary>
    public class frmBulkSOQtyUpdate : Form
    {
        #region User Inteface Controls (Relevant only) ---------------------------------------------
        private System.Windows.Forms.Label lblSalesOrder;
        /// <summary>
        /// EditValue is the order's AutoIndex (aliased Id), while the text shown is its InvNumber
        /// (aliased Order Number).
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbSalesOrder;
        /// <summary>
        /// Columns bind by DataPropertyName to the query's column names and aliases, so renaming
        /// one in the SELECT breaks that column. AutoGenerateColumns is off, so only the five
        /// designer columns appear.
        /// </summary>
        private System.Windows.Forms.DataGridView grdLines;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLineId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQtyToProcess;
        private System.Windows.Forms.Button cmdSave;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region << Form Variables / Data Member >> -----------------------------------------------------
        private string sql;
        #endregion
        #region << Form Construction >> ------------------------------------------------------------------
        public frmBulkSOQtyUpdate()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        #endregion
        #region << Form Events >> --------------------------------------------------------------------

        private void frmBulkSOQtyUpdate_Load(object sender, EventArgs e)
        {
            CultureInfo c = new CultureInfo("en-ZA");
            c.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            c.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            // Forcing a point as the decimal separator also governs how quantities typed into the
            // grid are parsed and shown, so 2.5 reads as two and a half.
            c.NumberFormat.NumberDecimalSeparator = ".";
            c.NumberFormat.CurrencyDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = c;
            Thread.CurrentThread.CurrentUICulture = c;

            // Sales orders are InvNum documents of type 4
            sql = "SELECT AutoIndex AS Id, InvNumber AS [Order Number] FROM InvNum WHERE DocType = 4 ORDER BY InvNumber";
            cmbSalesOrder.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
        }

        private void cmbSalesOrder_EditValueChanged(object sender, EventArgs e)
        {
            // Clearing the order also empties the grid, so no lines from an earlier order remain
            // on screen.
            if (cmbSalesOrder.EditValue == null)
            {
                grdLines.DataSource = null;
                return;
            }

            // The iModule = 0 test sits in the ON clause, not in WHERE, so lines of another module
            // are still listed, just with an empty item code. Lines are sorted by iLineID, with
            // idInvoiceLines breaking ties.
            sql = @"SELECT L.idInvoiceLines,
                                         IsNull(S.Code, '') AS [Item Code],
                                         L.cDescription,
                                         L.fQuantity,
                                         L.fQtyToProcess
                                  FROM _btblInvoiceLines L LEFT JOIN StkItem S
                                                                  ON S.StockLink = L.iStockCodeID
                                                                 AND L.iModule = 0
                                  WHERE L.iInvoiceID = @InvoiceID
                                  ORDER BY L.iLineID, L.idInvoiceLines ";
            grdLines.DataSource = DatabaseContext.ExecuteCommandDataTable(sql, new SqlParameter("@InvoiceID", Convert.ToInt64(cmbSalesOrder.EditValue)));
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            if (cmbSalesOrder.EditValue == null)
            {
                MessageBox.Show("Please select a sales order", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // EndEdit pushes a value still being typed in the active cell into the bound
            // DataTable; without it that value would be missed by both the check and the update.
            grdLines.EndEdit();
            DataTable lines = (DataTable)grdLines.DataSource;
            // All rows are checked before any write, so one bad quantity stops the save with
            // nothing changed. For example, with 10 ordered, 12 to process fails, while any value
            // from 0 to 10 inclusive passes.
            foreach (DataRow line in lines.Rows)
            {
                double toProcess = Convert.ToDouble(line["fQtyToProcess"]);
                if (toProcess < 0 || toProcess > Convert.ToDouble(line["fQuantity"]))
                {
                    // Lines without a stock item carry an empty Item Code, so for them the message
                    // names no code.
                    MessageBox.Show("The quantity to process of item " + line["Item Code"] + " must be between 0 and its ordered quantity", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            try
            {
                DatabaseContext.BeginTran();
                // Every row is written, changed or not, with one UPDATE per line keyed by
                // idInvoiceLines, all inside the same transaction.
                foreach (DataRow line in lines.Rows)
                {
                    sql = "UPDATE _btblInvoiceLines SET fQtyToProcess = @QtyToProcess WHERE idInvoiceLines = @LineID ";
                    DatabaseContext.ExecuteCommandNonQuery(sql, new SqlParameter("@QtyToProcess", Convert.ToDouble(line["fQtyToProcess"])),
                                                                new SqlParameter("@LineID", Convert.ToInt64(line["idInvoiceLines"])));
                }
                DatabaseContext.CommitTran();

                // The grid is not reloaded after saving; it keeps showing the values just written.
                MessageBox.Show("Sales order [" + cmbSalesOrder.Text + "] successfully updated.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // A rollback is tried only while a transaction is still open, so none of the line
                // updates remain after a failure before the commit.
                if (DatabaseContext.IsTransactionPending)
                    DatabaseContext.RollbackTran();

                MessageBox.Show("Failed to save changes" + Environment.NewLine + "Error: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblSalesOrder = new System.Windows.Forms.Label();
            this.cmbSalesOrder = new DevExpress.XtraEditors.LookUpEdit();
            this.grdLines = new System.Windows.Forms.DataGridView();
            this.colLineId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQtyToProcess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSalesOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLines)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSalesOrder
            // 
            this.lblSalesOrder.Location = new System.Drawing.Point(35, 44);
            this.lblSalesOrder.Name = "lblSalesOrder";
            this.lblSalesOrder.Size = new System.Drawing.Size(78, 20);
            this.lblSalesOrder.TabIndex = 0;
            this.lblSalesOrder.Text = "Sales Order";
            this.lblSalesOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSalesOrder
            // 
            this.cmbSalesOrder.Location = new System.Drawing.Point(119, 44);
            this.cmbSalesOrder.Name = "cmbSalesOrder";
            this.cmbSalesOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSalesOrder.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Order Number", "Order Number")});
            this.cmbSalesOrder.Properties.DisplayMember = "Order Number";
            this.cmbSalesOrder.Properties.NullText = "";
            this.cmbSalesOrder.Properties.NullValuePrompt = "(Please Select)";
            this.cmbSalesOrder.Properties.ValueMember = "Id";
            this.cmbSalesOrder.Size = new System.Drawing.Size(164, 20);
            this.cmbSalesOrder.TabIndex = 1;
            this.cmbSalesOrder.EditValueChanged += new System.EventHandler(this.cmbSalesOrder_EditValueChanged);
            // 
            // grdLines
            // 
            this.grdLines.AllowUserToAddRows = false;
            this.grdLines.AllowUserToDeleteRows = false;
            this.grdLines.AutoGenerateColumns = false;
            this.grdLines.BackgroundColor = System.Drawing.Color.White;
            this.grdLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLineId,
            this.colItemCode,
            this.colDescription,
            this.colQuantity,
            this.colQtyToProcess});
            this.grdLines.Location = new System.Drawing.Point(35, 76);
            this.grdLines.Name = "grdLines";
            this.grdLines.RowHeadersVisible = false;
            this.grdLines.Size = new System.Drawing.Size(700, 400);
            this.grdLines.TabIndex = 2;
            // 
            // colLineId
            // 
            this.colLineId.DataPropertyName = "idInvoiceLines";
            this.colLineId.HeaderText = "Id";
            this.colLineId.Name = "colLineId";
            this.colLineId.ReadOnly = true;
            this.colLineId.Visible = false;
            // 
            // colItemCode
            // 
            this.colItemCode.DataPropertyName = "Item Code";
            this.colItemCode.HeaderText = "Item Code";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.ReadOnly = true;
            this.colItemCode.Width = 150;
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "cDescription";
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colDescription.Width = 250;
            // 
            // colQuantity
            // 
            this.colQuantity.DataPropertyName = "fQuantity";
            this.colQuantity.HeaderText = "Ordered Qty";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.ReadOnly = true;
            // 
            // colQtyToProcess
            // 
            this.colQtyToProcess.DataPropertyName = "fQtyToProcess";
            this.colQtyToProcess.HeaderText = "Qty To Process";
            this.colQtyToProcess.Name = "colQtyToProcess";
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(670, 482);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(65, 25);
            this.cmdSave.TabIndex = 3;
            this.cmdSave.Text = "Save";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // frmBulkSOQtyUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 581);
            this.Controls.Add(this.lblSalesOrder);
            this.Controls.Add(this.cmbSalesOrder);
            this.Controls.Add(this.grdLines);
            this.Controls.Add(this.cmdSave);
            this.Name = "frmBulkSOQtyUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bulk Qty Update on Sales Order";
            this.Load += new System.EventHandler(this.frmBulkSOQtyUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbSalesOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLines)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
