namespace Utility_Module
{
    partial class frmProcessedDocumentUpdate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProcessedDocumentUpdate));
            this.cmbDocumentType = new DevExpress.XtraEditors.LookUpEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDocumentNumber = new DevExpress.XtraEditors.LookUpEdit();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPhysicalAddress = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDeliveryAddress = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtExtOrderNumber = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtVatNumber = new System.Windows.Forms.TextBox();
            this.myGroupBox1 = new ThymeTech.CustomControls.MyGroupBox();
            this.grdLineNotes = new ThymeTech.MyControls.MyGrid();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDocumentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDocumentNumber.Properties)).BeginInit();
            this.myGroupBox1.WorkingArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLineNotes)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbDocumentType
            // 
            this.cmbDocumentType.Location = new System.Drawing.Point(119, 20);
            this.cmbDocumentType.Name = "cmbDocumentType";
            this.cmbDocumentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDocumentType.Properties.NullText = "";
            this.cmbDocumentType.Size = new System.Drawing.Size(157, 20);
            this.cmbDocumentType.TabIndex = 8;
            this.cmbDocumentType.EditValueChanged += new System.EventHandler(this.cmbDocumentType_EditValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Document Type";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Document Number";
            // 
            // cmbDocumentNumber
            // 
            this.cmbDocumentNumber.Location = new System.Drawing.Point(119, 46);
            this.cmbDocumentNumber.Name = "cmbDocumentNumber";
            this.cmbDocumentNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDocumentNumber.Properties.NullText = "";
            this.cmbDocumentNumber.Size = new System.Drawing.Size(157, 20);
            this.cmbDocumentNumber.TabIndex = 10;
            this.cmbDocumentNumber.EditValueChanged += new System.EventHandler(this.cmbDocumentNumber_EditValueChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.Azure;
            this.btnSave.Location = new System.Drawing.Point(897, 544);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtAccountName
            // 
            this.txtAccountName.Location = new System.Drawing.Point(119, 124);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(310, 20);
            this.txtAccountName.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 127);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Account Name";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 153);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Physical Address";
            // 
            // txtPhysicalAddress
            // 
            this.txtPhysicalAddress.Location = new System.Drawing.Point(119, 150);
            this.txtPhysicalAddress.Multiline = true;
            this.txtPhysicalAddress.Name = "txtPhysicalAddress";
            this.txtPhysicalAddress.Size = new System.Drawing.Size(310, 87);
            this.txtPhysicalAddress.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 246);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Delivery Address";
            // 
            // txtDeliveryAddress
            // 
            this.txtDeliveryAddress.Location = new System.Drawing.Point(119, 243);
            this.txtDeliveryAddress.Multiline = true;
            this.txtDeliveryAddress.Name = "txtDeliveryAddress";
            this.txtDeliveryAddress.Size = new System.Drawing.Size(310, 87);
            this.txtDeliveryAddress.TabIndex = 20;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 13);
            this.label6.TabIndex = 27;
            this.label6.Text = "Ext Order Number";
            // 
            // txtExtOrderNumber
            // 
            this.txtExtOrderNumber.Location = new System.Drawing.Point(119, 72);
            this.txtExtOrderNumber.Name = "txtExtOrderNumber";
            this.txtExtOrderNumber.Size = new System.Drawing.Size(157, 20);
            this.txtExtOrderNumber.TabIndex = 26;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 101);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 31;
            this.label8.Text = "VAT Number";
            // 
            // txtVatNumber
            // 
            this.txtVatNumber.Location = new System.Drawing.Point(119, 98);
            this.txtVatNumber.Name = "txtVatNumber";
            this.txtVatNumber.Size = new System.Drawing.Size(157, 20);
            this.txtVatNumber.TabIndex = 30;
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.BackColor = System.Drawing.Color.DarkGray;
            this.myGroupBox1.Location = new System.Drawing.Point(12, 336);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(875, 233);
            this.myGroupBox1.TabIndex = 32;
            this.myGroupBox1.Text = "Line Notes";
            // 
            // myGroupBox1.WorkingArea
            // 
            this.myGroupBox1.WorkingArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myGroupBox1.WorkingArea.BackColor = System.Drawing.SystemColors.Control;
            this.myGroupBox1.WorkingArea.Controls.Add(this.grdLineNotes);
            this.myGroupBox1.WorkingArea.Location = new System.Drawing.Point(3, 22);
            this.myGroupBox1.WorkingArea.Name = "WorkingArea";
            this.myGroupBox1.WorkingArea.Size = new System.Drawing.Size(867, 206);
            this.myGroupBox1.WorkingArea.TabIndex = 40;
            // 
            // grdLineNotes
            // 
            this.grdLineNotes.AllowUserToAddRows = false;
            this.grdLineNotes.AllowUserToDeleteRows = false;
            this.grdLineNotes.AllowUserToResizeRows = false;
            this.grdLineNotes.BackgroundColor = System.Drawing.Color.White;
            this.grdLineNotes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.grdLineNotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdLineNotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column4,
            this.Column2,
            this.Column3,
            this.Column5});
            this.grdLineNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLineNotes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.grdLineNotes.GridColor = System.Drawing.Color.SkyBlue;
            this.grdLineNotes.Location = new System.Drawing.Point(0, 0);
            this.grdLineNotes.Name = "grdLineNotes";
            this.grdLineNotes.RowHeadersVisible = false;
            this.grdLineNotes.Size = new System.Drawing.Size(867, 206);
            this.grdLineNotes.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "idInvoiceLines";
            this.Column1.HeaderText = "Id";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "iLineID";
            this.Column4.HeaderText = "Line No";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 75;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Item Code";
            this.Column2.HeaderText = "Item Code";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 150;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "cDescription";
            this.Column3.HeaderText = "Description";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 170;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "cLineNotes";
            this.Column5.HeaderText = "Line Notes";
            this.Column5.Name = "Column5";
            this.Column5.Width = 450;
            // 
            // frmProcessedDocumentUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 581);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtVatNumber);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtExtOrderNumber);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtDeliveryAddress);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPhysicalAddress);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAccountName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbDocumentNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbDocumentType);
            this.Controls.Add(this.btnSave);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmProcessedDocumentUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Processed Document Update";
            this.Load += new System.EventHandler(this.frmProcessedDocumentUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDocumentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDocumentNumber.Properties)).EndInit();
            this.myGroupBox1.WorkingArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLineNotes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LookUpEdit cmbDocumentType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.LookUpEdit cmbDocumentNumber;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPhysicalAddress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDeliveryAddress;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtExtOrderNumber;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtVatNumber;
        private ThymeTech.CustomControls.MyGroupBox myGroupBox1;
        private ThymeTech.MyControls.MyGrid grdLineNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
    }
}
