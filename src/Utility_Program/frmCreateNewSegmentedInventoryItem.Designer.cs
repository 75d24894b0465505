namespace Utility_Program
{
    partial class frmCreateNewSegmentedInventoryItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateNewSegmentedInventoryItem));
            this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
            this.txtNewSegmentedCode = new System.Windows.Forms.TextBox();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.grpSegmentType7 = new DevExpress.XtraEditors.GroupControl();
            this.cmbSegmentType7Value = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbSegmentType7Group = new DevExpress.XtraEditors.LookUpEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.grpSegmentType6 = new DevExpress.XtraEditors.GroupControl();
            this.cmbSegmentType6Value = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbSegmentType6Group = new DevExpress.XtraEditors.LookUpEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.grpSegmentType5 = new DevExpress.XtraEditors.GroupControl();
            this.cmbSegmentType5Value = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbSegmentType5Group = new DevExpress.XtraEditors.LookUpEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.grpSegmentType4 = new DevExpress.XtraEditors.GroupControl();
            this.cmbSegmentType4Value = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbSegmentType4Group = new DevExpress.XtraEditors.LookUpEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.grpSegmentType3 = new DevExpress.XtraEditors.GroupControl();
            this.cmbSegmentType3Value = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbSegmentType3Group = new DevExpress.XtraEditors.LookUpEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.grpSegmentType2 = new DevExpress.XtraEditors.GroupControl();
            this.cmbSegmentType2Value = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbSegmentType2Group = new DevExpress.XtraEditors.LookUpEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grpSegmentType1 = new DevExpress.XtraEditors.GroupControl();
            this.cmbSegmentType1Value = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbSegmentType1Group = new DevExpress.XtraEditors.LookUpEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdReset = new System.Windows.Forms.Button();
            this.cmdCreate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
            this.groupControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSegmentType7)).BeginInit();
            this.grpSegmentType7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType7Value.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType7Group.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSegmentType6)).BeginInit();
            this.grpSegmentType6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType6Value.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType6Group.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSegmentType5)).BeginInit();
            this.grpSegmentType5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType5Value.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType5Group.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSegmentType4)).BeginInit();
            this.grpSegmentType4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType4Value.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType4Group.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSegmentType3)).BeginInit();
            this.grpSegmentType3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType3Value.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType3Group.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSegmentType2)).BeginInit();
            this.grpSegmentType2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType2Value.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType2Group.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSegmentType1)).BeginInit();
            this.grpSegmentType1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType1Value.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType1Group.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl8
            // 
            this.groupControl8.Controls.Add(this.txtNewSegmentedCode);
            this.groupControl8.Controls.Add(this.txtItemCode);
            this.groupControl8.Controls.Add(this.label15);
            this.groupControl8.Controls.Add(this.label16);
            this.groupControl8.Location = new System.Drawing.Point(10, 12);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(895, 70);
            this.groupControl8.TabIndex = 16;
            this.groupControl8.Text = "New Item Details";
            // 
            // txtNewSegmentedCode
            // 
            this.txtNewSegmentedCode.Location = new System.Drawing.Point(491, 37);
            this.txtNewSegmentedCode.Name = "txtNewSegmentedCode";
            this.txtNewSegmentedCode.ReadOnly = true;
            this.txtNewSegmentedCode.Size = new System.Drawing.Size(335, 21);
            this.txtNewSegmentedCode.TabIndex = 7;
            // 
            // txtItemCode
            // 
            this.txtItemCode.Location = new System.Drawing.Point(69, 37);
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(335, 21);
            this.txtItemCode.TabIndex = 6;
            this.txtItemCode.TextChanged += new System.EventHandler(this.txtItemCode_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(451, 40);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(0, 13);
            this.label15.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(18, 40);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Code";
            // 
            // grpSegmentType7
            // 
            this.grpSegmentType7.Controls.Add(this.cmbSegmentType7Value);
            this.grpSegmentType7.Controls.Add(this.cmbSegmentType7Group);
            this.grpSegmentType7.Controls.Add(this.label14);
            this.grpSegmentType7.Controls.Add(this.label7);
            this.grpSegmentType7.Location = new System.Drawing.Point(10, 544);
            this.grpSegmentType7.Name = "grpSegmentType7";
            this.grpSegmentType7.Size = new System.Drawing.Size(895, 70);
            this.grpSegmentType7.TabIndex = 15;
            this.grpSegmentType7.Text = "Segment Type 7";
            // 
            // cmbSegmentType7Value
            // 
            this.cmbSegmentType7Value.Location = new System.Drawing.Point(491, 37);
            this.cmbSegmentType7Value.Name = "cmbSegmentType7Value";
            this.cmbSegmentType7Value.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegmentType7Value.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idInvSegValue", "Id", 25, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cValue", "Value", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cDescription", "Description", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbSegmentType7Value.Properties.DisplayMember = "cValue";
            this.cmbSegmentType7Value.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbSegmentType7Value.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbSegmentType7Value.Properties.NullText = "";
            this.cmbSegmentType7Value.Properties.NullValuePrompt = "-- Please Select --";
            this.cmbSegmentType7Value.Properties.ValueMember = "idInvSegValue";
            this.cmbSegmentType7Value.Size = new System.Drawing.Size(335, 20);
            this.cmbSegmentType7Value.TabIndex = 11;
            // 
            // cmbSegmentType7Group
            // 
            this.cmbSegmentType7Group.Location = new System.Drawing.Point(69, 37);
            this.cmbSegmentType7Group.Name = "cmbSegmentType7Group";
            this.cmbSegmentType7Group.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegmentType7Group.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idInvSegGroup", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cDescription", "Description", 300, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbSegmentType7Group.Properties.DisplayMember = "cDescription";
            this.cmbSegmentType7Group.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbSegmentType7Group.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbSegmentType7Group.Properties.NullText = "";
            this.cmbSegmentType7Group.Properties.NullValuePrompt = "-- Please Select --";
            this.cmbSegmentType7Group.Properties.ValueMember = "idInvSegGroup";
            this.cmbSegmentType7Group.Size = new System.Drawing.Size(335, 20);
            this.cmbSegmentType7Group.TabIndex = 8;
            this.cmbSegmentType7Group.EditValueChanged += new System.EventHandler(this.cmbSegmentType7Group_EditValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(451, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(33, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "Value";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Group";
            // 
            // grpSegmentType6
            // 
            this.grpSegmentType6.Controls.Add(this.cmbSegmentType6Value);
            this.grpSegmentType6.Controls.Add(this.cmbSegmentType6Group);
            this.grpSegmentType6.Controls.Add(this.label13);
            this.grpSegmentType6.Controls.Add(this.label6);
            this.grpSegmentType6.Location = new System.Drawing.Point(10, 468);
            this.grpSegmentType6.Name = "grpSegmentType6";
            this.grpSegmentType6.Size = new System.Drawing.Size(895, 70);
            this.grpSegmentType6.TabIndex = 14;
            this.grpSegmentType6.Text = "Segment Type 6";
            // 
            // cmbSegmentType6Value
            // 
            this.cmbSegmentType6Value.Location = new System.Drawing.Point(491, 37);
            this.cmbSegmentType6Value.Name = "cmbSegmentType6Value";
            this.cmbSegmentType6Value.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegmentType6Value.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idInvSegValue", "Id", 25, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cValue", "Value", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cDescription", "Description", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbSegmentType6Value.Properties.DisplayMember = "cValue";
            this.cmbSegmentType6Value.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbSegmentType6Value.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbSegmentType6Value.Properties.NullText = "";
            this.cmbSegmentType6Value.Properties.NullValuePrompt = "-- Please Select --";
            this.cmbSegmentType6Value.Properties.ValueMember = "idInvSegValue";
            this.cmbSegmentType6Value.Size = new System.Drawing.Size(335, 20);
            this.cmbSegmentType6Value.TabIndex = 10;
            // 
            // cmbSegmentType6Group
            // 
            this.cmbSegmentType6Group.Location = new System.Drawing.Point(69, 37);
            this.cmbSegmentType6Group.Name = "cmbSegmentType6Group";
            this.cmbSegmentType6Group.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegmentType6Group.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idInvSegGroup", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cDescription", "Description", 300, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbSegmentType6Group.Properties.DisplayMember = "cDescription";
            this.cmbSegmentType6Group.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbSegmentType6Group.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbSegmentType6Group.Properties.NullText = "";
            this.cmbSegmentType6Group.Properties.NullValuePrompt = "-- Please Select --";
            this.cmbSegmentType6Group.Properties.ValueMember = "idInvSegGroup";
            this.cmbSegmentType6Group.Size = new System.Drawing.Size(335, 20);
            this.cmbSegmentType6Group.TabIndex = 7;
            this.cmbSegmentType6Group.EditValueChanged += new System.EventHandler(this.cmbSegmentType6Group_EditValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(451, 40);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(33, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Value";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Group";
            // 
            // grpSegmentType5
            // 
            this.grpSegmentType5.Controls.Add(this.cmbSegmentType5Value);
            this.grpSegmentType5.Controls.Add(this.cmbSegmentType5Group);
            this.grpSegmentType5.Controls.Add(this.label12);
            this.grpSegmentType5.Controls.Add(this.label5);
            this.grpSegmentType5.Location = new System.Drawing.Point(10, 392);
            this.grpSegmentType5.Name = "grpSegmentType5";
            this.grpSegmentType5.Size = new System.Drawing.Size(895, 70);
            this.grpSegmentType5.TabIndex = 13;
            this.grpSegmentType5.Text = "Segment Type 5";
            // 
            // cmbSegmentType5Value
            // 
            this.cmbSegmentType5Value.Location = new System.Drawing.Point(491, 37);
            this.cmbSegmentType5Value.Name = "cmbSegmentType5Value";
            this.cmbSegmentType5Value.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegmentType5Value.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idInvSegValue", "Id", 25, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cValue", "Value", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cDescription", "Description", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbSegmentType5Value.Properties.DisplayMember = "cValue";
            this.cmbSegmentType5Value.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbSegmentType5Value.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbSegmentType5Value.Properties.NullText = "";
            this.cmbSegmentType5Value.Properties.NullValuePrompt = "-- Please Select --";
            this.cmbSegmentType5Value.Properties.ValueMember = "idInvSegValue";
            this.cmbSegmentType5Value.Size = new System.Drawing.Size(335, 20);
            this.cmbSegmentType5Value.TabIndex = 9;
            // 
            // cmbSegmentType5Group
            // 
            this.cmbSegmentType5Group.Location = new System.Drawing.Point(69, 37);
            this.cmbSegmentType5Group.Name = "cmbSegmentType5Group";
            this.cmbSegmentType5Group.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegmentType5Group.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idInvSegGroup", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cDescription", "Description", 300, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbSegmentType5Group.Properties.DisplayMember = "cDescription";
            this.cmbSegmentType5Group.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbSegmentType5Group.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbSegmentType5Group.Properties.NullText = "";
            this.cmbSegmentType5Group.Properties.NullValuePrompt = "-- Please Select --";
            this.cmbSegmentType5Group.Properties.ValueMember = "idInvSegGroup";
            this.cmbSegmentType5Group.Size = new System.Drawing.Size(335, 20);
            this.cmbSegmentType5Group.TabIndex = 6;
            this.cmbSegmentType5Group.EditValueChanged += new System.EventHandler(this.cmbSegmentType5Group_EditValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(451, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(33, 13);
            this.label12.TabIndex = 5;
            this.label12.Text = "Value";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Group";
            // 
            // grpSegmentType4
            // 
            this.grpSegmentType4.Controls.Add(this.cmbSegmentType4Value);
            this.grpSegmentType4.Controls.Add(this.cmbSegmentType4Group);
            this.grpSegmentType4.Controls.Add(this.label11);
            this.grpSegmentType4.Controls.Add(this.label4);
            this.grpSegmentType4.Location = new System.Drawing.Point(10, 316);
            this.grpSegmentType4.Name = "grpSegmentType4";
            this.grpSegmentType4.Size = new System.Drawing.Size(895, 70);
            this.grpSegmentType4.TabIndex = 12;
            this.grpSegmentType4.Text = "Segment Type 4";
            // 
            // cmbSegmentType4Value
            // 
            this.cmbSegmentType4Value.Location = new System.Drawing.Point(491, 37);
            this.cmbSegmentType4Value.Name = "cmbSegmentType4Value";
            this.cmbSegmentType4Value.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegmentType4Value.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idInvSegValue", "Id", 25, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cValue", "Value", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cDescription", "Description", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbSegmentType4Value.Properties.DisplayMember = "cValue";
            this.cmbSegmentType4Value.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbSegmentType4Value.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbSegmentType4Value.Properties.NullText = "";
            this.cmbSegmentType4Value.Properties.NullValuePrompt = "-- Please Select --";
            this.cmbSegmentType4Value.Properties.ValueMember = "idInvSegValue";
            this.cmbSegmentType4Value.Size = new System.Drawing.Size(335, 20);
            this.cmbSegmentType4Value.TabIndex = 8;
            // 
            // cmbSegmentType4Group
            // 
            this.cmbSegmentType4Group.Location = new System.Drawing.Point(69, 37);
            this.cmbSegmentType4Group.Name = "cmbSegmentType4Group";
            this.cmbSegmentType4Group.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegmentType4Group.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idInvSegGroup", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cDescription", "Description", 300, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbSegmentType4Group.Properties.DisplayMember = "cDescription";
            this.cmbSegmentType4Group.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbSegmentType4Group.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbSegmentType4Group.Properties.NullText = "";
            this.cmbSegmentType4Group.Properties.NullValuePrompt = "-- Please Select --";
            this.cmbSegmentType4Group.Properties.ValueMember = "idInvSegGroup";
            this.cmbSegmentType4Group.Size = new System.Drawing.Size(335, 20);
            this.cmbSegmentType4Group.TabIndex = 5;
            this.cmbSegmentType4Group.EditValueChanged += new System.EventHandler(this.cmbSegmentType4Group_EditValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(451, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Value";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Group";
            // 
            // grpSegmentType3
            // 
            this.grpSegmentType3.Controls.Add(this.cmbSegmentType3Value);
            this.grpSegmentType3.Controls.Add(this.cmbSegmentType3Group);
            this.grpSegmentType3.Controls.Add(this.label10);
            this.grpSegmentType3.Controls.Add(this.label3);
            this.grpSegmentType3.Location = new System.Drawing.Point(10, 240);
            this.grpSegmentType3.Name = "grpSegmentType3";
            this.grpSegmentType3.Size = new System.Drawing.Size(895, 70);
            this.grpSegmentType3.TabIndex = 11;
            this.grpSegmentType3.Text = "Segment Type 3";
            // 
            // cmbSegmentType3Value
            // 
            this.cmbSegmentType3Value.Location = new System.Drawing.Point(491, 37);
            this.cmbSegmentType3Value.Name = "cmbSegmentType3Value";
            this.cmbSegmentType3Value.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegmentType3Value.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idInvSegValue", "Id", 25, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cValue", "Value", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cDescription", "Description", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbSegmentType3Value.Properties.DisplayMember = "cValue";
            this.cmbSegmentType3Value.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbSegmentType3Value.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbSegmentType3Value.Properties.NullText = "";
            this.cmbSegmentType3Value.Properties.NullValuePrompt = "-- Please Select --";
            this.cmbSegmentType3Value.Properties.ValueMember = "idInvSegValue";
            this.cmbSegmentType3Value.Size = new System.Drawing.Size(335, 20);
            this.cmbSegmentType3Value.TabIndex = 7;
            // 
            // cmbSegmentType3Group
            // 
            this.cmbSegmentType3Group.Location = new System.Drawing.Point(69, 37);
            this.cmbSegmentType3Group.Name = "cmbSegmentType3Group";
            this.cmbSegmentType3Group.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegmentType3Group.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idInvSegGroup", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cDescription", "Description", 300, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbSegmentType3Group.Properties.DisplayMember = "cDescription";
            this.cmbSegmentType3Group.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbSegmentType3Group.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbSegmentType3Group.Properties.NullText = "";
            this.cmbSegmentType3Group.Properties.NullValuePrompt = "-- Please Select --";
            this.cmbSegmentType3Group.Properties.ValueMember = "idInvSegGroup";
            this.cmbSegmentType3Group.Size = new System.Drawing.Size(335, 20);
            this.cmbSegmentType3Group.TabIndex = 4;
            this.cmbSegmentType3Group.EditValueChanged += new System.EventHandler(this.cmbSegmentType3Group_EditValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(451, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(33, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "Value";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Group";
            // 
            // grpSegmentType2
            // 
            this.grpSegmentType2.Controls.Add(this.cmbSegmentType2Value);
            this.grpSegmentType2.Controls.Add(this.cmbSegmentType2Group);
            this.grpSegmentType2.Controls.Add(this.label9);
            this.grpSegmentType2.Controls.Add(this.label2);
            this.grpSegmentType2.Location = new System.Drawing.Point(10, 164);
            this.grpSegmentType2.Name = "grpSegmentType2";
            this.grpSegmentType2.Size = new System.Drawing.Size(895, 70);
            this.grpSegmentType2.TabIndex = 10;
            this.grpSegmentType2.Text = "Segment Type 2";
            // 
            // cmbSegmentType2Value
            // 
            this.cmbSegmentType2Value.Location = new System.Drawing.Point(491, 37);
            this.cmbSegmentType2Value.Name = "cmbSegmentType2Value";
            this.cmbSegmentType2Value.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegmentType2Value.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idInvSegValue", "Id", 25, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cValue", "Value", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cDescription", "Description", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbSegmentType2Value.Properties.DisplayMember = "cValue";
            this.cmbSegmentType2Value.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbSegmentType2Value.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbSegmentType2Value.Properties.NullText = "";
            this.cmbSegmentType2Value.Properties.NullValuePrompt = "-- Please Select --";
            this.cmbSegmentType2Value.Properties.ValueMember = "idInvSegValue";
            this.cmbSegmentType2Value.Size = new System.Drawing.Size(335, 20);
            this.cmbSegmentType2Value.TabIndex = 6;
            // 
            // cmbSegmentType2Group
            // 
            this.cmbSegmentType2Group.Location = new System.Drawing.Point(69, 37);
            this.cmbSegmentType2Group.Name = "cmbSegmentType2Group";
            this.cmbSegmentType2Group.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegmentType2Group.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idInvSegGroup", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cDescription", "Description", 300, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbSegmentType2Group.Properties.DisplayMember = "cDescription";
            this.cmbSegmentType2Group.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbSegmentType2Group.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbSegmentType2Group.Properties.NullText = "";
            this.cmbSegmentType2Group.Properties.NullValuePrompt = "-- Please Select --";
            this.cmbSegmentType2Group.Properties.ValueMember = "idInvSegGroup";
            this.cmbSegmentType2Group.Size = new System.Drawing.Size(335, 20);
            this.cmbSegmentType2Group.TabIndex = 3;
            this.cmbSegmentType2Group.EditValueChanged += new System.EventHandler(this.cmbSegmentType2Group_EditValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(451, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(33, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Value";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Group";
            // 
            // grpSegmentType1
            // 
            this.grpSegmentType1.Controls.Add(this.cmbSegmentType1Value);
            this.grpSegmentType1.Controls.Add(this.cmbSegmentType1Group);
            this.grpSegmentType1.Controls.Add(this.label8);
            this.grpSegmentType1.Controls.Add(this.label1);
            this.grpSegmentType1.Location = new System.Drawing.Point(10, 88);
            this.grpSegmentType1.Name = "grpSegmentType1";
            this.grpSegmentType1.Size = new System.Drawing.Size(895, 70);
            this.grpSegmentType1.TabIndex = 9;
            this.grpSegmentType1.Text = "Segment Type 1";
            // 
            // cmbSegmentType1Value
            // 
            this.cmbSegmentType1Value.Location = new System.Drawing.Point(491, 37);
            this.cmbSegmentType1Value.Name = "cmbSegmentType1Value";
            this.cmbSegmentType1Value.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegmentType1Value.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idInvSegValue", "Id", 25, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cValue", "Value", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cDescription", "Description", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbSegmentType1Value.Properties.DisplayMember = "cValue";
            this.cmbSegmentType1Value.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbSegmentType1Value.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbSegmentType1Value.Properties.NullText = "";
            this.cmbSegmentType1Value.Properties.NullValuePrompt = "-- Please Select --";
            this.cmbSegmentType1Value.Properties.ValueMember = "idInvSegValue";
            this.cmbSegmentType1Value.Size = new System.Drawing.Size(335, 20);
            this.cmbSegmentType1Value.TabIndex = 5;
            // 
            // cmbSegmentType1Group
            // 
            this.cmbSegmentType1Group.Location = new System.Drawing.Point(69, 37);
            this.cmbSegmentType1Group.Name = "cmbSegmentType1Group";
            this.cmbSegmentType1Group.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegmentType1Group.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idInvSegGroup", "Id"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cDescription", "Description", 300, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbSegmentType1Group.Properties.DisplayMember = "cDescription";
            this.cmbSegmentType1Group.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbSegmentType1Group.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbSegmentType1Group.Properties.NullText = "";
            this.cmbSegmentType1Group.Properties.NullValuePrompt = "-- Please Select --";
            this.cmbSegmentType1Group.Properties.ValueMember = "idInvSegGroup";
            this.cmbSegmentType1Group.Size = new System.Drawing.Size(335, 20);
            this.cmbSegmentType1Group.TabIndex = 2;
            this.cmbSegmentType1Group.EditValueChanged += new System.EventHandler(this.cmbSegmentType1Group_EditValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(451, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Value";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Group";
            // 
            // cmdReset
            // 
            this.cmdReset.Location = new System.Drawing.Point(749, 624);
            this.cmdReset.Name = "cmdReset";
            this.cmdReset.Size = new System.Drawing.Size(75, 25);
            this.cmdReset.TabIndex = 18;
            this.cmdReset.Text = "Clear";
            this.cmdReset.UseVisualStyleBackColor = true;
            this.cmdReset.Click += new System.EventHandler(this.cmdReset_Click);
            // 
            // cmdCreate
            // 
            this.cmdCreate.Enabled = false;
            this.cmdCreate.Location = new System.Drawing.Point(830, 624);
            this.cmdCreate.Name = "cmdCreate";
            this.cmdCreate.Size = new System.Drawing.Size(75, 25);
            this.cmdCreate.TabIndex = 17;
            this.cmdCreate.Text = "Create Item";
            this.cmdCreate.UseVisualStyleBackColor = true;
            this.cmdCreate.Click += new System.EventHandler(this.cmdCreate_Click);
            // 
            // frmCreateNewSegmentedInventoryItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 658);
            this.Controls.Add(this.cmdReset);
            this.Controls.Add(this.cmdCreate);
            this.Controls.Add(this.groupControl8);
            this.Controls.Add(this.grpSegmentType7);
            this.Controls.Add(this.grpSegmentType6);
            this.Controls.Add(this.grpSegmentType5);
            this.Controls.Add(this.grpSegmentType4);
            this.Controls.Add(this.grpSegmentType3);
            this.Controls.Add(this.grpSegmentType2);
            this.Controls.Add(this.grpSegmentType1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCreateNewSegmentedInventoryItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create New Segmented Inventory Item";
            this.Load += new System.EventHandler(this.frmCreateNewSegmentedInventoryItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
            this.groupControl8.ResumeLayout(false);
            this.groupControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSegmentType7)).EndInit();
            this.grpSegmentType7.ResumeLayout(false);
            this.grpSegmentType7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType7Value.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType7Group.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSegmentType6)).EndInit();
            this.grpSegmentType6.ResumeLayout(false);
            this.grpSegmentType6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType6Value.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType6Group.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSegmentType5)).EndInit();
            this.grpSegmentType5.ResumeLayout(false);
            this.grpSegmentType5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType5Value.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType5Group.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSegmentType4)).EndInit();
            this.grpSegmentType4.ResumeLayout(false);
            this.grpSegmentType4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType4Value.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType4Group.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSegmentType3)).EndInit();
            this.grpSegmentType3.ResumeLayout(false);
            this.grpSegmentType3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType3Value.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType3Group.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSegmentType2)).EndInit();
            this.grpSegmentType2.ResumeLayout(false);
            this.grpSegmentType2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType2Value.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType2Group.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSegmentType1)).EndInit();
            this.grpSegmentType1.ResumeLayout(false);
            this.grpSegmentType1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType1Value.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegmentType1Group.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl8;
        private System.Windows.Forms.TextBox txtNewSegmentedCode;
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private DevExpress.XtraEditors.GroupControl grpSegmentType7;
        private DevExpress.XtraEditors.LookUpEdit cmbSegmentType7Value;
        private DevExpress.XtraEditors.LookUpEdit cmbSegmentType7Group;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.GroupControl grpSegmentType6;
        private DevExpress.XtraEditors.LookUpEdit cmbSegmentType6Value;
        private DevExpress.XtraEditors.LookUpEdit cmbSegmentType6Group;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.GroupControl grpSegmentType5;
        private DevExpress.XtraEditors.LookUpEdit cmbSegmentType5Value;
        private DevExpress.XtraEditors.LookUpEdit cmbSegmentType5Group;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.GroupControl grpSegmentType4;
        private DevExpress.XtraEditors.LookUpEdit cmbSegmentType4Value;
        private DevExpress.XtraEditors.LookUpEdit cmbSegmentType4Group;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.GroupControl grpSegmentType3;
        private DevExpress.XtraEditors.LookUpEdit cmbSegmentType3Value;
        private DevExpress.XtraEditors.LookUpEdit cmbSegmentType3Group;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.GroupControl grpSegmentType2;
        private DevExpress.XtraEditors.LookUpEdit cmbSegmentType2Value;
        private DevExpress.XtraEditors.LookUpEdit cmbSegmentType2Group;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.GroupControl grpSegmentType1;
        private DevExpress.XtraEditors.LookUpEdit cmbSegmentType1Value;
        private DevExpress.XtraEditors.LookUpEdit cmbSegmentType1Group;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdReset;
        private System.Windows.Forms.Button cmdCreate;
    }
}
