/*
 * Switches lot tracking on or off for one stock item. On load the thread culture is fixed and the
 * picker is filled from StkItem, keyed by StockLink. Each selection loads an InventoryItem by that
 * key, shows its description and enables only the button that would change its state. Either
 * button calls ChangeLotTracking, which saves the new flag inside a DatabaseContext transaction.
 * It then reruns the selection handler so the buttons follow the saved state.
 */
using Pastel.Evolution;
using System;
using System.Windows.Forms;

namespace Utility_Module.GUI
{
    /// <summary>
    /// Lets the user pick an inventory item and turn its lot tracking (InventoryItem.IsLotTracked) on
    /// or off; only the button that changes the item's current state is enabled.
    /// </summary>
    public class frmTurnLotTrackingOnOrOff : Form
    {
        #region User Inteface Controls (Relevant only) ---------------------------------------------
        private System.Windows.Forms.Label label129;
        /// <summary>
        /// EditValue holds StockLink (the ValueMember), while the drop-down shows Code and
        /// Description_1 and the box displays Code.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cmbItemCode;
        /// <summary>
        /// A disabled TextBox used only to show the selected item's description; the user cannot
        /// edit it.
        /// </summary>
        private System.Windows.Forms.TextBox lblItemDescription;
        private System.Windows.Forms.Button cmdLotTrackingOn;
        private System.Windows.Forms.Button cmdLotTrackingOff;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region << Form Variables / Data Member >> -----------------------------------------------------
        private string sql;
        #endregion
        #region << Form Construction >> ------------------------------------------------------------------
        public frmTurnLotTrackingOnOrOff()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        #endregion
        #region << Form Functions >> -----------------------------------------------------------------
        private void RefreshItems()
        {
            sql = "SELECT StockLink, Code, Description_1 FROM StkItem ORDER BY Code";
            cmbItemCode.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
            // The form starts with no item chosen; both buttons stay disabled, as set in the
            // designer, until a value is picked.
            cmbItemCode.EditValue = null;
        }

        private void ChangeLotTracking(bool lotTracked)
        {
            // The selection handler disables both buttons when nothing is picked, so this guard
            // only matters if the method is reached another way.
            if (cmbItemCode.EditValue == null)
            {
                MessageBox.Show("Please select an item code", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // The item is loaded by StockLink before BeginTran, so only the flag change and
                // Save run inside the transaction.
                InventoryItem item = new InventoryItem(int.Parse(cmbItemCode.EditValue.ToString()));
                DatabaseContext.BeginTran();
                item.IsLotTracked = lotTracked;
                item.Save();
                DatabaseContext.CommitTran();
                MessageBox.Show("Lot tracking has been turned " + (lotTracked ? "on" : "off") + " for item code: " + item.Code, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Enables the button for the new state
                cmbItemCode_EditValueChanged(cmbItemCode, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                // RollbackTran is called only while a transaction is still open, so a failure in
                // loading the item, before BeginTran, has nothing to undo.
                if (DatabaseContext.IsTransactionPending)
                {
                    DatabaseContext.RollbackTran();
                }
                MessageBox.Show("Failure to change lot tracking" + Environment.NewLine + "Error: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region << Form Events >> --------------------------------------------------------------------

        private void frmTurnLotTrackingOnOrOff_Load(object sender, EventArgs e)
        {
            // Changes to current thread culture for multiple languages
            System.Globalization.CultureInfo c = new System.Globalization.CultureInfo("en-ZA");
            c.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            c.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            c.NumberFormat.NumberDecimalSeparator = ".";
            c.NumberFormat.CurrencyDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = c;
            System.Threading.Thread.CurrentThread.CurrentUICulture = c;

            // Refresh Items
            RefreshItems();
        }

        private void cmbItemCode_EditValueChanged(object sender, EventArgs e)
        {
            // Both buttons are disabled and the text cleared first, so a null selection leaves
            // nothing the user can act on.
            cmdLotTrackingOn.Enabled = false;
            cmdLotTrackingOff.Enabled = false;
            lblItemDescription.Text = "";
            if (cmbItemCode.EditValue == null)
                return;

            // The item is read fresh on every change, so after a save the buttons reflect what was
            // stored: a tracked item enables only Off, an untracked one only On.
            InventoryItem item = new InventoryItem(int.Parse(cmbItemCode.EditValue.ToString()));
            lblItemDescription.Text = item.Description;
            cmdLotTrackingOn.Enabled = !item.IsLotTracked;
            cmdLotTrackingOff.Enabled = item.IsLotTracked;
        }

        private void cmdLotTrackingOn_Click(object sender, EventArgs e)
        {
            // The two buttons differ only in the flag they pass to ChangeLotTracking.
            ChangeLotTracking(true);
        }

        private void cmdLotTrackingOff_Click(object sender, EventArgs e)
        {
            ChangeLotTracking(false);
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
            this.label129 = new System.Windows.Forms.Label();
            this.cmbItemCode = new DevExpress.XtraEditors.LookUpEdit();
            this.lblItemDescription = new System.Windows.Forms.TextBox();
            this.cmdLotTrackingOn = new System.Windows.Forms.Button();
            this.cmdLotTrackingOff = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label129
            // 
            this.label129.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label129.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label129.ForeColor = System.Drawing.Color.Black;
            this.label129.Location = new System.Drawing.Point(35, 44);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(78, 20);
            this.label129.TabIndex = 0;
            this.label129.Text = "Item Code";
            this.label129.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbItemCode
            // 
            this.cmbItemCode.Location = new System.Drawing.Point(119, 44);
            this.cmbItemCode.Name = "cmbItemCode";
            this.cmbItemCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbItemCode.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Item Code"),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description_1", "Description")});
            this.cmbItemCode.Properties.DisplayMember = "Code";
            this.cmbItemCode.Properties.NullText = "";
            this.cmbItemCode.Properties.NullValuePrompt = "(Please Select)";
            this.cmbItemCode.Properties.ValueMember = "StockLink";
            this.cmbItemCode.Size = new System.Drawing.Size(164, 20);
            this.cmbItemCode.TabIndex = 1;
            this.cmbItemCode.EditValueChanged += new System.EventHandler(this.cmbItemCode_EditValueChanged);
            // 
            // lblItemDescription
            // 
            this.lblItemDescription.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblItemDescription.Enabled = false;
            this.lblItemDescription.Location = new System.Drawing.Point(35, 68);
            this.lblItemDescription.Name = "lblItemDescription";
            this.lblItemDescription.Size = new System.Drawing.Size(248, 20);
            this.lblItemDescription.TabIndex = 2;
            // 
            // cmdLotTrackingOn
            // 
            this.cmdLotTrackingOn.Enabled = false;
            this.cmdLotTrackingOn.Location = new System.Drawing.Point(35, 94);
            this.cmdLotTrackingOn.Name = "cmdLotTrackingOn";
            this.cmdLotTrackingOn.Size = new System.Drawing.Size(121, 25);
            this.cmdLotTrackingOn.TabIndex = 3;
            this.cmdLotTrackingOn.Text = "Turn Lot Tracking On";
            this.cmdLotTrackingOn.UseVisualStyleBackColor = true;
            this.cmdLotTrackingOn.Click += new System.EventHandler(this.cmdLotTrackingOn_Click);
            // 
            // cmdLotTrackingOff
            // 
            this.cmdLotTrackingOff.Enabled = false;
            this.cmdLotTrackingOff.Location = new System.Drawing.Point(162, 94);
            this.cmdLotTrackingOff.Name = "cmdLotTrackingOff";
            this.cmdLotTrackingOff.Size = new System.Drawing.Size(121, 25);
            this.cmdLotTrackingOff.TabIndex = 4;
            this.cmdLotTrackingOff.Text = "Turn Lot Tracking Off";
            this.cmdLotTrackingOff.UseVisualStyleBackColor = true;
            this.cmdLotTrackingOff.Click += new System.EventHandler(this.cmdLotTrackingOff_Click);
            // 
            // frmTurnLotTrackingOnOrOff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 581);
            this.Controls.Add(this.label129);
            this.Controls.Add(this.cmbItemCode);
            this.Controls.Add(this.lblItemDescription);
            this.Controls.Add(this.cmdLotTrackingOn);
            this.Controls.Add(this.cmdLotTrackingOff);
            this.Name = "frmTurnLotTrackingOnOrOff";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Turn Lot Tracking On / Off";
            this.Load += new System.EventHandler(this.frmTurnLotTrackingOnOrOff_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemCode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }

}
