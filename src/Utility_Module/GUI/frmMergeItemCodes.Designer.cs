namespace Utility_Module.GUI
{
    partial class frmMergeItemCodes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMergeItemCodes));
            this.label66 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.cmbDestMergeItemCode = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbOldMergeItemCode = new DevExpress.XtraEditors.LookUpEdit();
            this.cmdRemoveCode = new System.Windows.Forms.Button();
            this.lblDestDescription = new System.Windows.Forms.TextBox();
            this.lblOldCodeDescription = new System.Windows.Forms.TextBox();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.lstMergeCodes = new System.Windows.Forms.ListBox();
            this.cmdMerge = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDestMergeItemCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOldMergeItemCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label66
            // 
            this.label66.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label66.ForeColor = System.Drawing.Color.Black;
            this.label66.Location = new System.Drawing.Point(23, 241);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(129, 20);
            this.label66.TabIndex = 39;
            this.label66.Text = "Destination Code";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label61
            // 
            this.label61.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label61.ForeColor = System.Drawing.Color.Black;
            this.label61.Location = new System.Drawing.Point(23, 77);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(129, 20);
            this.label61.TabIndex = 38;
            this.label61.Text = "List of items to be merged";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label60
            // 
            this.label60.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label60.ForeColor = System.Drawing.Color.Black;
            this.label60.Location = new System.Drawing.Point(23, 28);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(129, 20);
            this.label60.TabIndex = 37;
            this.label60.Text = "Old Code(s)";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDestMergeItemCode
            // 
            this.cmbDestMergeItemCode.Location = new System.Drawing.Point(157, 241);
            this.cmbDestMergeItemCode.Name = "cmbDestMergeItemCode";
            this.cmbDestMergeItemCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDestMergeItemCode.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Stock Item ", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StockLink", "ID", 200, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbDestMergeItemCode.Properties.DisplayMember = "Code";
            this.cmbDestMergeItemCode.Properties.NullText = "";
            this.cmbDestMergeItemCode.Properties.NullValuePrompt = "(Please Select)";
            this.cmbDestMergeItemCode.Properties.ValueMember = "StockLink";
            this.cmbDestMergeItemCode.Size = new System.Drawing.Size(209, 20);
            this.cmbDestMergeItemCode.TabIndex = 36;
            this.cmbDestMergeItemCode.EditValueChanged += new System.EventHandler(this.cmbDestMergeItemCode_EditValueChanged);
            // 
            // cmbOldMergeItemCode
            // 
            this.cmbOldMergeItemCode.Location = new System.Drawing.Point(156, 28);
            this.cmbOldMergeItemCode.Name = "cmbOldMergeItemCode";
            this.cmbOldMergeItemCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbOldMergeItemCode.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Stock Item ", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StockLink", "ID", 200, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbOldMergeItemCode.Properties.DisplayMember = "Code";
            this.cmbOldMergeItemCode.Properties.NullText = "";
            this.cmbOldMergeItemCode.Properties.NullValuePrompt = "(Please Select)";
            this.cmbOldMergeItemCode.Properties.ValueMember = "StockLink";
            this.cmbOldMergeItemCode.Size = new System.Drawing.Size(210, 20);
            this.cmbOldMergeItemCode.TabIndex = 35;
            this.cmbOldMergeItemCode.EditValueChanged += new System.EventHandler(this.cmbOldMergeItemCode_EditValueChanged);
            // 
            // cmdRemoveCode
            // 
            this.cmdRemoveCode.Location = new System.Drawing.Point(443, 77);
            this.cmdRemoveCode.Name = "cmdRemoveCode";
            this.cmdRemoveCode.Size = new System.Drawing.Size(65, 25);
            this.cmdRemoveCode.TabIndex = 34;
            this.cmdRemoveCode.Text = "Remove";
            this.cmdRemoveCode.UseVisualStyleBackColor = true;
            this.cmdRemoveCode.Click += new System.EventHandler(this.cmdRemoveCode_Click);
            // 
            // lblDestDescription
            // 
            this.lblDestDescription.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblDestDescription.Enabled = false;
            this.lblDestDescription.Location = new System.Drawing.Point(157, 265);
            this.lblDestDescription.Name = "lblDestDescription";
            this.lblDestDescription.Size = new System.Drawing.Size(209, 20);
            this.lblDestDescription.TabIndex = 33;
            // 
            // lblOldCodeDescription
            // 
            this.lblOldCodeDescription.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblOldCodeDescription.Enabled = false;
            this.lblOldCodeDescription.Location = new System.Drawing.Point(156, 52);
            this.lblOldCodeDescription.Name = "lblOldCodeDescription";
            this.lblOldCodeDescription.Size = new System.Drawing.Size(210, 20);
            this.lblOldCodeDescription.TabIndex = 32;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Location = new System.Drawing.Point(372, 77);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(65, 25);
            this.cmdAdd.TabIndex = 31;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // lstMergeCodes
            // 
            this.lstMergeCodes.FormattingEnabled = true;
            this.lstMergeCodes.Location = new System.Drawing.Point(157, 77);
            this.lstMergeCodes.Name = "lstMergeCodes";
            this.lstMergeCodes.Size = new System.Drawing.Size(209, 134);
            this.lstMergeCodes.TabIndex = 30;
            // 
            // cmdMerge
            // 
            this.cmdMerge.Location = new System.Drawing.Point(301, 291);
            this.cmdMerge.Name = "cmdMerge";
            this.cmdMerge.Size = new System.Drawing.Size(65, 25);
            this.cmdMerge.TabIndex = 29;
            this.cmdMerge.Text = "Merge";
            this.cmdMerge.UseVisualStyleBackColor = true;
            this.cmdMerge.Click += new System.EventHandler(this.cmdMerge_Click);
            // 
            // frmMergeItemCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 581);
            this.Controls.Add(this.label66);
            this.Controls.Add(this.label61);
            this.Controls.Add(this.label60);
            this.Controls.Add(this.cmbDestMergeItemCode);
            this.Controls.Add(this.cmbOldMergeItemCode);
            this.Controls.Add(this.cmdRemoveCode);
            this.Controls.Add(this.lblDestDescription);
            this.Controls.Add(this.lblOldCodeDescription);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.lstMergeCodes);
            this.Controls.Add(this.cmdMerge);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMergeItemCodes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Merge Item Codes";
            this.Load += new System.EventHandler(this.frmMergeItemCodes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDestMergeItemCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOldMergeItemCode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label60;
        private DevExpress.XtraEditors.LookUpEdit cmbDestMergeItemCode;
        private DevExpress.XtraEditors.LookUpEdit cmbOldMergeItemCode;
        private System.Windows.Forms.Button cmdRemoveCode;
        private System.Windows.Forms.TextBox lblDestDescription;
        private System.Windows.Forms.TextBox lblOldCodeDescription;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.ListBox lstMergeCodes;
        private System.Windows.Forms.Button cmdMerge;
    }
}
