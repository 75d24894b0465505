/*
 * Changes the account type stored in Accounts.iAccountType. Load fixes the thread culture and
 * builds an in-memory table that maps 1-based ids to the names in AccountTypes. It then fills the
 * account lookup. Choosing an account reads its Description and iAccountType, so the type lookup
 * opens on the stored value. The Change Description button writes the chosen id with a
 * parameterised UPDATE between BeginTran and CommitTran, and rolls back on failure.
 */
using Pastel.Evolution;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Utility_Module.GUI
{
    /// <summary>
    /// Lets the user pick a GL account, shows its description and type, and changes its type
    /// (Accounts.iAccountType) inside a transaction.
    /// </summary>
    public class frmChangeGLAccountType : Form
    {
        #region User Inteface Controls (Relevant only) ---------------------------------------------
        private System.Windows.Forms.Label lblAccountCode;
        private System.Windows.Forms.Label lblNewType;
        /// <summary>
        /// Shows the full code (parent prefix plus the account's own code) and carries AccountLink
        /// as its value.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbGLAccounts;
        private System.Windows.Forms.TextBox txtAccDescription;
        /// <summary>
        /// Its value member Id is the 1-based type number stored in iAccountType. The designer
        /// starts it disabled until an account is chosen.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbAccountType;
        private System.Windows.Forms.Button cmdChangeType;
        #endregion
        #region << Form Variables / Data Member >> -----------------------------------------------------
        /// <summary>
        /// Scratch holder for the SQL text. Each handler assigns it before running a query.
        /// </summary>
        private string sql;

        // The type names in the order of Form1's old comboBox1 list; list position + 1 is iAccountType
        // (9 = Trading Income / Sales and 10 = Trading Expense / COS, as frmChangeSalesCOSAccount uses).
        private static readonly string[] AccountTypes = { "Bank", "Expense", "Current Asset", "Income", "Current Liability", "Long Term Liability", "Capital", "Fixed Asset", "Trading Income", "Trading Expense", "Accumulated Profit", "Tax Expense", "Accounts Payable", "Accounts Receivable", "Deferred Tax", "Dividends Paid", "Dividends Received", "Intangible Asset", "Interest Paid", "Inventory", "Investments", "Non Current Asset", "Non Distributable Reserves", "Other Fixed Assets", "Other Long Term Liabilities", "Profit Loss On Exchange", "Profit Loss On Non-Current Asset", "Shareholders Loan", "Taxation", "Unallocated BS", "Unallocated IS" };
        #endregion
        #region << Form Construction >> ------------------------------------------------------------------
        public frmChangeGLAccountType()
        {
            InitializeComponent();
        }
        #endregion
        #region << Form Functions >> -----------------------------------------------------------------
        /// <summary>
        /// Fetches only the link and the full code, because this form displays the full code alone.
        /// </summary>
        private void RefreshAccounts()
        {
            sql = @"SELECT M.AccountLink, IsNull(S.Master_Sub_Account, '') + M.Master_Sub_Account AS Master_Sub_Account
                     FROM Accounts M LEFT JOIN Accounts S
                                            ON M.SubAccOfLink = S.AccountLink
                     ORDER BY Master_Sub_Account ";
            cmbGLAccounts.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
            // Clearing a previous selection raises EditValueChanged, which blanks the description
            // and disables the type lookup.
            cmbGLAccounts.EditValue = null;
        }
        #endregion
        #region << Form Events >> --------------------------------------------------------------------
        private void frmChangeGLAccountType_Load(object sender, EventArgs e)
        {
            // Changes to current thread culture for multiple languages
            System.Globalization.CultureInfo c = new System.Globalization.CultureInfo("en-ZA");
            c.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            c.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            c.NumberFormat.NumberDecimalSeparator = ".";
            c.NumberFormat.CurrencyDecimalSeparator = ".";
            // The culture applies to the whole UI thread, so forms opened later use the same
            // formats.
            System.Threading.Thread.CurrentThread.CurrentCulture = c;
            System.Threading.Thread.CurrentThread.CurrentUICulture = c;

            // Builds the type list locally. Row i holds Id i+1 and AccountTypes[i], so index 0
            // Bank gets Id 1 and index 8 Trading Income gets Id 9.
            DataTable types = new DataTable();
            types.Columns.Add("Id", typeof(int));
            types.Columns.Add("Description", typeof(string));
            for (int i = 0; i < AccountTypes.Length; i++)
                types.Rows.Add(i + 1, AccountTypes[i]);
            // Bound before RefreshAccounts, so the type lookup can resolve an id as soon as an
            // account is selected.
            cmbAccountType.Properties.DataSource = types;

            RefreshAccounts();
        }

        private void cmbGLAccounts_EditValueChanged(object sender, EventArgs e)
        {
            // The type list opens on the account's current type.
            cmbAccountType.Enabled = cmbGLAccounts.EditValue != null;
            // Null comes from a refresh or a cleared selection. The method clears both displays
            // and returns before any query.
            if (cmbGLAccounts.EditValue == null)
            {
                txtAccDescription.Text = "";
                cmbAccountType.EditValue = null;
                return;
            }
            sql = "SELECT Description, iAccountType FROM Accounts WHERE AccountLink = @AccountLink";
            // Convert.ToInt32 turns the boxed EditValue into the int passed as @AccountLink.
            DataRow row = DatabaseContext.ExecuteCommandSingleRow(sql, new SqlParameter("@AccountLink", Convert.ToInt32(cmbGLAccounts.EditValue)));
            txtAccDescription.Text = row["Description"].ToString();
            // The stored number is matched against the Id column, so the box shows that type's
            // name.
            cmbAccountType.EditValue = Convert.ToInt32(row["iAccountType"]);
        }

        private void cmdChangeType_Click(object sender, EventArgs e)
        {
            // Empty text means no account is selected, since NullText is empty.
            if (cmbGLAccounts.Text == "")
            {
                MessageBox.Show("Please select an Account Code");
                return;
            }
            // Empty text means no type is chosen.
            if (cmbAccountType.Text == "")
            {
                MessageBox.Show("Please select the New Type Description");
                return;
            }
            try
            {
                DatabaseContext.BeginTran();
                // Changes only the type column of the one row keyed by AccountLink; the code and
                // description stay as they were.
                sql = "UPDATE Accounts SET iAccountType = @iAccountType WHERE AccountLink = @AccountLink ";
                DatabaseContext.ExecuteCommandNonQuery(sql, new SqlParameter("@iAccountType", Convert.ToInt32(cmbAccountType.EditValue)), new SqlParameter("@AccountLink", Convert.ToInt32(cmbGLAccounts.EditValue)));
                DatabaseContext.CommitTran();
                // No refresh follows, so the account stays selected and the type box keeps the
                // value just written.
                MessageBox.Show("Account Type Successfully updated", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // The rollback runs only while the transaction is still open, which undoes the
                // type change.
                if (DatabaseContext.IsTransactionPending)
                {
                    DatabaseContext.RollbackTran();
                }
                MessageBox.Show("Failure to update account type\r\nError: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: sets value and display members for both lookups, starts the type lookup
        /// disabled, and wires Load, EditValueChanged and Click. The type lookup has no change
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAccountCode = new System.Windows.Forms.Label();
            this.lblNewType = new System.Windows.Forms.Label();
            this.cmbGLAccounts = new DevExpress.XtraEditors.LookUpEdit();
            this.txtAccDescription = new System.Windows.Forms.TextBox();
            this.cmbAccountType = new DevExpress.XtraEditors.LookUpEdit();
            this.cmdChangeType = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGLAccounts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAccountType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAccountCode
            // 
            this.lblAccountCode.Location = new System.Drawing.Point(35, 44);
            this.lblAccountCode.Name = "lblAccountCode";
            this.lblAccountCode.Size = new System.Drawing.Size(120, 20);
            this.lblAccountCode.Text = "Account Code";
            this.lblAccountCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbGLAccounts
            // 
            this.cmbGLAccounts.Location = new System.Drawing.Point(161, 44);
            this.cmbGLAccounts.Name = "cmbGLAccounts";
            this.cmbGLAccounts.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Master_Sub_Account", "Account Code")});
            this.cmbGLAccounts.Properties.DisplayMember = "Master_Sub_Account";
            this.cmbGLAccounts.Properties.NullText = "";
            this.cmbGLAccounts.Properties.ValueMember = "AccountLink";
            this.cmbGLAccounts.Size = new System.Drawing.Size(200, 20);
            this.cmbGLAccounts.TabIndex = 0;
            this.cmbGLAccounts.EditValueChanged += new System.EventHandler(this.cmbGLAccounts_EditValueChanged);
            // 
            // txtAccDescription
            // 
            this.txtAccDescription.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAccDescription.Enabled = false;
            this.txtAccDescription.Location = new System.Drawing.Point(35, 70);
            this.txtAccDescription.Name = "txtAccDescription";
            this.txtAccDescription.Size = new System.Drawing.Size(326, 20);
            this.txtAccDescription.TabIndex = 1;
            // 
            // lblNewType
            // 
            this.lblNewType.Location = new System.Drawing.Point(35, 96);
            this.lblNewType.Name = "lblNewType";
            this.lblNewType.Size = new System.Drawing.Size(120, 20);
            this.lblNewType.Text = "New Type Description";
            this.lblNewType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbAccountType
            // 
            this.cmbAccountType.Enabled = false;
            this.cmbAccountType.Location = new System.Drawing.Point(161, 96);
            this.cmbAccountType.Name = "cmbAccountType";
            this.cmbAccountType.Properties.DisplayMember = "Description";
            this.cmbAccountType.Properties.NullText = "";
            this.cmbAccountType.Properties.ValueMember = "Id";
            this.cmbAccountType.Size = new System.Drawing.Size(200, 20);
            this.cmbAccountType.TabIndex = 2;
            // 
            // cmdChangeType
            // 
            this.cmdChangeType.Location = new System.Drawing.Point(236, 122);
            this.cmdChangeType.Name = "cmdChangeType";
            this.cmdChangeType.Size = new System.Drawing.Size(125, 25);
            this.cmdChangeType.TabIndex = 3;
            this.cmdChangeType.Text = "Change Description";
            this.cmdChangeType.UseVisualStyleBackColor = true;
            this.cmdChangeType.Click += new System.EventHandler(this.cmdChangeType_Click);
            // 
            // frmChangeGLAccountType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.Controls.Add(this.lblAccountCode);
            this.Controls.Add(this.cmbGLAccounts);
            this.Controls.Add(this.txtAccDescription);
            this.Controls.Add(this.lblNewType);
            this.Controls.Add(this.cmbAccountType);
            this.Controls.Add(this.cmdChangeType);
            this.Name = "frmChangeGLAccountType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Account Type";
            this.Load += new System.EventHandler(this.frmChangeGLAccountType_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbGLAccounts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAccountType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
