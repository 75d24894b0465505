namespace Utility_Module
{
    partial class frmFCCreditorsReval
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFCCreditorsReval));
            this.chkPostProfit = new System.Windows.Forms.CheckBox();
            this.chkPostLoss = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdGlobal = new System.Windows.Forms.Button();
            this.cmdLast = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmbBranch = new DevExpress.XtraEditors.LookUpEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.cmdFirst = new System.Windows.Forms.Button();
            this.cmdPrevious = new System.Windows.Forms.Button();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cmbLossAccount = new DevExpress.XtraEditors.LookUpEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbProfitAccount = new DevExpress.XtraEditors.LookUpEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.cmdLoad = new System.Windows.Forms.Button();
            this.gridLookUpEdit1 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtExRate = new System.Windows.Forms.TextBox();
            this.cmbCreditCurrency = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCurDebtExRate = new System.Windows.Forms.Label();
            this.label141 = new System.Windows.Forms.Label();
            this.dtDate = new DevExpress.XtraEditors.DateEdit();
            this.label137 = new System.Windows.Forms.Label();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cSupplierCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cSupplierName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cLocalBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cForeignBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cExRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cNewLocalBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cProfit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cLoss = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cUpdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblNoneToShow = new System.Windows.Forms.Label();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.cmdCreditUpdate = new System.Windows.Forms.Button();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLossAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProfitAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCreditCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdit)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkPostProfit
            // 
            this.chkPostProfit.AutoSize = true;
            this.chkPostProfit.Checked = true;
            this.chkPostProfit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPostProfit.Location = new System.Drawing.Point(711, 29);
            this.chkPostProfit.Name = "chkPostProfit";
            this.chkPostProfit.Size = new System.Drawing.Size(76, 17);
            this.chkPostProfit.TabIndex = 5;
            this.chkPostProfit.Text = "Post Profit";
            this.chkPostProfit.UseVisualStyleBackColor = true;
            this.chkPostProfit.CheckedChanged += new System.EventHandler(this.chkPostProfit_CheckedChanged);
            // 
            // chkPostLoss
            // 
            this.chkPostLoss.AutoSize = true;
            this.chkPostLoss.Checked = true;
            this.chkPostLoss.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPostLoss.Location = new System.Drawing.Point(711, 52);
            this.chkPostLoss.Name = "chkPostLoss";
            this.chkPostLoss.Size = new System.Drawing.Size(71, 17);
            this.chkPostLoss.TabIndex = 6;
            this.chkPostLoss.Text = "Post Loss";
            this.chkPostLoss.UseVisualStyleBackColor = true;
            this.chkPostLoss.CheckedChanged += new System.EventHandler(this.chkPostLoss_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.cmdGlobal);
            this.panel1.Controls.Add(this.cmdLast);
            this.panel1.Controls.Add(this.cmdNext);
            this.panel1.Controls.Add(this.cmbBranch);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmdFirst);
            this.panel1.Controls.Add(this.cmdPrevious);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 27);
            this.panel1.TabIndex = 38;
            // 
            // cmdGlobal
            // 
            this.cmdGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdGlobal.Image = global::Utility_Module.Properties.Resources.globe2;
            this.cmdGlobal.Location = new System.Drawing.Point(908, 2);
            this.cmdGlobal.Name = "cmdGlobal";
            this.cmdGlobal.Size = new System.Drawing.Size(24, 23);
            this.cmdGlobal.TabIndex = 31;
            this.cmdGlobal.UseVisualStyleBackColor = true;
            this.cmdGlobal.Click += new System.EventHandler(this.cmdGlobal_Click);
            // 
            // cmdLast
            // 
            this.cmdLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLast.Image = global::Utility_Module.Properties.Resources.last;
            this.cmdLast.Location = new System.Drawing.Point(959, 2);
            this.cmdLast.Name = "cmdLast";
            this.cmdLast.Size = new System.Drawing.Size(24, 23);
            this.cmdLast.TabIndex = 30;
            this.cmdLast.UseVisualStyleBackColor = true;
            this.cmdLast.Click += new System.EventHandler(this.cmdLast_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNext.Image = global::Utility_Module.Properties.Resources.next;
            this.cmdNext.Location = new System.Drawing.Point(935, 2);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(24, 23);
            this.cmdNext.TabIndex = 29;
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmbBranch
            // 
            this.cmbBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBranch.Location = new System.Drawing.Point(64, 4);
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.cmbBranch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cmbBranch.Properties.Appearance.Options.UseFont = true;
            this.cmbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBranch.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbBranch.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbBranch.Properties.NullText = "";
            this.cmbBranch.Properties.NullValuePrompt = "(Global)";
            this.cmbBranch.Size = new System.Drawing.Size(790, 20);
            this.cmbBranch.TabIndex = 28;
            this.cmbBranch.EditValueChanged += new System.EventHandler(this.cmbBranch_EditValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label5.Location = new System.Drawing.Point(9, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Branch";
            // 
            // cmdFirst
            // 
            this.cmdFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFirst.Image = global::Utility_Module.Properties.Resources.first;
            this.cmdFirst.Location = new System.Drawing.Point(857, 2);
            this.cmdFirst.Name = "cmdFirst";
            this.cmdFirst.Size = new System.Drawing.Size(24, 23);
            this.cmdFirst.TabIndex = 6;
            this.cmdFirst.UseVisualStyleBackColor = true;
            this.cmdFirst.Click += new System.EventHandler(this.cmdFirst_Click);
            // 
            // cmdPrevious
            // 
            this.cmdPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdPrevious.Image = global::Utility_Module.Properties.Resources.previous;
            this.cmdPrevious.Location = new System.Drawing.Point(881, 2);
            this.cmdPrevious.Name = "cmdPrevious";
            this.cmdPrevious.Size = new System.Drawing.Size(24, 23);
            this.cmdPrevious.TabIndex = 4;
            this.cmdPrevious.UseVisualStyleBackColor = true;
            this.cmdPrevious.Click += new System.EventHandler(this.cmdPrevious_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.cmbLossAccount);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.cmbProfitAccount);
            this.groupControl1.Controls.Add(this.label9);
            this.groupControl1.Controls.Add(this.chkPostProfit);
            this.groupControl1.Controls.Add(this.chkPostLoss);
            this.groupControl1.Controls.Add(this.cmdLoad);
            this.groupControl1.Controls.Add(this.gridLookUpEdit1);
            this.groupControl1.Controls.Add(this.txtExRate);
            this.groupControl1.Controls.Add(this.cmbCreditCurrency);
            this.groupControl1.Controls.Add(this.lblCurDebtExRate);
            this.groupControl1.Controls.Add(this.label141);
            this.groupControl1.Location = new System.Drawing.Point(3, 27);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(792, 81);
            this.groupControl1.TabIndex = 40;
            this.groupControl1.Text = "Revaluation Details";
            // 
            // cmbLossAccount
            // 
            this.cmbLossAccount.Location = new System.Drawing.Point(440, 48);
            this.cmbLossAccount.Name = "cmbLossAccount";
            this.cmbLossAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLossAccount.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AccountLink", "ID", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Master_Sub_Account", "Account", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 60, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbLossAccount.Properties.DisplayMember = "Master_Sub_Account";
            this.cmbLossAccount.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbLossAccount.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbLossAccount.Properties.NullText = "[Select Loss Account]";
            this.cmbLossAccount.Properties.NullValuePrompt = "[Select Loss Account]";
            this.cmbLossAccount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbLossAccount.Properties.ValueMember = "AccountLink";
            this.cmbLossAccount.Size = new System.Drawing.Size(265, 20);
            this.cmbLossAccount.TabIndex = 71;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(359, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 72;
            this.label4.Text = "Loss Account";
            // 
            // cmbProfitAccount
            // 
            this.cmbProfitAccount.Location = new System.Drawing.Point(440, 29);
            this.cmbProfitAccount.Name = "cmbProfitAccount";
            this.cmbProfitAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProfitAccount.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AccountLink", "ID", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Master_Sub_Account", "Account", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 60, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbProfitAccount.Properties.DisplayMember = "Master_Sub_Account";
            this.cmbProfitAccount.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbProfitAccount.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbProfitAccount.Properties.NullText = "[Select Profit Account]";
            this.cmbProfitAccount.Properties.NullValuePrompt = "[Select Profit Account]";
            this.cmbProfitAccount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbProfitAccount.Properties.ValueMember = "AccountLink";
            this.cmbProfitAccount.Size = new System.Drawing.Size(265, 20);
            this.cmbProfitAccount.TabIndex = 69;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(359, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 13);
            this.label9.TabIndex = 70;
            this.label9.Text = "Profit Account";
            // 
            // cmdLoad
            // 
            this.cmdLoad.Image = global::Utility_Module.Properties.Resources.Actions_view_refresh_icon_16x16;
            this.cmdLoad.Location = new System.Drawing.Point(271, 27);
            this.cmdLoad.Name = "cmdLoad";
            this.cmdLoad.Size = new System.Drawing.Size(72, 24);
            this.cmdLoad.TabIndex = 39;
            this.cmdLoad.Text = "Refresh";
            this.cmdLoad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdLoad.UseVisualStyleBackColor = true;
            this.cmdLoad.Click += new System.EventHandler(this.cmdLoad_Click);
            // 
            // gridLookUpEdit1
            // 
            this.gridLookUpEdit1.Location = new System.Drawing.Point(423, 178);
            this.gridLookUpEdit1.Name = "gridLookUpEdit1";
            this.gridLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gridLookUpEdit1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridLookUpEdit1.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.gridLookUpEdit1.Properties.NullText = "";
            this.gridLookUpEdit1.Properties.NullValuePrompt = "Please select";
            this.gridLookUpEdit1.Properties.PopupView = this.gridLookUpEdit1View;
            this.gridLookUpEdit1.Size = new System.Drawing.Size(196, 20);
            this.gridLookUpEdit1.TabIndex = 38;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Id";
            this.gridColumn1.FieldName = "idBranch";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Code";
            this.gridColumn2.FieldName = "cBranchCode";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Description";
            this.gridColumn3.FieldName = "cBranchDescription";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Detail";
            this.gridColumn4.FieldName = "Detail";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // txtExRate
            // 
            this.txtExRate.Enabled = false;
            this.txtExRate.ForeColor = System.Drawing.Color.Gray;
            this.txtExRate.Location = new System.Drawing.Point(62, 51);
            this.txtExRate.Name = "txtExRate";
            this.txtExRate.Size = new System.Drawing.Size(99, 21);
            this.txtExRate.TabIndex = 37;
            this.txtExRate.Text = "0.00";
            this.txtExRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbCreditCurrency
            // 
            this.cmbCreditCurrency.Location = new System.Drawing.Point(62, 29);
            this.cmbCreditCurrency.Name = "cmbCreditCurrency";
            this.cmbCreditCurrency.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.cmbCreditCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCreditCurrency.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurrencyLink", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cCurrencySymbol", "Symbol"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Details", "Details", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbCreditCurrency.Properties.DisplayMember = "Details";
            this.cmbCreditCurrency.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbCreditCurrency.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbCreditCurrency.Properties.NullText = "";
            this.cmbCreditCurrency.Properties.NullValuePrompt = "Please select";
            this.cmbCreditCurrency.Properties.ValueMember = "CurrencyLink";
            this.cmbCreditCurrency.Size = new System.Drawing.Size(207, 20);
            this.cmbCreditCurrency.TabIndex = 31;
            this.cmbCreditCurrency.EditValueChanged += new System.EventHandler(this.cmbCreditCurrency_EditValueChanged);
            // 
            // lblCurDebtExRate
            // 
            this.lblCurDebtExRate.AutoSize = true;
            this.lblCurDebtExRate.Location = new System.Drawing.Point(8, 55);
            this.lblCurDebtExRate.Name = "lblCurDebtExRate";
            this.lblCurDebtExRate.Size = new System.Drawing.Size(49, 13);
            this.lblCurDebtExRate.TabIndex = 17;
            this.lblCurDebtExRate.Text = "Ex. Rate";
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(8, 33);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(51, 13);
            this.label141.TabIndex = 12;
            this.label141.Text = "Currency";
            // 
            // dtDate
            // 
            this.dtDate.EditValue = null;
            this.dtDate.Location = new System.Drawing.Point(51, 29);
            this.dtDate.Name = "dtDate";
            this.dtDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dtDate.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.dtDate.Size = new System.Drawing.Size(117, 20);
            this.dtDate.TabIndex = 49;
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(15, 33);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(30, 13);
            this.label137.TabIndex = 48;
            this.label137.Text = "Date";
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(3, 111);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkEdit});
            this.gridControl1.Size = new System.Drawing.Size(978, 410);
            this.gridControl1.TabIndex = 42;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.cID,
            this.cSupplierCode,
            this.cSupplierName,
            this.cLocalBalance,
            this.cForeignBalance,
            this.cExRate,
            this.cNewLocalBalance,
            this.cProfit,
            this.cLoss,
            this.cUpdate});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.PaintStyleName = "WindowsXP";
            // 
            // cID
            // 
            this.cID.Caption = "Id";
            this.cID.FieldName = "Id";
            this.cID.Name = "cID";
            // 
            // cSupplierCode
            // 
            this.cSupplierCode.Caption = "Supplier Code";
            this.cSupplierCode.FieldName = "Supplier Code";
            this.cSupplierCode.Name = "cSupplierCode";
            this.cSupplierCode.Visible = true;
            this.cSupplierCode.VisibleIndex = 0;
            // 
            // cSupplierName
            // 
            this.cSupplierName.Caption = "Supplier Name";
            this.cSupplierName.FieldName = "Supplier Name";
            this.cSupplierName.Name = "cSupplierName";
            this.cSupplierName.Visible = true;
            this.cSupplierName.VisibleIndex = 1;
            // 
            // cLocalBalance
            // 
            this.cLocalBalance.AppearanceCell.Options.UseTextOptions = true;
            this.cLocalBalance.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cLocalBalance.AppearanceHeader.Options.UseTextOptions = true;
            this.cLocalBalance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            this.cForeignBalance.AppearanceHeader.Options.UseTextOptions = true;
            this.cForeignBalance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cForeignBalance.Caption = "Foreign Balance";
            this.cForeignBalance.FieldName = "Foreign Balance";
            this.cForeignBalance.Name = "cForeignBalance";
            this.cForeignBalance.Visible = true;
            this.cForeignBalance.VisibleIndex = 3;
            // 
            // cExRate
            // 
            this.cExRate.AppearanceCell.Options.UseTextOptions = true;
            this.cExRate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cExRate.AppearanceHeader.Options.UseTextOptions = true;
            this.cExRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cExRate.Caption = "ExRate";
            this.cExRate.FieldName = "ExRate";
            this.cExRate.Name = "cExRate";
            this.cExRate.Visible = true;
            this.cExRate.VisibleIndex = 4;
            // 
            // cNewLocalBalance
            // 
            this.cNewLocalBalance.AppearanceCell.Options.UseTextOptions = true;
            this.cNewLocalBalance.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cNewLocalBalance.AppearanceHeader.Options.UseTextOptions = true;
            this.cNewLocalBalance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cNewLocalBalance.Caption = "New Local Balance";
            this.cNewLocalBalance.FieldName = "New Local Balance";
            this.cNewLocalBalance.Name = "cNewLocalBalance";
            this.cNewLocalBalance.Visible = true;
            this.cNewLocalBalance.VisibleIndex = 5;
            // 
            // cProfit
            // 
            this.cProfit.AppearanceCell.Options.UseTextOptions = true;
            this.cProfit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cProfit.AppearanceHeader.Options.UseTextOptions = true;
            this.cProfit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cProfit.Caption = "Profit";
            this.cProfit.FieldName = "Profit";
            this.cProfit.Name = "cProfit";
            this.cProfit.Visible = true;
            this.cProfit.VisibleIndex = 6;
            // 
            // cLoss
            // 
            this.cLoss.AppearanceCell.Options.UseTextOptions = true;
            this.cLoss.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cLoss.AppearanceHeader.Options.UseTextOptions = true;
            this.cLoss.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cLoss.Caption = "Loss";
            this.cLoss.FieldName = "Loss";
            this.cLoss.Name = "cLoss";
            this.cLoss.Visible = true;
            this.cLoss.VisibleIndex = 7;
            // 
            // cUpdate
            // 
            this.cUpdate.AppearanceHeader.Options.UseTextOptions = true;
            this.cUpdate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cUpdate.Caption = "Update";
            this.cUpdate.ColumnEdit = this.chkEdit;
            this.cUpdate.FieldName = "Update";
            this.cUpdate.Name = "cUpdate";
            this.cUpdate.Visible = true;
            this.cUpdate.VisibleIndex = 8;
            // 
            // chkEdit
            // 
            this.chkEdit.AutoHeight = false;
            this.chkEdit.Caption = "Check";
            this.chkEdit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkEdit.LookAndFeel.UseWindowsXPTheme = true;
            this.chkEdit.Name = "chkEdit";
            this.chkEdit.ValueChecked = "1";
            this.chkEdit.ValueUnchecked = "0";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5});
            this.statusStrip1.Location = new System.Drawing.Point(0, 556);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.statusStrip1.Size = new System.Drawing.Size(984, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 46;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel1.Image = global::Utility_Module.Properties.Resources.calander;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(51, 20);
            this.toolStripStatusLabel1.Text = "Date";
            this.toolStripStatusLabel1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel2.Image = global::Utility_Module.Properties.Resources.agent;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(58, 20);
            this.toolStripStatusLabel2.Text = "Agent";
            this.toolStripStatusLabel2.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(98, 20);
            this.toolStripStatusLabel3.Text = "Company Name";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel4.Image = global::Utility_Module.Properties.Resources.dbcommon;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(90, 20);
            this.toolStripStatusLabel4.Text = "Common DB";
            this.toolStripStatusLabel4.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel5.Image = global::Utility_Module.Properties.Resources.db1;
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(76, 20);
            this.toolStripStatusLabel5.Text = "Server\\DB";
            // 
            // lblNoneToShow
            // 
            this.lblNoneToShow.AutoSize = true;
            this.lblNoneToShow.BackColor = System.Drawing.Color.White;
            this.lblNoneToShow.ForeColor = System.Drawing.Color.DimGray;
            this.lblNoneToShow.Location = new System.Drawing.Point(392, 366);
            this.lblNoneToShow.Name = "lblNoneToShow";
            this.lblNoneToShow.Size = new System.Drawing.Size(201, 13);
            this.lblNoneToShow.TabIndex = 47;
            this.lblNoneToShow.Text = "There are no records to show in this view";
            this.lblNoneToShow.Visible = false;
            // 
            // checkEdit1
            // 
            this.checkEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEdit1.Location = new System.Drawing.Point(827, 526);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.checkEdit1.Properties.Caption = "Select All";
            this.checkEdit1.Size = new System.Drawing.Size(78, 24);
            this.checkEdit1.TabIndex = 49;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // cmdCreditUpdate
            // 
            this.cmdCreditUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCreditUpdate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCreditUpdate.Location = new System.Drawing.Point(911, 525);
            this.cmdCreditUpdate.Name = "cmdCreditUpdate";
            this.cmdCreditUpdate.Size = new System.Drawing.Size(68, 25);
            this.cmdCreditUpdate.TabIndex = 48;
            this.cmdCreditUpdate.Text = "&Revalue";
            this.cmdCreditUpdate.UseVisualStyleBackColor = true;
            this.cmdCreditUpdate.Click += new System.EventHandler(this.cmdCreditUpdate_Click);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.dtDate);
            this.groupControl3.Controls.Add(this.label137);
            this.groupControl3.Location = new System.Drawing.Point(798, 27);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(182, 81);
            this.groupControl3.TabIndex = 50;
            this.groupControl3.Text = "Revaluation Date";
            // 
            // frmFCCreditorsReval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 581);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.cmdCreditUpdate);
            this.Controls.Add(this.lblNoneToShow);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFCCreditorsReval";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contoso Software - Utility Module For Evolution - Foreign Currency Revaluation for Creditors (Suppliers)";
            this.Load += new System.EventHandler(this.frmFCCreditorsReval_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLossAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProfitAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCreditCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdit)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkPostProfit;
        private System.Windows.Forms.CheckBox chkPostLoss;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdGlobal;
        private System.Windows.Forms.Button cmdLast;
        private System.Windows.Forms.Button cmdNext;
        private DevExpress.XtraEditors.LookUpEdit cmbBranch;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button cmdFirst;
        private System.Windows.Forms.Button cmdPrevious;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Button cmdLoad;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private System.Windows.Forms.TextBox txtExRate;
        private DevExpress.XtraEditors.LookUpEdit cmbCreditCurrency;
        private System.Windows.Forms.Label lblCurDebtExRate;
        private System.Windows.Forms.Label label141;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn cID;
        private DevExpress.XtraGrid.Columns.GridColumn cSupplierCode;
        private DevExpress.XtraGrid.Columns.GridColumn cLocalBalance;
        private DevExpress.XtraGrid.Columns.GridColumn cForeignBalance;
        private DevExpress.XtraGrid.Columns.GridColumn cExRate;
        private DevExpress.XtraGrid.Columns.GridColumn cNewLocalBalance;
        private DevExpress.XtraGrid.Columns.GridColumn cProfit;
        private DevExpress.XtraGrid.Columns.GridColumn cLoss;
        private DevExpress.XtraGrid.Columns.GridColumn cSupplierName;
        private DevExpress.XtraGrid.Columns.GridColumn cUpdate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkEdit;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.Label lblNoneToShow;
        private DevExpress.XtraEditors.DateEdit dtDate;
        private System.Windows.Forms.Label label137;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private System.Windows.Forms.Button cmdCreditUpdate;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.LookUpEdit cmbLossAccount;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.LookUpEdit cmbProfitAccount;
        private System.Windows.Forms.Label label9;
    }
}
