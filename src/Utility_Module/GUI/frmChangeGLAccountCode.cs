/*
 * Renames a GL account's code in the Accounts table. Load fixes the thread culture and fills the
 * lookup with each account's AccountLink, its full code with the parent prefix, and its own code.
 * Selecting an account builds a GLAccount from the AccountLink to show its description. The Update
 * button requires a selection and a non-blank code, and keeps the ">" prefix for sub-accounts. It
 * then writes the code between BeginTran and CommitTran on the shared DatabaseContext and reloads
 * the list.
 */
using Pastel.Evolution;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Utility_Module.GUI
{
    /// <summary>
    /// Lets the user pick a GL account, shows its description from the Evolution GLAccount object,
    /// and renames its code inside a transaction.
    /// </summary>
    public class frmChangeGLAccountCode : Form
    {
        #region User Inteface Controls (Relevant only) ---------------------------------------------
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        /// <summary>
        /// ValueMember is AccountLink and DisplayMember is Account, so EditValue is the integer key
        /// and Text is the account's own code.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbGLAccounts;
        /// <summary>
        /// A disabled TextBox that acts as a read-only display of the description.
        /// </summary>
        private System.Windows.Forms.TextBox lblAccDescription;
        private System.Windows.Forms.TextBox txtNewAccountCode;
        private System.Windows.Forms.Button cmdChangeAccCode;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region << Form Variables / Data Member >> -----------------------------------------------------

        #region Flags
        /// <summary>
        /// Scratch holder for the SQL text. It is reassigned before every use.
        /// </summary>
        private string sql;

        #endregion
        #endregion
        #region << Form Construction >> ------------------------------------------------------------------
        public frmChangeGLAccountCode()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        #endregion
        #region << Form Functions >> -----------------------------------------------------------------
        /// <summary>
        /// Called on load and after each successful rename, so the list reflects the code just
        /// written.
        /// </summary>
        private void RefreshAccounts()
        {
            // The LEFT JOIN keeps top-level accounts. IsNull stops a missing parent from making
            // the concatenation NULL, so parent "A" with sub ">B" lists as "A>B".
            sql = @"SELECT M.AccountLink, IsNull(S.Master_Sub_Account, '') + M.Master_Sub_Account AS Master_Sub_Account, M.Master_Sub_Account AS Account
                     FROM Accounts M LEFT JOIN Accounts S
                     					    ON M.SubAccOfLink = S.AccountLink
                     ORDER BY Master_Sub_Account ";
            // Binds three columns: AccountLink as the value, Master_Sub_Account as the full code
            // shown in the dropdown, and Account as the code shown in the box.
            cmbGLAccounts.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
            // The new-code box is not cleared here, so the previous entry stays after a refresh.
            cmbGLAccounts.EditValue = null;
        }
        #endregion
        #region << Form Events >> --------------------------------------------------------------------

        /// <summary>
        /// Sets the culture before loading accounts, so the bound list is created under it.
        /// </summary>
        private void frmChangeGLAccountCode_Load(object sender, EventArgs e)
        {
            // Changes to current thread culture for multiple languages
            System.Globalization.CultureInfo c = new System.Globalization.CultureInfo("en-ZA");
            c.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd"; //Evolution attended date uses a different pattern - crashes the update
            c.DateTimeFormat.LongDatePattern = "dd MMM yyyy"; //Not really needed but left in for completeness

            //Formatting culture
            c.NumberFormat.NumberDecimalSeparator = ".";
            c.NumberFormat.CurrencyDecimalSeparator = ".";
            // CurrentCulture governs formatting and CurrentUICulture governs resource lookup, and
            // both stay on the thread after this form closes.
            System.Threading.Thread.CurrentThread.CurrentCulture = c;
            System.Threading.Thread.CurrentThread.CurrentUICulture = c;

            // Refresh Items
            RefreshAccounts();

        }

        private void cmbGLAccounts_EditValueChanged(object sender, EventArgs e)
        {
            // Null follows a refresh or a cleared selection, and in that case no GLAccount is
            // built.
            if (cmbGLAccounts.EditValue == null)
            {
                lblAccDescription.Text = "";
            }
            else
            {
                // EditValue holds AccountLink (the ValueMember), which is the key passed to
                // GLAccount.
                GLAccount account = new GLAccount(int.Parse(cmbGLAccounts.EditValue.ToString()));
                // The description comes from the Evolution GLAccount object rather than from a
                // direct query.
                lblAccDescription.Text = account.Description;
            }

        }

        private void cmdChangeAccCode_Click(object sender, EventArgs e)
        {
            // Text is empty while nothing is selected, because NullText is set to an empty string.
            if (cmbGLAccounts.Text == "")
            {
                MessageBox.Show("Please select current Account Code");
                return;
            }
            // Trimming makes spaces alone count as blank.
            if (txtNewAccountCode.Text.Trim().Equals(""))
            {
                MessageBox.Show("New Account Code cannot be blank");
                return;
            }
            // Text shows the Account column, which is the account's own code without the parent
            // prefix, so a sub-account's text starts with ">". Only this direction is checked; a
            // top-level account may still be given a ">" code.
            if (cmbGLAccounts.Text.StartsWith(">"))
            {
                // This check uses untrimmed text, so " >X" fails it even though the saved value
                // would be trimmed.
                if (!txtNewAccountCode.Text.StartsWith(">"))
                {
                    MessageBox.Show("New Account Code must start with a > like the old account code did as this is a sub account");
                    return;
                }
            }
            try
            {
                // Starts the transaction that the UPDATE runs in; either CommitTran or the
                // RollbackTran in the catch closes it.
                DatabaseContext.BeginTran();
                // The same trimmed code goes into both Master_Sub_Account and Account, and the row
                // is keyed by AccountLink.
                sql = string.Format(@"UPDATE Accounts 
                         SET Master_Sub_Account = '{0}',
                             Account = '{1}'                             
                         WHERE AccountLink = {2} ", txtNewAccountCode.Text.Trim().Replace("'", "''"), txtNewAccountCode.Text.Trim().Replace("'", "''"), cmbGLAccounts.EditValue);
                // Example: new code ">200" for AccountLink 15 sets both columns on that one row to
                // ">200". Children keep their SubAccOfLink, so their full codes pick up the new
                // parent code at the next refresh.
                DatabaseContext.ExecuteCommandNonQuery(sql);
                DatabaseContext.CommitTran();
                MessageBox.Show("Account Code Successfully updated", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Refresh Items
                RefreshAccounts();
            }
            catch
            {
                // A failure inside RefreshAccounts reaches here after CommitTran, when nothing is
                // pending, so the committed rename stays in place.
                if (DatabaseContext.IsTransactionPending)
                {
                    DatabaseContext.RollbackTran();
                }
                // The exception is discarded, so this message carries no database detail.
                MessageBox.Show("Failure to update account code", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer components container only when disposing is true, then defers to
        /// the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: hides the AccountLink column, lists Account and the full code in the
        /// dropdown, and wires the lookup, the button and Load to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeGLAccountCode));
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.cmbGLAccounts = new DevExpress.XtraEditors.LookUpEdit();
            this.lblAccDescription = new System.Windows.Forms.TextBox();
            this.txtNewAccountCode = new System.Windows.Forms.TextBox();
            this.cmdChangeAccCode = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGLAccounts.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label34
            // 
            this.label34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(35, 92);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(78, 20);
            this.label34.TabIndex = 37;
            this.label34.Text = "New Code";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label33
            // 
            this.label33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(35, 44);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(78, 20);
            this.label33.TabIndex = 36;
            this.label33.Text = "Current Code";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbGLAccounts
            // 
            this.cmbGLAccounts.Location = new System.Drawing.Point(119, 44);
            this.cmbGLAccounts.Name = "cmbGLAccounts";
            this.cmbGLAccounts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbGLAccounts.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AccountLink", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Account", "Account Code"),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Master_Sub_Account", "Full Account Code", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbGLAccounts.Properties.DisplayMember = "Account";
            this.cmbGLAccounts.Properties.NullText = "";
            this.cmbGLAccounts.Properties.NullValuePrompt = "(Please Select)";
            this.cmbGLAccounts.Properties.ValueMember = "AccountLink";
            this.cmbGLAccounts.Size = new System.Drawing.Size(164, 20);
            this.cmbGLAccounts.TabIndex = 35;
            this.cmbGLAccounts.EditValueChanged += new System.EventHandler(this.cmbGLAccounts_EditValueChanged);
            // 
            // lblAccDescription
            // 
            this.lblAccDescription.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblAccDescription.Enabled = false;
            this.lblAccDescription.Location = new System.Drawing.Point(35, 68);
            this.lblAccDescription.Name = "lblAccDescription";
            this.lblAccDescription.Size = new System.Drawing.Size(248, 20);
            this.lblAccDescription.TabIndex = 34;
            this.lblAccDescription.Text = "Description";
            // 
            // txtNewAccountCode
            // 
            this.txtNewAccountCode.Location = new System.Drawing.Point(119, 92);
            this.txtNewAccountCode.Name = "txtNewAccountCode";
            this.txtNewAccountCode.Size = new System.Drawing.Size(164, 20);
            this.txtNewAccountCode.TabIndex = 33;
            // 
            // cmdChangeAccCode
            // 
            this.cmdChangeAccCode.Location = new System.Drawing.Point(218, 116);
            this.cmdChangeAccCode.Name = "cmdChangeAccCode";
            this.cmdChangeAccCode.Size = new System.Drawing.Size(65, 25);
            this.cmdChangeAccCode.TabIndex = 32;
            this.cmdChangeAccCode.Text = "Update";
            this.cmdChangeAccCode.UseVisualStyleBackColor = true;
            this.cmdChangeAccCode.Click += new System.EventHandler(this.cmdChangeAccCode_Click);
            // 
            // frmChangeGLAccountCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 581);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.cmbGLAccounts);
            this.Controls.Add(this.lblAccDescription);
            this.Controls.Add(this.txtNewAccountCode);
            this.Controls.Add(this.cmdChangeAccCode);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmChangeGLAccountCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change GL Account Code";
            this.Load += new System.EventHandler(this.frmChangeGLAccountCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbGLAccounts.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }

}
