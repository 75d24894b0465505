/*
 * Moves a single document line to another project by taking the user through a chain of lookups.
 * On load, the module lookup gets a fixed DocType table and the project lookup gets the Project
 * table. Picking a module loads its InvNum documents, picking a document loads its
 * _btblInvoiceLines rows, and picking a line shows its description and current project code. Each
 * handler clears the lookup below it first, so no stale document, line or project is left after a
 * change higher up. Saving writes the chosen ProjectLink into iProjectID inside a DatabaseContext
 * transaction, then reloads the line's display.
 */
using Pastel.Evolution;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Utility_Module
{
    /// <summary>
    /// Lets the user pick a document type, a document (InvNum) and one of its lines, shows the line's
    /// description and project, and saves a new project on the line (_btblInvoiceLines.iProjectID)
    /// inside a transaction.
    /// </summary>
    public class frmChangeProjectCodeOnLine : Form
    {
        #region User Inteface Controls (Relevant only) ---------------------------------------------
        private System.Windows.Forms.Label lblModule;
        private System.Windows.Forms.Label lblDocument;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label lblCurrentProject;
        private System.Windows.Forms.Label lblNewProject;
        private DevExpress.XtraEditors.LookUpEdit cmbModule;
        private DevExpress.XtraEditors.LookUpEdit cmbDocument;
        /// <summary>
        /// EditValue here is the idInvoiceLines key of the chosen line, which both the detail query
        /// and the update use.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbLine;
        private System.Windows.Forms.TextBox txtLineDescription;
        private System.Windows.Forms.TextBox txtCurrentPrjCode;
        private DevExpress.XtraEditors.LookUpEdit cmbProjectCode;
        private System.Windows.Forms.Button cmdSaveNewProjectCode;
        #endregion
        #region << Form Variables / Data Member >> -----------------------------------------------------
        /// <summary>
        /// Holds query text for the handlers; each handler overwrites it just before running it, so
        /// its value between events carries no meaning.
        /// </summary>
        private string sql;
        #endregion
        #region << Form Construction >> ------------------------------------------------------------------
        public frmChangeProjectCodeOnLine()
        {
            InitializeComponent();
        }
        #endregion
        #region << Form Events >> --------------------------------------------------------------------
        private void frmChangeProjectCodeOnLine_Load(object sender, EventArgs e)
        {
            // Changes to current thread culture for multiple languages
            System.Globalization.CultureInfo c = new System.Globalization.CultureInfo("en-ZA");
            // The en-ZA culture is overridden here so dates and decimals format the same way
            // whatever the machine's regional settings are.
            c.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            c.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            c.NumberFormat.NumberDecimalSeparator = ".";
            c.NumberFormat.CurrencyDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = c;
            System.Threading.Thread.CurrentThread.CurrentUICulture = c;

            // The document types kept in InvNum, by DocType (as frmProcessedDocumentUpdate lists them).
            DataTable dt = new DataTable();
            // Id is the lookup's ValueMember, so choosing Credit Note makes cmbModule.EditValue 1,
            // which becomes @DocType = 1 in the document query.
            dt.Columns.Add("Id", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Rows.Add(0, "Invoice");
            dt.Rows.Add(1, "Credit Note");
            dt.Rows.Add(2, "Goods Received Note");
            dt.Rows.Add(3, "Return to Supplier");
            dt.Rows.Add(4, "Sales Order");
            dt.Rows.Add(5, "Purchase Order");
            cmbModule.Properties.DataSource = dt;

            // ProjectLink is the lookup's ValueMember, so it is the value later written into
            // iProjectID; ProjectCode and ProjectName are shown as columns.
            sql = "SELECT ProjectLink, ProjectCode, ProjectName FROM Project ORDER BY ProjectCode ";
            cmbProjectCode.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
        }

        private void cmbModule_EditValueChanged(object sender, EventArgs e)
        {
            // Clearing the document raises its own EditValueChanged when it held a value, so the
            // line lookup and the two text boxes are cleared in turn.
            cmbDocument.EditValue = null;
            if (cmbModule.EditValue == null)
            {
                // With no module the list is emptied rather than queried, since Convert.ToInt32 of
                // null gives 0 and would list invoices.
                cmbDocument.Properties.DataSource = null;
                return;
            }
            sql = "SELECT AutoIndex, InvNumber FROM InvNum WHERE DocType = @DocType ORDER BY InvNumber ";
            cmbDocument.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql, new SqlParameter("@DocType", Convert.ToInt32(cmbModule.EditValue)));
        }

        private void cmbDocument_EditValueChanged(object sender, EventArgs e)
        {
            cmbLine.EditValue = null;
            if (cmbDocument.EditValue == null)
            {
                cmbLine.Properties.DataSource = null;
                return;
            }
            // iModule decides which table names the line: 0 joins StkItem for a stock code and 1
            // joins Accounts for a ledger account. Each join is limited to its own module, and a
            // missing match shows a marker instead of null, so a stock line whose item no longer
            // exists reads ITEM DELETED.
            sql = @"SELECT L.idInvoiceLines,
                            L.iLineID,
                            CASE WHEN L.iModule = 0 THEN IsNull(S.Code, 'ITEM DELETED') ELSE IsNull(A.Account, 'GL ACC DELETED') END AS [Item Code]
                     FROM _btblInvoiceLines L LEFT JOIN StkItem S
                                                     ON S.StockLink = L.iStockCodeID
                                                    AND L.iModule = 0
                                              LEFT JOIN Accounts A
                                                     ON A.AccountLink = L.iLedgerAccountID
                                                    AND L.iModule = 1
                     WHERE L.iInvoiceID = @iInvoiceID
                     ORDER BY L.iLineID ";
            // The value is the AutoIndex of the chosen InvNum row, matched against the line's
            // iInvoiceID.
            cmbLine.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql, new SqlParameter("@iInvoiceID", Convert.ToInt64(cmbDocument.EditValue)));
        }

        private void cmbLine_EditValueChanged(object sender, EventArgs e)
        {
            // Blanking first means a cleared line, or one the query no longer finds, leaves
            // nothing from the previous selection on screen.
            txtLineDescription.Text = "";
            txtCurrentPrjCode.Text = "";
            if (cmbLine.EditValue == null)
                return;
            // The LEFT JOIN keeps lines with no matching project, and IsNull turns their code into
            // an empty string, so the current-project box stays blank for them.
            sql = @"SELECT IsNull(L.cDescription, '') AS cDescription, IsNull(P.ProjectCode, '') AS ProjectCode
                     FROM _btblInvoiceLines L LEFT JOIN Project P
                                                     ON P.ProjectLink = L.iProjectID
                     WHERE L.idInvoiceLines = @idInvoiceLines ";
            DataRow row = DatabaseContext.ExecuteCommandSingleRow(sql, new SqlParameter("@idInvoiceLines", Convert.ToInt32(cmbLine.EditValue)));
            if (row != null)
            {
                txtLineDescription.Text = row["cDescription"].ToString();
                txtCurrentPrjCode.Text = row["ProjectCode"].ToString();
            }
        }

        /// <summary>
        /// Checks each lookup's display text, so any empty selection stops the save before the
        /// database is touched. The module is not checked, because a document can only be chosen
        /// once a module has filled its list.
        /// </summary>
        private void cmdSaveNewProjectCode_Click(object sender, EventArgs e)
        {
            if (cmbDocument.Text == "")
            {
                MessageBox.Show("Please select Document Number");
                return;
            }
            if (cmbLine.Text == "")
            {
                MessageBox.Show("Please select a Line");
                return;
            }
            if (cmbProjectCode.Text == "")
            {
                MessageBox.Show("Please select New Project Code");
                return;
            }
            try
            {
                // The update is committed only after ExecuteCommandNonQuery returns; an exception
                // skips CommitTran and goes to the rollback below.
                DatabaseContext.BeginTran();
                sql = "UPDATE _btblInvoiceLines SET iProjectID = @iProjectID WHERE idInvoiceLines = @idInvoiceLines ";
                DatabaseContext.ExecuteCommandNonQuery(sql, new SqlParameter("@iProjectID", Convert.ToInt32(cmbProjectCode.EditValue)),
                                                       new SqlParameter("@idInvoiceLines", Convert.ToInt32(cmbLine.EditValue)));
                DatabaseContext.CommitTran();
                MessageBox.Show("Project Code Successfully updated", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Shows the line's project as now saved.
                cmbLine_EditValueChanged(sender, e);
            }
            catch (Exception ex)
            {
                // The rollback is guarded by IsTransactionPending, so it is attempted only while a
                // transaction is still open.
                if (DatabaseContext.IsTransactionPending)
                {
                    DatabaseContext.RollbackTran();
                }
                MessageBox.Show("Failed to update project code\r\nError: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Binds each lookup's DisplayMember and ValueMember to the columns the handlers load, and
        /// wires the EditValueChanged events that drive the cascade of lookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblModule = new System.Windows.Forms.Label();
            this.lblDocument = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.lblCurrentProject = new System.Windows.Forms.Label();
            this.lblNewProject = new System.Windows.Forms.Label();
            this.cmbModule = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbDocument = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbLine = new DevExpress.XtraEditors.LookUpEdit();
            this.txtLineDescription = new System.Windows.Forms.TextBox();
            this.txtCurrentPrjCode = new System.Windows.Forms.TextBox();
            this.cmbProjectCode = new DevExpress.XtraEditors.LookUpEdit();
            this.cmdSaveNewProjectCode = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cmbModule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDocument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProjectCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblModule
            // 
            this.lblModule.Location = new System.Drawing.Point(35, 44);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(120, 20);
            this.lblModule.Text = "Module";
            this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbModule
            // 
            this.cmbModule.Location = new System.Drawing.Point(161, 44);
            this.cmbModule.Name = "cmbModule";
            this.cmbModule.Properties.DisplayMember = "Description";
            this.cmbModule.Properties.NullText = "";
            this.cmbModule.Properties.ValueMember = "Id";
            this.cmbModule.Size = new System.Drawing.Size(200, 20);
            this.cmbModule.TabIndex = 0;
            this.cmbModule.EditValueChanged += new System.EventHandler(this.cmbModule_EditValueChanged);
            // 
            // lblDocument
            // 
            this.lblDocument.Location = new System.Drawing.Point(35, 70);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Size = new System.Drawing.Size(120, 20);
            this.lblDocument.Text = "Document Number";
            this.lblDocument.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDocument
            // 
            this.cmbDocument.Location = new System.Drawing.Point(161, 70);
            this.cmbDocument.Name = "cmbDocument";
            this.cmbDocument.Properties.DisplayMember = "InvNumber";
            this.cmbDocument.Properties.NullText = "";
            this.cmbDocument.Properties.ValueMember = "AutoIndex";
            this.cmbDocument.Size = new System.Drawing.Size(200, 20);
            this.cmbDocument.TabIndex = 1;
            this.cmbDocument.EditValueChanged += new System.EventHandler(this.cmbDocument_EditValueChanged);
            // 
            // lblLine
            // 
            this.lblLine.Location = new System.Drawing.Point(35, 96);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(120, 20);
            this.lblLine.Text = "Line (Item Code)";
            this.lblLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbLine
            // 
            this.cmbLine.Location = new System.Drawing.Point(161, 96);
            this.cmbLine.Name = "cmbLine";
            this.cmbLine.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("iLineID", "Line No"),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Item Code", "Item Code")});
            this.cmbLine.Properties.DisplayMember = "Item Code";
            this.cmbLine.Properties.NullText = "";
            this.cmbLine.Properties.ValueMember = "idInvoiceLines";
            this.cmbLine.Size = new System.Drawing.Size(200, 20);
            this.cmbLine.TabIndex = 2;
            this.cmbLine.EditValueChanged += new System.EventHandler(this.cmbLine_EditValueChanged);
            // 
            // txtLineDescription
            // 
            this.txtLineDescription.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLineDescription.Enabled = false;
            this.txtLineDescription.Location = new System.Drawing.Point(35, 122);
            this.txtLineDescription.Name = "txtLineDescription";
            this.txtLineDescription.Size = new System.Drawing.Size(326, 20);
            this.txtLineDescription.TabIndex = 3;
            // 
            // lblCurrentProject
            // 
            this.lblCurrentProject.Location = new System.Drawing.Point(35, 148);
            this.lblCurrentProject.Name = "lblCurrentProject";
            this.lblCurrentProject.Size = new System.Drawing.Size(120, 20);
            this.lblCurrentProject.Text = "Current Project Code";
            this.lblCurrentProject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCurrentPrjCode
            // 
            this.txtCurrentPrjCode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCurrentPrjCode.Enabled = false;
            this.txtCurrentPrjCode.Location = new System.Drawing.Point(161, 148);
            this.txtCurrentPrjCode.Name = "txtCurrentPrjCode";
            this.txtCurrentPrjCode.Size = new System.Drawing.Size(200, 20);
            this.txtCurrentPrjCode.TabIndex = 4;
            // 
            // lblNewProject
            // 
            this.lblNewProject.Location = new System.Drawing.Point(35, 174);
            this.lblNewProject.Name = "lblNewProject";
            this.lblNewProject.Size = new System.Drawing.Size(120, 20);
            this.lblNewProject.Text = "New Project Code";
            this.lblNewProject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbProjectCode
            // 
            this.cmbProjectCode.Location = new System.Drawing.Point(161, 174);
            this.cmbProjectCode.Name = "cmbProjectCode";
            this.cmbProjectCode.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ProjectCode", "Project Code"),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ProjectName", "Project Name")});
            this.cmbProjectCode.Properties.DisplayMember = "ProjectCode";
            this.cmbProjectCode.Properties.NullText = "";
            this.cmbProjectCode.Properties.ValueMember = "ProjectLink";
            this.cmbProjectCode.Size = new System.Drawing.Size(200, 20);
            this.cmbProjectCode.TabIndex = 5;
            // 
            // cmdSaveNewProjectCode
            // 
            this.cmdSaveNewProjectCode.Location = new System.Drawing.Point(211, 200);
            this.cmdSaveNewProjectCode.Name = "cmdSaveNewProjectCode";
            this.cmdSaveNewProjectCode.Size = new System.Drawing.Size(150, 25);
            this.cmdSaveNewProjectCode.TabIndex = 6;
            this.cmdSaveNewProjectCode.Text = "Save New Project Code";
            this.cmdSaveNewProjectCode.UseVisualStyleBackColor = true;
            this.cmdSaveNewProjectCode.Click += new System.EventHandler(this.cmdSaveNewProjectCode_Click);
            // 
            // frmChangeProjectCodeOnLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 250);
            this.Controls.Add(this.lblModule);
            this.Controls.Add(this.cmbModule);
            this.Controls.Add(this.lblDocument);
            this.Controls.Add(this.cmbDocument);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.cmbLine);
            this.Controls.Add(this.txtLineDescription);
            this.Controls.Add(this.lblCurrentProject);
            this.Controls.Add(this.txtCurrentPrjCode);
            this.Controls.Add(this.lblNewProject);
            this.Controls.Add(this.cmbProjectCode);
            this.Controls.Add(this.cmdSaveNewProjectCode);
            this.Name = "frmChangeProjectCodeOnLine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Project Codes Per Line";
            this.Load += new System.EventHandler(this.frmChangeProjectCodeOnLine_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbModule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDocument.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProjectCode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
