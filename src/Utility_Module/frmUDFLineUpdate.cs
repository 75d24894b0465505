/*
 * Adds a document-line picker to the inherited UDF editor. Choosing a document fills cmbLineNo
 * with that invoice's lines, keeping the current line when it still belongs to the document.
 * Choosing a line clears the grid and runs the base document handler. Through the UDFTable and
 * RecordKey overrides, that handler then works on the line's UDFs instead of the header's. Saving
 * is refused while a document is chosen but no line is.
 */
using Pastel.Evolution;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Utility_Module
{
    /// <summary>
    /// The document-line sibling of GUI.frmUDFUpdate: pick a document type, a document and one of its
    /// lines (_btblInvoiceLines); the line's UDFs (_rtblUserDict rows of _btblInvoiceLines named with the
    /// document's header prefix followed by "Ln", e.g. ucIDInvLnColour) are listed by type and saved
    /// by frmUDFUpdate's own grid and save code.
    /// </summary>
    public class frmUDFLineUpdate : GUI.frmUDFUpdate
    {
        #region User Inteface Controls (Relevant only) ---------------------------------------------
        private System.Windows.Forms.Label lblLineNo;
        private DevExpress.XtraEditors.LookUpEdit cmbLineNo;
        #endregion
        #region << Form Construction >> ------------------------------------------------------------------
        public frmUDFLineUpdate()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        #endregion
        #region << Overrides of frmUDFUpdate >> ----------------------------------------------------------

        /// <summary>
        /// A new document lists its lines; the UDF grid waits for a line. Refresh keeps the picked line
        /// when it is still one of the document's lines, and reads its UDFs again.
        /// </summary>
        protected override void CmbUDFsInvNo_EditValueChanged(object sender, EventArgs e)
        {
            // Kept because clearing the data source and value below would lose the current pick.
            object line = cmbLineNo.EditValue;
            cmbLineNo.Properties.DataSource = null;
            // When a line was picked, this fires cmbLineNo_EditValueChanged, which empties the UDF
            // grid.
            cmbLineNo.EditValue = null;
            if (cmbUDFsInvNo.EditValue == null)
                return;

            string sql = @"SELECT idInvoiceLines AS Id, CAST(iLineID AS varchar(10)) + ' - ' + IsNull(cDescription, '') AS [Line]
                                         FROM _btblInvoiceLines
                                         WHERE iInvoiceID = @InvoiceID
                                         ORDER BY iLineID, idInvoiceLines ";
            DataTable lines = DatabaseContext.ExecuteCommandDataTable(sql, new SqlParameter("@InvoiceID", Convert.ToInt64(cmbUDFsInvNo.EditValue)));
            cmbLineNo.Properties.DataSource = lines;
            // The filter text is built from a long, so it is always a plain number. Restoring the
            // line fires cmbLineNo_EditValueChanged again, which reloads the line's UDFs.
            if (line != null && lines.Select("Id = " + Convert.ToInt64(line)).Length > 0)
                cmbLineNo.EditValue = line;
        }

        protected override void UDFTable(ref string table, ref string prefix, ref string keyColumn)
        {
            table = "_btblInvoiceLines";
            // The incoming header prefix gets "Ln" added.
            prefix = prefix + "Ln";
            keyColumn = "idInvoiceLines";
        }

        protected override string RecordKey
        {
            // An empty string while no line is picked.
            get { return cmbLineNo.EditValue == null ? "" : cmbLineNo.EditValue.ToString(); }
        }

        protected override void CmdSaveAllChangesUDFields_Click(object sender, EventArgs e)
        {
            // With no document chosen, the save goes straight to the base handler.
            if (cmbUDFsInvNo.Text != "" && cmbLineNo.EditValue == null)
            {
                MessageBox.Show("Please select a line", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            base.CmdSaveAllChangesUDFields_Click(sender, e);
        }
        #endregion
        #region << Form Events >> --------------------------------------------------------------------

        private void frmUDFLineUpdate_Load(object sender, EventArgs e)
        {
            // Only the document types (InvNum) have lines
            ((DataTable)cmbModuleUDFs.Properties.DataSource).DefaultView.RowFilter = "ModuleId >= 6 AND ModuleId <= 14";
        }

        private void cmbLineNo_EditValueChanged(object sender, EventArgs e)
        {
            // The grid is emptied first, so a cleared line leaves an empty grid.
            dgvUDFHeader.Rows.Clear();
            // Calls the base handler, not the override above, so the line list is not rebuilt and
            // the two handlers cannot call each other in a loop.
            if (cmbLineNo.EditValue != null)
                base.CmbUDFsInvNo_EditValueChanged(sender, e);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblLineNo = new System.Windows.Forms.Label();
            this.cmbLineNo = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLineNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLineNo
            // 
            this.lblLineNo.Location = new System.Drawing.Point(44, 89);
            this.lblLineNo.Name = "lblLineNo";
            this.lblLineNo.Size = new System.Drawing.Size(80, 20);
            this.lblLineNo.TabIndex = 10;
            this.lblLineNo.Text = "Line No:";
            this.lblLineNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbLineNo
            // 
            this.cmbLineNo.Location = new System.Drawing.Point(130, 89);
            this.cmbLineNo.Name = "cmbLineNo";
            this.cmbLineNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLineNo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Line", "Line")});
            this.cmbLineNo.Properties.DisplayMember = "Line";
            this.cmbLineNo.Properties.NullText = "";
            this.cmbLineNo.Properties.ValueMember = "Id";
            this.cmbLineNo.Size = new System.Drawing.Size(230, 20);
            this.cmbLineNo.TabIndex = 11;
            this.cmbLineNo.EditValueChanged += new System.EventHandler(this.cmbLineNo_EditValueChanged);
            // 
            // dgvUDFHeader
            // 
            this.dgvUDFHeader.Location = new System.Drawing.Point(44, 117);
            this.dgvUDFHeader.Size = new System.Drawing.Size(746, 418);
            // 
            // frmUDFLineUpdate
            // 
            this.Controls.Add(this.lblLineNo);
            this.Controls.Add(this.cmbLineNo);
            this.Name = "frmUDFLineUpdate";
            this.Text = "Utility Module - UDF Update (Document Lines)";
            this.Load += new System.EventHandler(this.frmUDFLineUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbLineNo.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
