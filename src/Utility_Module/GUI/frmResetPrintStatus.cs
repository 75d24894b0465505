/*
 * Resets the printed flag of one invoice so it can be printed again. On load the form fixes the
 * thread culture and fills the picker with invoices whose bPrinted is non-zero. Choosing one looks
 * up its date and account name by AutoIndex and enables the reset button. The button sets bPrinted
 * to 0 inside a DatabaseContext transaction, rolls back on failure and reloads the picker. The sql
 * field is scratch space reused by every query.
 */
using Pastel.Evolution;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Utility_Module.GUI
{
    /// <summary>
    /// Lists the printed invoices; for the one picked shows its date and customer and marks it as not
    /// printed (InvNum.bPrinted = 0) inside a transaction, so it can be printed again as an original.
    /// </summary>
    public class frmResetPrintStatus : Form
    {
        #region User Inteface Controls (Relevant only) ---------------------------------------------
        private System.Windows.Forms.Label lblInvoiceNo;
        /// <summary>
        /// Shows InvNumber, but its EditValue is the row's AutoIndex (the ValueMember), which the
        /// lookup and the update both use as the key.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbInvoice;
        private System.Windows.Forms.TextBox txtDateCustomer;
        private System.Windows.Forms.Button btnResetStatus;
        #endregion
        #region << Form Variables / Data Member >> -----------------------------------------------------
        private string sql;
        #endregion
        #region << Form Construction >> ------------------------------------------------------------------
        public frmResetPrintStatus()
        {
            InitializeComponent();
        }
        #endregion
        #region << Form Functions >> -----------------------------------------------------------------
        private void RefreshInvoices()
        {
            // DocType 0 = Invoice; only printed ones can be reset.
            sql = "SELECT AutoIndex, InvNumber FROM InvNum WHERE DocType = 0 AND bPrinted <> 0 ORDER BY InvNumber ";
            cmbInvoice.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
            // Clearing the selection after a reload raises EditValueChanged when a value was
            // picked, which disables the reset button and blanks the date and customer box.
            cmbInvoice.EditValue = null;
        }
        #endregion
        #region << Form Events >> --------------------------------------------------------------------
        private void frmResetPrintStatus_Load(object sender, EventArgs e)
        {
            // Changes to current thread culture for multiple languages
            System.Globalization.CultureInfo c = new System.Globalization.CultureInfo("en-ZA");
            // The en-ZA culture is adjusted rather than used as is: short dates become
            // year/month/day and numbers use a point as the decimal separator. It is set on the UI
            // thread, so it stays in force for other forms after this one closes.
            c.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            c.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            c.NumberFormat.NumberDecimalSeparator = ".";
            c.NumberFormat.CurrencyDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = c;
            System.Threading.Thread.CurrentThread.CurrentUICulture = c;

            RefreshInvoices();
        }

        private void cmbInvoice_EditValueChanged(object sender, EventArgs e)
        {
            btnResetStatus.Enabled = cmbInvoice.EditValue != null;
            txtDateCustomer.Text = "";
            if (cmbInvoice.EditValue == null)
                return;
            // A NULL cAccountName becomes an empty string, so the box then shows only the date and
            // the dash separator.
            sql = "SELECT InvDate, IsNull(cAccountName, '') AS cAccountName FROM InvNum WHERE AutoIndex = @AutoIndex ";
            DataRow row = DatabaseContext.ExecuteCommandSingleRow(sql, new SqlParameter("@AutoIndex", Convert.ToInt64(cmbInvoice.EditValue)));
            if (row != null)
                txtDateCustomer.Text = string.Format("{0:dd MMM yyyy}  -  {1}", row["InvDate"], row["cAccountName"]);
        }

        private void btnResetStatus_Click(object sender, EventArgs e)
        {
            // NullText is empty, so an unselected picker has empty Text and this catches a click
            // with no invoice chosen.
            if (cmbInvoice.Text == "")
            {
                MessageBox.Show("Please select Invoice No.");
                return;
            }
            try
            {
                string invoiceNumber = cmbInvoice.Text;
                DatabaseContext.BeginTran();
                sql = "UPDATE InvNum SET bPrinted = 0 WHERE AutoIndex = @AutoIndex ";
                DatabaseContext.ExecuteCommandNonQuery(sql, new SqlParameter("@AutoIndex", Convert.ToInt64(cmbInvoice.EditValue)));
                DatabaseContext.CommitTran();
                MessageBox.Show("Print status of invoice [" + invoiceNumber + "] successfully reset", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Re-querying drops the reset invoice from the list, because its bPrinted is now 0
                // and no longer matches the filter.
                RefreshInvoices();
            }
            catch (Exception ex)
            {
                // RollbackTran is called only while DatabaseContext reports an open transaction,
                // so a failure outside the begin–commit span does not try to roll back.
                if (DatabaseContext.IsTransactionPending)
                {
                    DatabaseContext.RollbackTran();
                }
                MessageBox.Show("Failed to reset print status\r\nError: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblInvoiceNo = new System.Windows.Forms.Label();
            this.cmbInvoice = new DevExpress.XtraEditors.LookUpEdit();
            this.txtDateCustomer = new System.Windows.Forms.TextBox();
            this.btnResetStatus = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvoice.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInvoiceNo
            // 
            this.lblInvoiceNo.Location = new System.Drawing.Point(35, 44);
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Size = new System.Drawing.Size(100, 20);
            this.lblInvoiceNo.Text = "Invoice No";
            this.lblInvoiceNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbInvoice
            // 
            this.cmbInvoice.Location = new System.Drawing.Point(141, 44);
            this.cmbInvoice.Name = "cmbInvoice";
            this.cmbInvoice.Properties.DisplayMember = "InvNumber";
            this.cmbInvoice.Properties.NullText = "";
            this.cmbInvoice.Properties.ValueMember = "AutoIndex";
            this.cmbInvoice.Size = new System.Drawing.Size(200, 20);
            this.cmbInvoice.TabIndex = 0;
            this.cmbInvoice.EditValueChanged += new System.EventHandler(this.cmbInvoice_EditValueChanged);
            // 
            // txtDateCustomer
            // 
            this.txtDateCustomer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDateCustomer.Enabled = false;
            this.txtDateCustomer.Location = new System.Drawing.Point(35, 70);
            this.txtDateCustomer.Name = "txtDateCustomer";
            this.txtDateCustomer.Size = new System.Drawing.Size(306, 20);
            this.txtDateCustomer.TabIndex = 1;
            // 
            // btnResetStatus
            // 
            this.btnResetStatus.Enabled = false;
            this.btnResetStatus.Location = new System.Drawing.Point(241, 96);
            this.btnResetStatus.Name = "btnResetStatus";
            this.btnResetStatus.Size = new System.Drawing.Size(100, 25);
            this.btnResetStatus.TabIndex = 2;
            this.btnResetStatus.Text = "Reset Status";
            this.btnResetStatus.UseVisualStyleBackColor = true;
            this.btnResetStatus.Click += new System.EventHandler(this.btnResetStatus_Click);
            // 
            // frmResetPrintStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 150);
            this.Controls.Add(this.lblInvoiceNo);
            this.Controls.Add(this.cmbInvoice);
            this.Controls.Add(this.txtDateCustomer);
            this.Controls.Add(this.btnResetStatus);
            this.Name = "frmResetPrintStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reset Print Status of Invoice";
            this.Load += new System.EventHandler(this.frmResetPrintStatus_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvoice.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
