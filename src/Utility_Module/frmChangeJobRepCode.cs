/*
 * Shows which sales rep a job carries and moves the job to another rep. Load sets the UI thread's
 * culture and fills the job and rep lookups. Picking a job reads the current rep's code through a
 * left join. Saving needs both picks and writes the rep's idSalesRep to JobNum.RepID for the job's
 * AutoIndex between BeginTran and CommitTran. It then reruns the job handler so the current-rep
 * box shows the stored value.
 */
using Pastel.Evolution;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Utility_Module
{
    /// <summary>
    /// Lets the user pick a job (JobNum), shows its current sales rep and saves a new rep on the job
    /// (JobNum.RepID) inside a transaction.
    /// </summary>
    public class frmChangeJobRepCode : Form
    {
        #region User Inteface Controls (Relevant only) ---------------------------------------------
        private System.Windows.Forms.Label lblJobNo;
        private System.Windows.Forms.Label lblCurrentRep;
        private System.Windows.Forms.Label lblNewRep;
        /// <summary>
        /// Shows InvNumber and holds AutoIndex as EditValue, which both the rep query and the
        /// update key on.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbJobNumber;
        private System.Windows.Forms.TextBox txtCurrentRep;
        /// <summary>
        /// Lists rep code and name, shows the code and holds idSalesRep as EditValue.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbNewRepCode;
        private System.Windows.Forms.Button cmdChangeRep;
        #endregion
        #region << Form Variables / Data Member >> -----------------------------------------------------
        private string sql;
        #endregion
        #region << Form Construction >> ------------------------------------------------------------------
        public frmChangeJobRepCode()
        {
            InitializeComponent();
        }
        #endregion
        #region << Form Events >> --------------------------------------------------------------------
        private void frmChangeJobRepCode_Load(object sender, EventArgs e)
        {
            // Changes to current thread culture for multiple languages
            System.Globalization.CultureInfo c = new System.Globalization.CultureInfo("en-ZA");
            c.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            c.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            c.NumberFormat.NumberDecimalSeparator = ".";
            c.NumberFormat.CurrencyDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = c;
            System.Threading.Thread.CurrentThread.CurrentUICulture = c;

            sql = "SELECT AutoIndex, InvNumber FROM JobNum ORDER BY InvNumber ";
            cmbJobNumber.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
            // Both lists are loaded only here, so jobs or reps added while the form is open appear
            // only after it is reopened.
            sql = "SELECT idSalesRep, Code, Name FROM SalesRep ORDER BY Code ";
            cmbNewRepCode.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
        }

        private void cmbJobNumber_EditValueChanged(object sender, EventArgs e)
        {
            // Cleared first so an empty job pick leaves the box blank instead of showing the
            // previous job's rep.
            txtCurrentRep.Text = "";
            if (cmbJobNumber.EditValue == null)
                return;
            // The left join keeps the job when RepID matches no SalesRep row, and IsNull then
            // yields '', so a job with no matching rep shows a blank code.
            sql = @"SELECT IsNull(R.Code, '') AS Code
                     FROM JobNum J LEFT JOIN SalesRep R
                                          ON R.idSalesRep = J.RepID
                     WHERE J.AutoIndex = @AutoIndex ";
            txtCurrentRep.Text = Convert.ToString(DatabaseContext.ExecuteCommandScalar(sql, new SqlParameter("@AutoIndex", Convert.ToInt32(cmbJobNumber.EditValue))));
        }

        private void cmdChangeRep_Click(object sender, EventArgs e)
        {
            if (cmbJobNumber.Text == "")
            {
                MessageBox.Show("Please select Job No.");
                return;
            }
            if (cmbNewRepCode.Text == "")
            {
                MessageBox.Show("Please select New Rep Code");
                return;
            }
            try
            {
                DatabaseContext.BeginTran();
                sql = "UPDATE JobNum SET RepID = @RepID WHERE AutoIndex = @AutoIndex ";
                // RepID gets idSalesRep from EditValue, not the Code shown in the box.
                DatabaseContext.ExecuteCommandNonQuery(sql, new SqlParameter("@RepID", Convert.ToInt32(cmbNewRepCode.EditValue)),
                                                       new SqlParameter("@AutoIndex", Convert.ToInt32(cmbJobNumber.EditValue)));
                DatabaseContext.CommitTran();
                MessageBox.Show("Rep Code Successfully updated", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Shows the job's rep as now saved.
                cmbJobNumber_EditValueChanged(sender, e);
            }
            catch (Exception ex)
            {
                // On failure no refresh runs, so the current-rep box keeps the value read before
                // the save.
                if (DatabaseContext.IsTransactionPending)
                {
                    DatabaseContext.RollbackTran();
                }
                MessageBox.Show("Failed to update rep code\r\nError: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblJobNo = new System.Windows.Forms.Label();
            this.lblCurrentRep = new System.Windows.Forms.Label();
            this.lblNewRep = new System.Windows.Forms.Label();
            this.cmbJobNumber = new DevExpress.XtraEditors.LookUpEdit();
            this.txtCurrentRep = new System.Windows.Forms.TextBox();
            this.cmbNewRepCode = new DevExpress.XtraEditors.LookUpEdit();
            this.cmdChangeRep = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cmbJobNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNewRepCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblJobNo
            // 
            this.lblJobNo.Location = new System.Drawing.Point(35, 44);
            this.lblJobNo.Name = "lblJobNo";
            this.lblJobNo.Size = new System.Drawing.Size(100, 20);
            this.lblJobNo.Text = "Job No";
            this.lblJobNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbJobNumber
            // 
            this.cmbJobNumber.Location = new System.Drawing.Point(141, 44);
            this.cmbJobNumber.Name = "cmbJobNumber";
            this.cmbJobNumber.Properties.DisplayMember = "InvNumber";
            this.cmbJobNumber.Properties.NullText = "";
            this.cmbJobNumber.Properties.ValueMember = "AutoIndex";
            this.cmbJobNumber.Size = new System.Drawing.Size(180, 20);
            this.cmbJobNumber.TabIndex = 0;
            this.cmbJobNumber.EditValueChanged += new System.EventHandler(this.cmbJobNumber_EditValueChanged);
            // 
            // lblCurrentRep
            // 
            this.lblCurrentRep.Location = new System.Drawing.Point(35, 70);
            this.lblCurrentRep.Name = "lblCurrentRep";
            this.lblCurrentRep.Size = new System.Drawing.Size(100, 20);
            this.lblCurrentRep.Text = "Current Rep Code";
            this.lblCurrentRep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCurrentRep
            // 
            this.txtCurrentRep.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCurrentRep.Enabled = false;
            this.txtCurrentRep.Location = new System.Drawing.Point(141, 70);
            this.txtCurrentRep.Name = "txtCurrentRep";
            this.txtCurrentRep.Size = new System.Drawing.Size(180, 20);
            this.txtCurrentRep.TabIndex = 1;
            // 
            // lblNewRep
            // 
            this.lblNewRep.Location = new System.Drawing.Point(35, 96);
            this.lblNewRep.Name = "lblNewRep";
            this.lblNewRep.Size = new System.Drawing.Size(100, 20);
            this.lblNewRep.Text = "New Rep Code";
            this.lblNewRep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbNewRepCode
            // 
            this.cmbNewRepCode.Location = new System.Drawing.Point(141, 96);
            this.cmbNewRepCode.Name = "cmbNewRepCode";
            this.cmbNewRepCode.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Rep Code"),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.cmbNewRepCode.Properties.DisplayMember = "Code";
            this.cmbNewRepCode.Properties.NullText = "";
            this.cmbNewRepCode.Properties.ValueMember = "idSalesRep";
            this.cmbNewRepCode.Size = new System.Drawing.Size(180, 20);
            this.cmbNewRepCode.TabIndex = 2;
            // 
            // cmdChangeRep
            // 
            this.cmdChangeRep.Location = new System.Drawing.Point(221, 122);
            this.cmdChangeRep.Name = "cmdChangeRep";
            this.cmdChangeRep.Size = new System.Drawing.Size(100, 25);
            this.cmdChangeRep.TabIndex = 3;
            this.cmdChangeRep.Text = "Change Rep";
            this.cmdChangeRep.UseVisualStyleBackColor = true;
            this.cmdChangeRep.Click += new System.EventHandler(this.cmdChangeRep_Click);
            // 
            // frmChangeJobRepCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 180);
            this.Controls.Add(this.lblJobNo);
            this.Controls.Add(this.cmbJobNumber);
            this.Controls.Add(this.lblCurrentRep);
            this.Controls.Add(this.txtCurrentRep);
            this.Controls.Add(this.lblNewRep);
            this.Controls.Add(this.cmbNewRepCode);
            this.Controls.Add(this.cmdChangeRep);
            this.Name = "frmChangeJobRepCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Job Rep Code";
            this.Load += new System.EventHandler(this.frmChangeJobRepCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbJobNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNewRepCode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
