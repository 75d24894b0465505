/*
 * Sets the UI thread's culture on load and fills the job lookup from JobNum. Picking a job reads
 * its stored external order number into the text box and enables it. The button then trims and
 * checks the text. It writes the text to the JobNum row by AutoIndex and to the JCI postings by
 * the job's displayed number, all between BeginTran and CommitTran. All handlers reuse the one sql
 * field, writing it just before each query.
 */
using Pastel.Evolution;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Utility_Module
{
    /// <summary>
    /// Lets the user pick a job (JobNum) and saves a new external order number on the job
    /// (JobNum.cExtOrderNumber) and on its postings (ExtOrderNum of the job's JCI entries in PostAR,
    /// PostAP, PostST and PostGL), as the job branch of frmProcessedDocumentUpdate does, inside a
    /// transaction.
    /// </summary>
    public class frmChangeExternalOrderNo : Form
    {
        #region User Inteface Controls (Relevant only) ---------------------------------------------
        private System.Windows.Forms.Label lblJobNo;
        private System.Windows.Forms.Label lblNewExtOrderNo;
        /// <summary>
        /// Shows InvNumber but holds AutoIndex as EditValue; the save uses both, the value to find
        /// the JobNum row and the text to match posting references.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbJobNumber;
        /// <summary>
        /// Starts disabled in InitializeComponent and takes at most 50 typed characters.
        /// </summary>
        private System.Windows.Forms.TextBox txtExtOrderNo;
        private System.Windows.Forms.Button cmdChangeOrder;
        #endregion
        #region << Form Variables / Data Member >> -----------------------------------------------------
        /// <summary>
        /// Scratch SQL text shared by all handlers; each one overwrites it before use, so it
        /// carries nothing that matters between events.
        /// </summary>
        private string sql;
        #endregion
        #region << Form Construction >> ------------------------------------------------------------------
        public frmChangeExternalOrderNo()
        {
            InitializeComponent();
        }
        #endregion
        #region << Form Events >> --------------------------------------------------------------------
        private void frmChangeExternalOrderNo_Load(object sender, EventArgs e)
        {
            // Changes to current thread culture for multiple languages
            System.Globalization.CultureInfo c = new System.Globalization.CultureInfo("en-ZA");
            c.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            c.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            c.NumberFormat.NumberDecimalSeparator = ".";
            c.NumberFormat.CurrencyDecimalSeparator = ".";
            // Set on the current thread, so this culture stays in force for every later form on
            // the UI thread, not just this one; the decimal separators above are forced to a
            // point.
            System.Threading.Thread.CurrentThread.CurrentCulture = c;
            System.Threading.Thread.CurrentThread.CurrentUICulture = c;

            sql = "SELECT AutoIndex, InvNumber FROM JobNum ORDER BY InvNumber ";
            cmbJobNumber.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
        }

        private void cmbJobNumber_EditValueChanged(object sender, EventArgs e)
        {
            // The box opens on the job's current number; it can be typed in once a job is picked.
            txtExtOrderNo.Enabled = cmbJobNumber.EditValue != null;
            // Cleared before the null check, so clearing the job also leaves the box empty and
            // disabled.
            txtExtOrderNo.Text = "";
            if (cmbJobNumber.EditValue == null)
                return;
            sql = "SELECT IsNull(cExtOrderNumber, '') FROM JobNum WHERE AutoIndex = @AutoIndex ";
            txtExtOrderNo.Text = Convert.ToString(DatabaseContext.ExecuteCommandScalar(sql, new SqlParameter("@AutoIndex", Convert.ToInt32(cmbJobNumber.EditValue))));
        }

        private void cmdChangeOrder_Click(object sender, EventArgs e)
        {
            // NullText is empty, so a lookup with no job picked shows empty text.
            if (cmbJobNumber.Text == "")
            {
                MessageBox.Show("Please select Job No.");
                return;
            }
            if (txtExtOrderNo.Text.Trim().Equals(""))
            {
                MessageBox.Show("New External Order Number cannot be blank");
                return;
            }
            try
            {
                string extOrderNo = txtExtOrderNo.Text.Trim();
                // The displayed job number, not AutoIndex, is the posting reference: a job shown
                // as J0001 with AutoIndex 12 updates JobNum row 12 and the postings whose
                // Reference is J0001.
                string reference = cmbJobNumber.Text;
                DatabaseContext.BeginTran();
                sql = "UPDATE JobNum SET cExtOrderNumber = @ExtOrderNum WHERE AutoIndex = @AutoIndex ";
                DatabaseContext.ExecuteCommandNonQuery(sql, new SqlParameter("@ExtOrderNum", extOrderNo),
                                                       new SqlParameter("@AutoIndex", Convert.ToInt32(cmbJobNumber.EditValue)));
                // The job's postings carry the job number as their reference and JCI as their id.
                foreach (string table in new[] { "PostAR", "PostAP", "PostST", "PostGL" })
                {
                    // Only the four fixed table names are formatted into the statement; the values
                    // go in as parameters, since a table name cannot be one.
                    sql = string.Format("UPDATE {0} SET ExtOrderNum = @ExtOrderNum WHERE ID = 'JCI' AND Reference = @Reference ", table);
                    DatabaseContext.ExecuteCommandNonQuery(sql, new SqlParameter("@ExtOrderNum", extOrderNo), new SqlParameter("@Reference", reference));
                }
                DatabaseContext.CommitTran();
                MessageBox.Show("External Order Number Successfully updated", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Rollback is called only while DatabaseContext reports an open transaction; the
                // error message shows either way.
                if (DatabaseContext.IsTransactionPending)
                {
                    DatabaseContext.RollbackTran();
                }
                MessageBox.Show("Failed to update external order number\r\nError: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblJobNo = new System.Windows.Forms.Label();
            this.lblNewExtOrderNo = new System.Windows.Forms.Label();
            this.cmbJobNumber = new DevExpress.XtraEditors.LookUpEdit();
            this.txtExtOrderNo = new System.Windows.Forms.TextBox();
            this.cmdChangeOrder = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cmbJobNumber.Properties)).BeginInit();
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
            // lblNewExtOrderNo
            // 
            this.lblNewExtOrderNo.Location = new System.Drawing.Point(35, 70);
            this.lblNewExtOrderNo.Name = "lblNewExtOrderNo";
            this.lblNewExtOrderNo.Size = new System.Drawing.Size(100, 20);
            this.lblNewExtOrderNo.Text = "New Ext Ord Num";
            this.lblNewExtOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtExtOrderNo
            // 
            this.txtExtOrderNo.Enabled = false;
            this.txtExtOrderNo.Location = new System.Drawing.Point(141, 70);
            this.txtExtOrderNo.MaxLength = 50;
            this.txtExtOrderNo.Name = "txtExtOrderNo";
            this.txtExtOrderNo.Size = new System.Drawing.Size(180, 20);
            this.txtExtOrderNo.TabIndex = 1;
            // 
            // cmdChangeOrder
            // 
            this.cmdChangeOrder.Location = new System.Drawing.Point(221, 96);
            this.cmdChangeOrder.Name = "cmdChangeOrder";
            this.cmdChangeOrder.Size = new System.Drawing.Size(100, 25);
            this.cmdChangeOrder.TabIndex = 2;
            this.cmdChangeOrder.Text = "Change Order";
            this.cmdChangeOrder.UseVisualStyleBackColor = true;
            this.cmdChangeOrder.Click += new System.EventHandler(this.cmdChangeOrder_Click);
            // 
            // frmChangeExternalOrderNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 150);
            this.Controls.Add(this.lblJobNo);
            this.Controls.Add(this.cmbJobNumber);
            this.Controls.Add(this.lblNewExtOrderNo);
            this.Controls.Add(this.txtExtOrderNo);
            this.Controls.Add(this.cmdChangeOrder);
            this.Name = "frmChangeExternalOrderNo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Job External Order Number";
            this.Load += new System.EventHandler(this.frmChangeExternalOrderNo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbJobNumber.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
