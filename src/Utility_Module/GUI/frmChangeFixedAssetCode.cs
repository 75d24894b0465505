/*
 * Renames a fixed asset's code in _btblFAAsset. On load, the form fixes the thread culture and
 * fills the lookup with asset ids and codes. Picking an entry fetches the description for that
 * code. The Update button checks the current and new codes and confirms the new code is unused. It
 * then runs the rename between BeginTran and CommitTran on the shared DatabaseContext, and after a
 * commit the list is reloaded and both inputs are cleared.
 */
using Pastel.Evolution;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace Utility_Module.GUI
{
    /// <summary>
    /// Lets the user pick a fixed asset by code, shows its description, and renames the code inside
    /// a transaction.
    /// </summary>
    public class frmChangeFixedAssetCode : Form
    {
        #region User Inteface Controls (Relevant only) ---------------------------------------------
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button cmbUpdateAssetCode;
        /// <summary>
        /// InitializeComponent sets ValueMember to idAssetNo and DisplayMember to cAssetCode, so
        /// EditValue holds the id and Text holds the code; the handlers below work from Text.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbAssetCode;
        /// <summary>
        /// A disabled TextBox used as a read-only display of cAssetDesc. It shows the placeholder
        /// "Description" until a selection or a refresh overwrites it.
        /// </summary>
        private System.Windows.Forms.TextBox lblAssetDescription;
        private System.Windows.Forms.TextBox txtNewAssetCode;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region << Form Variables / Data Member >> -----------------------------------------------------
        #region Flags
        /// <summary>
        /// Scratch holder for the last SQL statement built. Each method assigns it before use, so
        /// what it held before never matters.
        /// </summary>
        private string sql;

        #endregion
        #endregion

        #region << Form Construction >> ------------------------------------------------------------------
        public frmChangeFixedAssetCode()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        #endregion

        #region << Form Functions >> ---------------------------------------------------------------------
        /// <summary>
        /// Clears the entered new code and the selection before reloading, so a renamed code is
        /// never left selected against the stale list. Setting EditValue to null also blanks the
        /// description through EditValueChanged.
        /// </summary>
        private void RefreshAssets()
        {
            txtNewAssetCode.Text = "";
            cmbAssetCode.EditValue = null;

            // Sorting by code lists the dropdown alphabetically. idAssetNo is fetched as the
            // lookup's value member.
            sql = @"SELECT idAssetNo, cAssetCode
                    FROM _btblFAAsset
                    ORDER BY cAssetCode";

            // Replacing DataSource rebinds the lookup. EditValue was cleared first, so no stale id
            // points into the new table.
            cmbAssetCode.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
        }

        #endregion

        #region << Form Events >> --------------------------------------------------------------------

        /// <summary>
        /// Runs once when the form is shown. The culture is set before RefreshAssets, so everything
        /// bound afterwards formats under it.
        /// </summary>
        private void frmChangeFixedAssetCode_Load(object sender, EventArgs e)
        {
            // Changes to current thread culture for multiple languages
            System.Globalization.CultureInfo c = new System.Globalization.CultureInfo("en-ZA");
            c.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd"; //Evolution attended date uses a different pattern - crashes the update
            c.DateTimeFormat.LongDatePattern = "dd MMM yyyy"; //Not really needed but left in for completeness
            // Forces "." as the decimal separator for both numbers and currency, whatever the base
            // culture supplies.
            c.NumberFormat.NumberDecimalSeparator = ".";
            c.NumberFormat.CurrencyDecimalSeparator = ".";
            // This sets the culture for the whole UI thread, not just this form, so it affects any
            // form opened afterwards.
            System.Threading.Thread.CurrentThread.CurrentCulture = c;
            System.Threading.Thread.CurrentThread.CurrentUICulture = c;

            RefreshAssets();
        }

        private void cmbAssetCode_EditValueChanged(object sender, EventArgs e)
        {
            // Null arrives after RefreshAssets or when the selection is cleared, and the
            // description is blanked without a query.
            if (cmbAssetCode.EditValue == null)
            {
                lblAssetDescription.Text = "";
            }
            else
            {
                try
                {
                    // Looks up by the displayed code (Text), not by the idAssetNo value. Single
                    // quotes are doubled, so AB'1 becomes 'AB''1' in the literal.
                    sql = "SELECT cAssetDesc FROM _btblFAAsset WHERE cAssetCode ='" + cmbAssetCode.Text.Replace("'", "''") + "'";
                    // A null row means no asset carries that code any more, which leaves the
                    // description empty.
                    DataRow dr = DatabaseContext.ExecuteCommandSingleRow(sql);
                    if (dr != null)
                        lblAssetDescription.Text = dr["cAssetDesc"].ToString();
                    else
                        lblAssetDescription.Text = "";
                }
                catch
                {
                    // Any query error is swallowed and shows only as an empty description, so the
                    // lookup stays usable.
                    lblAssetDescription.Text = "";
                }
            }
        }

        private void cmbUpdateAssetCode_Click(object sender, EventArgs e)
        {
            // Text is the displayed cAssetCode, and it is empty while nothing is selected because
            // NullText is empty.
            if (string.IsNullOrEmpty(cmbAssetCode.Text))
            {
                MessageBox.Show("Please select Asset Code to update");
                return;
            }
            // Trimming makes an entry of spaces alone count as blank.
            if (string.IsNullOrEmpty(txtNewAssetCode.Text.Trim()))
            {
                MessageBox.Show("Please enter in a valid (new) asset code ");
                return;
            }
            // The comparison is ordinal on trimmed text, so "fa1" against "FA1" counts as a
            // different code.
            if (cmbAssetCode.Text.Trim() == txtNewAssetCode.Text.Trim())
            {
                MessageBox.Show("Please enter in a different (new) asset code ");
                return;
            }
            // A code that another asset already carries would be shared by both after the rename.
            if (Convert.ToInt32(DatabaseContext.ExecuteCommandScalar("SELECT COUNT(*) FROM _btblFAAsset WHERE cAssetCode = @Code", new SqlParameter("@Code", txtNewAssetCode.Text.Trim()))) > 0)
            {
                // The message shows the trimmed code, the same value that was counted.
                MessageBox.Show("Asset Code " + txtNewAssetCode.Text.Trim() + " is already in use, please enter in a different (new) asset code ");
                return;
            }

            try
            {
                // Opens the transaction on the shared DatabaseContext. The UPDATE runs inside it,
                // and either CommitTran or the RollbackTran in the catch ends it.
                DatabaseContext.BeginTran();
                // Rows are matched by the trimmed current code, so every asset carrying that code
                // is renamed.
                sql = @"UPDATE _btblFAAsset
		                 SET cAssetCode = '" + txtNewAssetCode.Text.Trim().Replace("'", "''") + @"'
		                 WHERE cAssetCode = '" + cmbAssetCode.Text.Trim().Replace("'", "''") + "' ";
                // Example: with current code FA1 and new code FA2, this runs SET cAssetCode =
                // 'FA2' WHERE cAssetCode = 'FA1'.
                DatabaseContext.ExecuteCommandNonQuery(sql);
                DatabaseContext.CommitTran();
                MessageBox.Show("Asset Code has been changed", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

                //Refresh Assets
                RefreshAssets();
            }
            catch (Exception ex)
            {
                // Rolls back only while a transaction is still open. An exception from
                // RefreshAssets arrives here after CommitTran has already run.
                if (DatabaseContext.IsTransactionPending)
                {
                    // Rolling back leaves every asset code as it was before BeginTran.
                    DatabaseContext.RollbackTran();
                }
                // ex.Message is appended, so the database error text reaches the user.
                MessageBox.Show("Failed to change Asset Code" + Environment.NewLine + "Error: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer components container when disposing is true. The base Form
        /// disposes the child controls through its Controls collection.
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
        /// Designer layout: hides the idAssetNo column in the dropdown, shows "(Please Select)"
        /// while empty, and wires Load, EditValueChanged and Click to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeFixedAssetCode));
            this.label32 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbUpdateAssetCode = new System.Windows.Forms.Button();
            this.cmbAssetCode = new DevExpress.XtraEditors.LookUpEdit();
            this.lblAssetDescription = new System.Windows.Forms.TextBox();
            this.txtNewAssetCode = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAssetCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label32
            // 
            this.label32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(21, 71);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(101, 20);
            this.label32.TabIndex = 37;
            this.label32.Text = "New Asset Code";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(21, 21);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(101, 20);
            this.label24.TabIndex = 36;
            this.label24.Text = "Current Asset Code";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbUpdateAssetCode
            // 
            this.cmbUpdateAssetCode.Location = new System.Drawing.Point(183, 96);
            this.cmbUpdateAssetCode.Name = "cmbUpdateAssetCode";
            this.cmbUpdateAssetCode.Size = new System.Drawing.Size(65, 25);
            this.cmbUpdateAssetCode.TabIndex = 35;
            this.cmbUpdateAssetCode.Text = "Update";
            this.cmbUpdateAssetCode.UseVisualStyleBackColor = true;
            this.cmbUpdateAssetCode.Click += new System.EventHandler(this.cmbUpdateAssetCode_Click);
            // 
            // cmbAssetCode
            // 
            this.cmbAssetCode.Location = new System.Drawing.Point(127, 21);
            this.cmbAssetCode.Name = "cmbAssetCode";
            this.cmbAssetCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAssetCode.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idAssetNo", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cAssetCode", "Asset Code", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbAssetCode.Properties.DisplayMember = "cAssetCode";
            this.cmbAssetCode.Properties.NullText = "";
            this.cmbAssetCode.Properties.NullValuePrompt = "(Please Select)";
            this.cmbAssetCode.Properties.ValueMember = "idAssetNo";
            this.cmbAssetCode.Size = new System.Drawing.Size(121, 20);
            this.cmbAssetCode.TabIndex = 34;
            this.cmbAssetCode.EditValueChanged += new System.EventHandler(this.cmbAssetCode_EditValueChanged);
            // 
            // lblAssetDescription
            // 
            this.lblAssetDescription.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblAssetDescription.Enabled = false;
            this.lblAssetDescription.Location = new System.Drawing.Point(21, 46);
            this.lblAssetDescription.Name = "lblAssetDescription";
            this.lblAssetDescription.Size = new System.Drawing.Size(227, 20);
            this.lblAssetDescription.TabIndex = 33;
            this.lblAssetDescription.Text = "Description";
            // 
            // txtNewAssetCode
            // 
            this.txtNewAssetCode.Location = new System.Drawing.Point(127, 71);
            this.txtNewAssetCode.Name = "txtNewAssetCode";
            this.txtNewAssetCode.Size = new System.Drawing.Size(121, 20);
            this.txtNewAssetCode.TabIndex = 32;
            // 
            // frmChangeFixedAssetCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 581);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.cmbUpdateAssetCode);
            this.Controls.Add(this.cmbAssetCode);
            this.Controls.Add(this.lblAssetDescription);
            this.Controls.Add(this.txtNewAssetCode);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmChangeFixedAssetCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Fixed Asset Code";
            this.Load += new System.EventHandler(this.frmChangeFixedAssetCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbAssetCode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
