namespace Utility_Module
{
    partial class frmRevalueBankAccount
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbBranch = new DevExpress.XtraEditors.LookUpEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCurrency = new DevExpress.XtraEditors.LookUpEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.dtDate = new DevExpress.XtraEditors.DateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.txtExRate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbGainLossAccount = new DevExpress.XtraEditors.LookUpEdit();
            this.cmdRevalue = new System.Windows.Forms.Button();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cLocalBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cForeignBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cNewLocalBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cProfit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cLoss = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cUpdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGainLossAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbBranch);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(12, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 26);
            this.panel1.TabIndex = 0;
            // 
            // cmbBranch
            // 
            this.cmbBranch.Location = new System.Drawing.Point(120, 3);
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBranch.Properties.DisplayMember = "Detail";
            this.cmbBranch.Properties.NullText = "";
            this.cmbBranch.Properties.NullValuePrompt = "(Global)";
            this.cmbBranch.Properties.ValueMember = "idBranch";
            this.cmbBranch.Size = new System.Drawing.Size(430, 20);
            this.cmbBranch.TabIndex = 1;
            this.cmbBranch.EditValueChanged += new System.EventHandler(this.cmbBranch_EditValueChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(0, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "Branch";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Currency";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.Location = new System.Drawing.Point(132, 40);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCurrency.Properties.DisplayMember = "Details";
            this.cmbCurrency.Properties.NullText = "";
            this.cmbCurrency.Properties.NullValuePrompt = "Please select";
            this.cmbCurrency.Properties.ValueMember = "CurrencyLink";
            this.cmbCurrency.Size = new System.Drawing.Size(240, 20);
            this.cmbCurrency.TabIndex = 2;
            this.cmbCurrency.EditValueChanged += new System.EventHandler(this.cmbCurrency_EditValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(390, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtDate
            // 
            this.dtDate.EditValue = null;
            this.dtDate.Location = new System.Drawing.Point(432, 40);
            this.dtDate.Name = "dtDate";
            this.dtDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDate.Size = new System.Drawing.Size(120, 20);
            this.dtDate.TabIndex = 4;
            this.dtDate.EditValueChanged += new System.EventHandler(this.dtDate_EditValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(570, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Exchange Rate";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtExRate
            // 
            this.txtExRate.Location = new System.Drawing.Point(662, 40);
            this.txtExRate.Name = "txtExRate";
            this.txtExRate.ReadOnly = true;
            this.txtExRate.Size = new System.Drawing.Size(100, 20);
            this.txtExRate.TabIndex = 6;
            this.txtExRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Gain / Loss Account";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbGainLossAccount
            // 
            this.cmbGainLossAccount.Location = new System.Drawing.Point(132, 68);
            this.cmbGainLossAccount.Name = "cmbGainLossAccount";
            this.cmbGainLossAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbGainLossAccount.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Master_Sub_Account", "Account"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description")});
            this.cmbGainLossAccount.Properties.DisplayMember = "Master_Sub_Account";
            this.cmbGainLossAccount.Properties.NullText = "[Select Gain / Loss Account]";
            this.cmbGainLossAccount.Properties.NullValuePrompt = "[Select Gain / Loss Account]";
            this.cmbGainLossAccount.Properties.ValueMember = "AccountLink";
            this.cmbGainLossAccount.Size = new System.Drawing.Size(240, 20);
            this.cmbGainLossAccount.TabIndex = 8;
            // 
            // cmdRevalue
            // 
            this.cmdRevalue.Enabled = false;
            this.cmdRevalue.Location = new System.Drawing.Point(662, 66);
            this.cmdRevalue.Name = "cmdRevalue";
            this.cmdRevalue.Size = new System.Drawing.Size(100, 25);
            this.cmdRevalue.TabIndex = 9;
            this.cmdRevalue.Text = "Revalue";
            this.cmdRevalue.UseVisualStyleBackColor = true;
            this.cmdRevalue.Click += new System.EventHandler(this.cmdRevalue_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.Location = new System.Drawing.Point(12, 100);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkEdit});
            this.gridControl1.Size = new System.Drawing.Size(860, 380);
            this.gridControl1.TabIndex = 10;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.cAccount,
            this.cDescription,
            this.cLocalBalance,
            this.cForeignBalance,
            this.cNewLocalBalance,
            this.cProfit,
            this.cLoss,
            this.cUpdate});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // cAccount
            // 
            this.cAccount.Caption = "Account";
            this.cAccount.FieldName = "Account";
            this.cAccount.Name = "cAccount";
            this.cAccount.Visible = true;
            this.cAccount.VisibleIndex = 0;
            // 
            // cDescription
            // 
            this.cDescription.Caption = "Description";
            this.cDescription.FieldName = "Description";
            this.cDescription.Name = "cDescription";
            this.cDescription.Visible = true;
            this.cDescription.VisibleIndex = 1;
            // 
            // cLocalBalance
            // 
            this.cLocalBalance.AppearanceCell.Options.UseTextOptions = true;
            this.cLocalBalance.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cLocalBalance.Caption = "Local Balance";
            this.cLocalBalance.FieldName = "Local Balance";
            this.cLocalBalance.Name = "cLocalBalance";
            this.cLocalBalance.Visible = true;
            this.cLocalBalance.VisibleIndex = 2;
            // 
            // cForeignBalance
            // 
            this.cForeignBalance.AppearanceCell.Options.UseTextOptions = true;
            this.cForeignBalance.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cForeignBalance.Caption = "Foreign Balance";
            this.cForeignBalance.FieldName = "Foreign Balance";
            this.cForeignBalance.Name = "cForeignBalance";
            this.cForeignBalance.Visible = true;
            this.cForeignBalance.VisibleIndex = 3;
            // 
            // cNewLocalBalance
            // 
            this.cNewLocalBalance.AppearanceCell.Options.UseTextOptions = true;
            this.cNewLocalBalance.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cNewLocalBalance.Caption = "New Local Balance";
            this.cNewLocalBalance.FieldName = "New Local Balance";
            this.cNewLocalBalance.Name = "cNewLocalBalance";
            this.cNewLocalBalance.Visible = true;
            this.cNewLocalBalance.VisibleIndex = 4;
            // 
            // cProfit
            // 
            this.cProfit.AppearanceCell.Options.UseTextOptions = true;
            this.cProfit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cProfit.Caption = "Profit";
            this.cProfit.FieldName = "Profit";
            this.cProfit.Name = "cProfit";
            this.cProfit.Visible = true;
            this.cProfit.VisibleIndex = 5;
            // 
            // cLoss
            // 
            this.cLoss.AppearanceCell.Options.UseTextOptions = true;
            this.cLoss.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cLoss.Caption = "Loss";
            this.cLoss.FieldName = "Loss";
            this.cLoss.Name = "cLoss";
            this.cLoss.Visible = true;
            this.cLoss.VisibleIndex = 6;
            // 
            // cUpdate
            // 
            this.cUpdate.Caption = "Update";
            this.cUpdate.ColumnEdit = this.chkEdit;
            this.cUpdate.FieldName = "Update";
            this.cUpdate.Name = "cUpdate";
            this.cUpdate.Visible = true;
            this.cUpdate.VisibleIndex = 7;
            // 
            // chkEdit
            // 
            this.chkEdit.AutoHeight = false;
            this.chkEdit.Name = "chkEdit";
            this.chkEdit.ValueChecked = "1";
            this.chkEdit.ValueUnchecked = "0";
            // 
            // frmRevalueBankAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 492);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbCurrency);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtExRate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbGainLossAccount);
            this.Controls.Add(this.cmdRevalue);
            this.Controls.Add(this.gridControl1);
            this.Name = "frmRevalueBankAccount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Revalue Bank Accounts";
            this.Load += new System.EventHandler(this.frmRevalueBankAccount_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGainLossAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LookUpEdit cmbBranch;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LookUpEdit cmbCurrency;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.DateEdit dtDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtExRate;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.LookUpEdit cmbGainLossAccount;
        private System.Windows.Forms.Button cmdRevalue;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn cAccount;
        private DevExpress.XtraGrid.Columns.GridColumn cDescription;
        private DevExpress.XtraGrid.Columns.GridColumn cLocalBalance;
        private DevExpress.XtraGrid.Columns.GridColumn cForeignBalance;
        private DevExpress.XtraGrid.Columns.GridColumn cNewLocalBalance;
        private DevExpress.XtraGrid.Columns.GridColumn cProfit;
        private DevExpress.XtraGrid.Columns.GridColumn cLoss;
        private DevExpress.XtraGrid.Columns.GridColumn cUpdate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkEdit;
    }
}
