/*
 * Lets the user narrow PostGL by reference, then by line, and re-point that one line at another
 * project. Load fills the reference list and the project list. Choosing a reference reloads the
 * line list and clears it, which in turn blanks the account and project boxes. Choosing a line
 * reads its account and project through left joins. Saving needs all three picks, updates
 * PostGL.Project for the line's AutoIdx inside a transaction, then reruns the line handler so the
 * boxes show the stored values.
 */
using Pastel.Evolution;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Utility_Module
{
    /// <summary>
    /// Lets the user pick a GL reference, one of its transactions (AutoIdx) and shows that line's
    /// account and project; saves a new project on the line (PostGL.Project) inside a transaction.
    /// </summary>
    public class frmChangeGLProjectCode : Form
    {
        #region User Inteface Controls (Relevant only) ---------------------------------------------
        private System.Windows.Forms.Label lblReference;
        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblCurrentProject;
        private System.Windows.Forms.Label lblNewProject;
        private DevExpress.XtraEditors.LookUpEdit cmbReference;
        /// <summary>
        /// Both display and value are AutoIdx, so the lookup's text and EditValue are the same
        /// number.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbIndex;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.TextBox txtCurrentPrjCode;
        /// <summary>
        /// The dropdown lists code and name, the box shows ProjectCode, and EditValue is the
        /// ProjectLink that gets saved.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbNewPrjCode;
        private System.Windows.Forms.Button cmdSaveNewPrjCode;
        #endregion
        #region << Form Variables / Data Member >> -----------------------------------------------------
        private string sql;
        #endregion
        #region << Form Construction >> ------------------------------------------------------------------
        public frmChangeGLProjectCode()
        {
            InitializeComponent();
        }
        #endregion
        #region << Form Events >> --------------------------------------------------------------------
        private void frmChangeGLProjectCode_Load(object sender, EventArgs e)
        {
            // Changes to current thread culture for multiple languages
            System.Globalization.CultureInfo c = new System.Globalization.CultureInfo("en-ZA");
            c.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            c.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            c.NumberFormat.NumberDecimalSeparator = ".";
            c.NumberFormat.CurrencyDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = c;
            System.Threading.Thread.CurrentThread.CurrentUICulture = c;

            // IsNull folds null into '', so both null and empty references are left out; DISTINCT
            // gives one entry per reference however many lines share it.
            sql = @"SELECT DISTINCT Reference
                     FROM PostGL
                     WHERE IsNull(Reference,'') <> ''
                     ORDER BY Reference ";
            cmbReference.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
            sql = "SELECT ProjectLink, ProjectCode, ProjectName FROM Project ORDER BY ProjectCode ";
            cmbNewPrjCode.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
        }

        private void cmbReference_EditValueChanged(object sender, EventArgs e)
        {
            sql = "SELECT AutoIdx FROM PostGL WHERE Reference = @Reference ORDER BY AutoIdx ";
            // Uses the lookup's text, which equals its value because display and value are both
            // Reference.
            cmbIndex.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql, new SqlParameter("@Reference", cmbReference.Text));
            // Setting null raises cmbIndex_EditValueChanged when a line was picked, which blanks
            // the account and project boxes; the user must pick a line again for the new
            // reference.
            cmbIndex.EditValue = null;
        }

        private void cmbIndex_EditValueChanged(object sender, EventArgs e)
        {
            txtAccount.Text = "";
            txtCurrentPrjCode.Text = "";
            if (cmbIndex.EditValue == null)
                return;
            // Left joins keep the line when its account or project has no matching row, and IsNull
            // then shows ''; a line whose Project matches no ProjectLink shows a blank current
            // project.
            sql = @"SELECT IsNull(A.Master_Sub_Account, '') AS Account, IsNull(P.ProjectCode, '') AS ProjectCode
                     FROM PostGL G LEFT JOIN Accounts A
                                          ON A.AccountLink = G.AccountLink
                                   LEFT JOIN Project P
                                          ON P.ProjectLink = G.Project
                     WHERE G.AutoIdx = @AutoIdx ";
            // AutoIdx is read as a 64-bit value; a null row leaves both boxes blank as cleared
            // above.
            DataRow row = DatabaseContext.ExecuteCommandSingleRow(sql, new SqlParameter("@AutoIdx", Convert.ToInt64(cmbIndex.EditValue)));
            if (row != null)
            {
                txtAccount.Text = row["Account"].ToString();
                txtCurrentPrjCode.Text = row["ProjectCode"].ToString();
            }
        }

        private void cmdSaveNewPrjCode_Click(object sender, EventArgs e)
        {
            // The checks run in pick order (reference, line, then project) and stop at the first
            // empty one.
            if (cmbReference.Text == "")
            {
                MessageBox.Show("Please select Reference No.");
                return;
            }
            if (cmbIndex.Text == "")
            {
                MessageBox.Show("Please select Autoindex No.");
                return;
            }
            if (cmbNewPrjCode.Text == "")
            {
                MessageBox.Show("Please select New Project Code");
                return;
            }
            try
            {
                DatabaseContext.BeginTran();
                sql = "UPDATE PostGL SET Project = @Project WHERE AutoIdx = @AutoIdx ";
                // Project takes the ProjectLink from EditValue; the refresh below turns it back
                // into the code through the join.
                DatabaseContext.ExecuteCommandNonQuery(sql, new SqlParameter("@Project", Convert.ToInt32(cmbNewPrjCode.EditValue)),
                                                       new SqlParameter("@AutoIdx", Convert.ToInt64(cmbIndex.EditValue)));
                DatabaseContext.CommitTran();
                MessageBox.Show("Project Code Successfully updated", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Shows the line's project as now saved.
                cmbIndex_EditValueChanged(sender, e);
            }
            catch (Exception ex)
            {
                // Nothing is refreshed on failure, so the boxes keep showing the line as it was
                // before the save; rollback runs only while a transaction is reported open.
                if (DatabaseContext.IsTransactionPending)
                {
                    DatabaseContext.RollbackTran();
                }
                MessageBox.Show("Failed to update project code\r\nError: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblReference = new System.Windows.Forms.Label();
            this.lblIndex = new System.Windows.Forms.Label();
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblCurrentProject = new System.Windows.Forms.Label();
            this.lblNewProject = new System.Windows.Forms.Label();
            this.cmbReference = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbIndex = new DevExpress.XtraEditors.LookUpEdit();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.txtCurrentPrjCode = new System.Windows.Forms.TextBox();
            this.cmbNewPrjCode = new DevExpress.XtraEditors.LookUpEdit();
            this.cmdSaveNewPrjCode = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNewPrjCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReference
            // 
            this.lblReference.Location = new System.Drawing.Point(35, 44);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(120, 20);
            this.lblReference.Text = "Reference";
            this.lblReference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbReference
            // 
            this.cmbReference.Location = new System.Drawing.Point(161, 44);
            this.cmbReference.Name = "cmbReference";
            this.cmbReference.Properties.DisplayMember = "Reference";
            this.cmbReference.Properties.NullText = "";
            this.cmbReference.Properties.ValueMember = "Reference";
            this.cmbReference.Size = new System.Drawing.Size(200, 20);
            this.cmbReference.TabIndex = 0;
            this.cmbReference.EditValueChanged += new System.EventHandler(this.cmbReference_EditValueChanged);
            // 
            // lblIndex
            // 
            this.lblIndex.Location = new System.Drawing.Point(35, 70);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(120, 20);
            this.lblIndex.Text = "AutoIndex";
            this.lblIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbIndex
            // 
            this.cmbIndex.Location = new System.Drawing.Point(161, 70);
            this.cmbIndex.Name = "cmbIndex";
            this.cmbIndex.Properties.DisplayMember = "AutoIdx";
            this.cmbIndex.Properties.NullText = "";
            this.cmbIndex.Properties.ValueMember = "AutoIdx";
            this.cmbIndex.Size = new System.Drawing.Size(200, 20);
            this.cmbIndex.TabIndex = 1;
            this.cmbIndex.EditValueChanged += new System.EventHandler(this.cmbIndex_EditValueChanged);
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(35, 96);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(120, 20);
            this.lblAccount.Text = "Account";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAccount
            // 
            this.txtAccount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAccount.Enabled = false;
            this.txtAccount.Location = new System.Drawing.Point(161, 96);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(200, 20);
            this.txtAccount.TabIndex = 2;
            // 
            // lblCurrentProject
            // 
            this.lblCurrentProject.Location = new System.Drawing.Point(35, 122);
            this.lblCurrentProject.Name = "lblCurrentProject";
            this.lblCurrentProject.Size = new System.Drawing.Size(120, 20);
            this.lblCurrentProject.Text = "Current Project Code";
            this.lblCurrentProject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCurrentPrjCode
            // 
            this.txtCurrentPrjCode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCurrentPrjCode.Enabled = false;
            this.txtCurrentPrjCode.Location = new System.Drawing.Point(161, 122);
            this.txtCurrentPrjCode.Name = "txtCurrentPrjCode";
            this.txtCurrentPrjCode.Size = new System.Drawing.Size(200, 20);
            this.txtCurrentPrjCode.TabIndex = 3;
            // 
            // lblNewProject
            // 
            this.lblNewProject.Location = new System.Drawing.Point(35, 148);
            this.lblNewProject.Name = "lblNewProject";
            this.lblNewProject.Size = new System.Drawing.Size(120, 20);
            this.lblNewProject.Text = "New Project Code";
            this.lblNewProject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbNewPrjCode
            // 
            this.cmbNewPrjCode.Location = new System.Drawing.Point(161, 148);
            this.cmbNewPrjCode.Name = "cmbNewPrjCode";
            this.cmbNewPrjCode.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ProjectCode", "Project Code"),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ProjectName", "Project Name")});
            this.cmbNewPrjCode.Properties.DisplayMember = "ProjectCode";
            this.cmbNewPrjCode.Properties.NullText = "";
            this.cmbNewPrjCode.Properties.ValueMember = "ProjectLink";
            this.cmbNewPrjCode.Size = new System.Drawing.Size(200, 20);
            this.cmbNewPrjCode.TabIndex = 4;
            // 
            // cmdSaveNewPrjCode
            // 
            this.cmdSaveNewPrjCode.Location = new System.Drawing.Point(211, 174);
            this.cmdSaveNewPrjCode.Name = "cmdSaveNewPrjCode";
            this.cmdSaveNewPrjCode.Size = new System.Drawing.Size(150, 25);
            this.cmdSaveNewPrjCode.TabIndex = 5;
            this.cmdSaveNewPrjCode.Text = "Save New Project Code";
            this.cmdSaveNewPrjCode.UseVisualStyleBackColor = true;
            this.cmdSaveNewPrjCode.Click += new System.EventHandler(this.cmdSaveNewPrjCode_Click);
            // 
            // frmChangeGLProjectCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 230);
            this.Controls.Add(this.lblReference);
            this.Controls.Add(this.cmbReference);
            this.Controls.Add(this.lblIndex);
            this.Controls.Add(this.cmbIndex);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.lblCurrentProject);
            this.Controls.Add(this.txtCurrentPrjCode);
            this.Controls.Add(this.lblNewProject);
            this.Controls.Add(this.cmbNewPrjCode);
            this.Controls.Add(this.cmdSaveNewPrjCode);
            this.Name = "frmChangeGLProjectCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Project Code";
            this.Load += new System.EventHandler(this.frmChangeGLProjectCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNewPrjCode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
