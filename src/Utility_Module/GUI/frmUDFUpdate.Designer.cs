namespace Utility_Module.GUI
{
    partial class frmUDFUpdate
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUDFUpdate));
            this.cmbUDFsInvNo = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbModuleUDFs = new DevExpress.XtraEditors.LookUpEdit();
            this.lblInvoiceNumber = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.dgvUDFHeader = new System.Windows.Forms.DataGridView();
            this.cmdSaveAllChangesUDFields = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUDFsInvNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbModuleUDFs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUDFHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbUDFsInvNo
            // 
            this.cmbUDFsInvNo.Location = new System.Drawing.Point(130, 63);
            this.cmbUDFsInvNo.Name = "cmbUDFsInvNo";
            this.cmbUDFsInvNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbUDFsInvNo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Id", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Reference", "Reference")});
            this.cmbUDFsInvNo.Properties.DisplayMember = "Reference";
            this.cmbUDFsInvNo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbUDFsInvNo.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbUDFsInvNo.Properties.NullText = "";
            this.cmbUDFsInvNo.Properties.NullValuePrompt = "(Please Select)";
            this.cmbUDFsInvNo.Properties.ValueMember = "Id";
            this.cmbUDFsInvNo.Size = new System.Drawing.Size(159, 20);
            this.cmbUDFsInvNo.TabIndex = 42;
            this.cmbUDFsInvNo.EditValueChanged += new System.EventHandler(this.CmbUDFsInvNo_EditValueChanged);
            // 
            // cmbModuleUDFs
            // 
            this.cmbModuleUDFs.Location = new System.Drawing.Point(130, 37);
            this.cmbModuleUDFs.Name = "cmbModuleUDFs";
            this.cmbModuleUDFs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbModuleUDFs.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ModuleId", "ModuleId", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Module", "Module", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbModuleUDFs.Properties.DisplayMember = "Module";
            this.cmbModuleUDFs.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbModuleUDFs.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbModuleUDFs.Properties.NullText = "";
            this.cmbModuleUDFs.Properties.NullValuePrompt = "(Please Select)";
            this.cmbModuleUDFs.Properties.ValueMember = "ModuleId";
            this.cmbModuleUDFs.Size = new System.Drawing.Size(159, 20);
            this.cmbModuleUDFs.TabIndex = 41;
            this.cmbModuleUDFs.EditValueChanged += new System.EventHandler(this.CmbModuleUDFs_EditValueChanged);
            // 
            // lblInvoiceNumber
            // 
            this.lblInvoiceNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoiceNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblInvoiceNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblInvoiceNumber.ForeColor = System.Drawing.Color.Black;
            this.lblInvoiceNumber.Location = new System.Drawing.Point(44, 63);
            this.lblInvoiceNumber.Name = "lblInvoiceNumber";
            this.lblInvoiceNumber.Size = new System.Drawing.Size(118, 20);
            this.lblInvoiceNumber.TabIndex = 45;
            this.lblInvoiceNumber.Text = "Invoice Number";
            this.lblInvoiceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label55
            // 
            this.label55.BackColor = System.Drawing.Color.Transparent;
            this.label55.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label55.ForeColor = System.Drawing.Color.Black;
            this.label55.Location = new System.Drawing.Point(44, 37);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(118, 20);
            this.label55.TabIndex = 44;
            this.label55.Text = "Module";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.BackColor = System.Drawing.Color.Azure;
            this.cmdRefresh.Location = new System.Drawing.Point(295, 60);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(65, 25);
            this.cmdRefresh.TabIndex = 43;
            this.cmdRefresh.Text = "Refresh";
            this.cmdRefresh.UseVisualStyleBackColor = true;
            this.cmdRefresh.Click += new System.EventHandler(this.CmdRefresh_Click);
            // 
            // dgvUDFHeader
            // 
            this.dgvUDFHeader.AllowUserToAddRows = false;
            this.dgvUDFHeader.AllowUserToDeleteRows = false;
            this.dgvUDFHeader.AllowUserToResizeColumns = false;
            this.dgvUDFHeader.AllowUserToResizeRows = false;
            this.dgvUDFHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.dgvUDFHeader.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvUDFHeader.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvUDFHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvUDFHeader.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvUDFHeader.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvUDFHeader.GridColor = System.Drawing.Color.LightGray;
            this.dgvUDFHeader.Location = new System.Drawing.Point(44, 91);
            this.dgvUDFHeader.Name = "dgvUDFHeader";
            this.dgvUDFHeader.RowHeadersVisible = false;
            this.dgvUDFHeader.RowTemplate.Height = 24;
            this.dgvUDFHeader.Size = new System.Drawing.Size(746, 444);
            this.dgvUDFHeader.TabIndex = 40;
            // 
            // cmdSaveAllChangesUDFields
            // 
            this.cmdSaveAllChangesUDFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSaveAllChangesUDFields.BackColor = System.Drawing.Color.Azure;
            this.cmdSaveAllChangesUDFields.Location = new System.Drawing.Point(796, 510);
            this.cmdSaveAllChangesUDFields.Name = "cmdSaveAllChangesUDFields";
            this.cmdSaveAllChangesUDFields.Size = new System.Drawing.Size(65, 25);
            this.cmdSaveAllChangesUDFields.TabIndex = 39;
            this.cmdSaveAllChangesUDFields.Text = "Save";
            this.cmdSaveAllChangesUDFields.UseVisualStyleBackColor = true;
            this.cmdSaveAllChangesUDFields.Click += new System.EventHandler(this.CmdSaveAllChangesUDFields_Click);
            // 
            // frmUDFUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 581);
            this.Controls.Add(this.cmbUDFsInvNo);
            this.Controls.Add(this.cmbModuleUDFs);
            this.Controls.Add(this.lblInvoiceNumber);
            this.Controls.Add(this.label55);
            this.Controls.Add(this.cmdRefresh);
            this.Controls.Add(this.dgvUDFHeader);
            this.Controls.Add(this.cmdSaveAllChangesUDFields);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUDFUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Utility Module - UDF Update";
            this.Load += new System.EventHandler(this.FrmUDFUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbUDFsInvNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbModuleUDFs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUDFHeader)).EndInit();
            this.ResumeLayout(false);
        }

        protected DevExpress.XtraEditors.LookUpEdit cmbUDFsInvNo;
        protected DevExpress.XtraEditors.LookUpEdit cmbModuleUDFs;
        private System.Windows.Forms.Label lblInvoiceNumber;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Button cmdRefresh;
        protected System.Windows.Forms.DataGridView dgvUDFHeader;
        private System.Windows.Forms.Button cmdSaveAllChangesUDFields;
    }
}
