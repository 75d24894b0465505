using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ThymeTech;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace Utility_Program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds the controls and menus; layout stays suspended until all are configured.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            tabPage1 = new System.Windows.Forms.TabPage();
            button2 = new System.Windows.Forms.Button();
            tabPage2 = new System.Windows.Forms.TabPage();
            barManager2 = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            barregister = new DevExpress.XtraBars.BarStaticItem();
            barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            barSubItem12 = new DevExpress.XtraBars.BarSubItem();
            MIDocInvRepCode = new DevExpress.XtraBars.BarStaticItem();
            MIDocInvExtOrderNo = new DevExpress.XtraBars.BarStaticItem();
            MIDocInvNotesOnInv = new DevExpress.XtraBars.BarStaticItem();
            MIDocinvResetPrintStatus = new DevExpress.XtraBars.BarStaticItem();
            barSubItem13 = new DevExpress.XtraBars.BarSubItem();
            MIDocOrderRepcode = new DevExpress.XtraBars.BarStaticItem();
            MIDocOrderExtOrderNo = new DevExpress.XtraBars.BarStaticItem();
            barSubItem14 = new DevExpress.XtraBars.BarSubItem();
            MIDocJobRepcode = new DevExpress.XtraBars.BarStaticItem();
            MIDocJobExtOrderNo = new DevExpress.XtraBars.BarStaticItem();
            MIDocProjectCode = new DevExpress.XtraBars.BarStaticItem();
            barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            MIGLProjectCode = new DevExpress.XtraBars.BarStaticItem();
            MIGLAccountType = new DevExpress.XtraBars.BarStaticItem();
            MIGLAccountNumber = new DevExpress.XtraBars.BarStaticItem();
            barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            barSubItem15 = new DevExpress.XtraBars.BarSubItem();
            barStaticItem7 = new DevExpress.XtraBars.BarStaticItem();
            barStaticItem8 = new DevExpress.XtraBars.BarStaticItem();
            barStaticItem6 = new DevExpress.XtraBars.BarStaticItem();
            barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            barSubItem7 = new DevExpress.XtraBars.BarSubItem();
            barSubItem8 = new DevExpress.XtraBars.BarSubItem();
            barSubItem9 = new DevExpress.XtraBars.BarSubItem();
            barSubItem10 = new DevExpress.XtraBars.BarSubItem();
            barSubItem11 = new DevExpress.XtraBars.BarSubItem();
            comboBox1 = new System.Windows.Forms.ComboBox();
            textBox1 = new System.Windows.Forms.TextBox();
            button1 = new System.Windows.Forms.Button();
            comboBox2 = new System.Windows.Forms.ComboBox();
            label63 = new System.Windows.Forms.TextBox();
            label64 = new System.Windows.Forms.TextBox();
            label65 = new System.Windows.Forms.TextBox();
            tabSalesOrders = new System.Windows.Forms.TabPage();
            groupBox29 = new System.Windows.Forms.GroupBox();
            cmbAccount = new System.Windows.Forms.ComboBox();
            cmdSaveNewPrjCode = new System.Windows.Forms.Button();
            cmbNewPrjCode = new System.Windows.Forms.ComboBox();
            label91 = new System.Windows.Forms.TextBox();
            cmbReference = new System.Windows.Forms.ComboBox();
            txtCurrentPrjCode = new System.Windows.Forms.TextBox();
            label89 = new System.Windows.Forms.TextBox();
            cmbIndex = new System.Windows.Forms.ComboBox();
            label88 = new System.Windows.Forms.TextBox();
            label87 = new System.Windows.Forms.TextBox();
            label86 = new System.Windows.Forms.TextBox();
            groupBox18 = new System.Windows.Forms.GroupBox();
            textBox2 = new System.Windows.Forms.TextBox();
            label85 = new System.Windows.Forms.TextBox();
            textBox3 = new System.Windows.Forms.TextBox();
            comboBox3 = new System.Windows.Forms.ComboBox();
            comboBox4 = new System.Windows.Forms.ComboBox();
            comboBox5 = new System.Windows.Forms.ComboBox();
            comboBox6 = new System.Windows.Forms.ComboBox();
            label84 = new System.Windows.Forms.TextBox();
            label90 = new System.Windows.Forms.TextBox();
            label92 = new System.Windows.Forms.TextBox();
            label93 = new System.Windows.Forms.TextBox();
            cmdGLRefresh = new System.Windows.Forms.Button();
            button18 = new System.Windows.Forms.Button();
            groupBox19 = new System.Windows.Forms.GroupBox();
            label94 = new System.Windows.Forms.TextBox();
            comboBox23 = new System.Windows.Forms.ComboBox();
            saveAllChangesUDFields = new System.Windows.Forms.Button();
            customFields = new System.Windows.Forms.DataGridView();
            label95 = new System.Windows.Forms.TextBox();
            cmbInvoiceNumber = new System.Windows.Forms.ComboBox();
            groupBox20 = new System.Windows.Forms.GroupBox();
            label96 = new System.Windows.Forms.TextBox();
            comboBox7 = new System.Windows.Forms.ComboBox();
            radioButton1 = new System.Windows.Forms.RadioButton();
            radioButton2 = new System.Windows.Forms.RadioButton();
            comboBox8 = new System.Windows.Forms.ComboBox();
            label97 = new System.Windows.Forms.TextBox();
            cmbInvoiceNumber2 = new System.Windows.Forms.ComboBox();
            comboBox9 = new System.Windows.Forms.ComboBox();
            label98 = new System.Windows.Forms.TextBox();
            cmbSaveNewProjectCode = new System.Windows.Forms.Button();
            textBox4 = new System.Windows.Forms.TextBox();
            label99 = new System.Windows.Forms.TextBox();
            label100 = new System.Windows.Forms.TextBox();
            cmbProjectCode = new System.Windows.Forms.ComboBox();
            groupBox21 = new System.Windows.Forms.GroupBox();
            label101 = new System.Windows.Forms.TextBox();
            textBox5 = new System.Windows.Forms.TextBox();
            cmbSupplier = new System.Windows.Forms.ComboBox();
            cmbPONumber = new System.Windows.Forms.ComboBox();
            cmdChangeSupplierOnInvoice = new System.Windows.Forms.Button();
            label102 = new System.Windows.Forms.TextBox();
            label103 = new System.Windows.Forms.TextBox();
            groupBox22 = new System.Windows.Forms.GroupBox();
            cmdResetPrintStatus = new System.Windows.Forms.Button();
            txtItem = new System.Windows.Forms.ComboBox();
            txtInvNote = new System.Windows.Forms.ComboBox();
            btnChangeNote = new System.Windows.Forms.Button();
            txtNote = new System.Windows.Forms.TextBox();
            label104 = new System.Windows.Forms.TextBox();
            label105 = new System.Windows.Forms.TextBox();
            label106 = new System.Windows.Forms.TextBox();
            groupBox23 = new System.Windows.Forms.GroupBox();
            txtSONum2 = new System.Windows.Forms.ComboBox();
            cmdChangeSOOrder = new System.Windows.Forms.Button();
            lbl_inv_or_no_EON = new System.Windows.Forms.TextBox();
            label107 = new System.Windows.Forms.TextBox();
            txtSOExtOrdNo = new System.Windows.Forms.TextBox();
            groupBox24 = new System.Windows.Forms.GroupBox();
            txtLineNo = new System.Windows.Forms.ComboBox();
            txtSORepCode = new System.Windows.Forms.ComboBox();
            txtSONum = new System.Windows.Forms.ComboBox();
            label108 = new System.Windows.Forms.TextBox();
            cmdChangeSORep = new System.Windows.Forms.Button();
            lbl_New_Rep_Code = new System.Windows.Forms.TextBox();
            lbl_inv_or_no_Rep_Code = new System.Windows.Forms.TextBox();
            rdbSOI = new System.Windows.Forms.RadioButton();
            rdbSOO = new System.Windows.Forms.RadioButton();
            rdbJN = new System.Windows.Forms.RadioButton();
            tabICV = new System.Windows.Forms.TabPage();
            groupBox25 = new System.Windows.Forms.GroupBox();
            textBox6 = new System.Windows.Forms.TextBox();
            textBox7 = new System.Windows.Forms.TextBox();
            txtCurrentAssetCode = new System.Windows.Forms.ComboBox();
            button3 = new System.Windows.Forms.Button();
            label109 = new System.Windows.Forms.TextBox();
            label110 = new System.Windows.Forms.TextBox();
            gbAN = new System.Windows.Forms.GroupBox();
            lblDescription = new System.Windows.Forms.TextBox();
            txtOldAcc = new System.Windows.Forms.ComboBox();
            btnAccount = new System.Windows.Forms.Button();
            textBox8 = new System.Windows.Forms.TextBox();
            label111 = new System.Windows.Forms.TextBox();
            label112 = new System.Windows.Forms.TextBox();
            groupBox26 = new System.Windows.Forms.GroupBox();
            textBox9 = new System.Windows.Forms.TextBox();
            txtCurrentVendorCode = new System.Windows.Forms.ComboBox();
            button4 = new System.Windows.Forms.Button();
            label113 = new System.Windows.Forms.TextBox();
            label114 = new System.Windows.Forms.TextBox();
            textBox10 = new System.Windows.Forms.TextBox();
            groupBox27 = new System.Windows.Forms.GroupBox();
            checkBox1 = new System.Windows.Forms.CheckBox();
            label115 = new System.Windows.Forms.TextBox();
            label116 = new System.Windows.Forms.TextBox();
            txtGroup = new System.Windows.Forms.ComboBox();
            txtCurrentCustomerCode = new System.Windows.Forms.ComboBox();
            button5 = new System.Windows.Forms.Button();
            label117 = new System.Windows.Forms.TextBox();
            label118 = new System.Windows.Forms.TextBox();
            textBox11 = new System.Windows.Forms.TextBox();
            groupBox28 = new System.Windows.Forms.GroupBox();
            textBox12 = new System.Windows.Forms.TextBox();
            txtCurrentInventoryCode = new System.Windows.Forms.ComboBox();
            button6 = new System.Windows.Forms.Button();
            label119 = new System.Windows.Forms.TextBox();
            label120 = new System.Windows.Forms.TextBox();
            textBox13 = new System.Windows.Forms.TextBox();
            tabPage3 = new System.Windows.Forms.TabPage();
            TransDate = new System.Windows.Forms.DateTimePicker();
            label121 = new System.Windows.Forms.TextBox();
            btnCheck = new System.Windows.Forms.Button();
            lblGainLossAccount = new System.Windows.Forms.TextBox();
            btnUpdate = new System.Windows.Forms.Button();
            lblGLA = new System.Windows.Forms.TextBox();
            lblCurr = new System.Windows.Forms.TextBox();
            DGForeign = new System.Windows.Forms.DataGridView();
            ChBoxCur = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColAcc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colCust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colDebit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colCredit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColExchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colForDebit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colForCredt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colIdex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cbcur = new System.Windows.Forms.ComboBox();
            lblCur = new System.Windows.Forms.TextBox();
            cbDebtorsAccount = new System.Windows.Forms.ComboBox();
            lblDA = new System.Windows.Forms.TextBox();
            tabPage16 = new System.Windows.Forms.TabPage();
            dataGridForeign = new System.Windows.Forms.DataGridView();
            dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dtTransDate = new System.Windows.Forms.DateTimePicker();
            label122 = new System.Windows.Forms.TextBox();
            cmbCheck = new System.Windows.Forms.Button();
            lblGainLossAccount2 = new System.Windows.Forms.TextBox();
            cmdUpdate = new System.Windows.Forms.Button();
            label123 = new System.Windows.Forms.TextBox();
            lblCurrentExRate = new System.Windows.Forms.TextBox();
            cmbCur = new System.Windows.Forms.ComboBox();
            label124 = new System.Windows.Forms.TextBox();
            tabPage5 = new System.Windows.Forms.TabPage();
            groupBox30 = new System.Windows.Forms.GroupBox();
            txtAccountCode = new System.Windows.Forms.ComboBox();
            label125 = new System.Windows.Forms.TextBox();
            label126 = new System.Windows.Forms.TextBox();
            cmdChangeAcc = new System.Windows.Forms.Button();
            txtNewTypeDescription = new System.Windows.Forms.ComboBox();
            label127 = new System.Windows.Forms.TextBox();
            label128 = new System.Windows.Forms.TextBox();
            groupBox31 = new System.Windows.Forms.GroupBox();
            txtItemCode = new System.Windows.Forms.ComboBox();
            button7 = new System.Windows.Forms.Button();
            label129 = new System.Windows.Forms.TextBox();
            button8 = new System.Windows.Forms.Button();
            tabPage4 = new System.Windows.Forms.TabPage();
            groupBox32 = new System.Windows.Forms.GroupBox();
            label130 = new System.Windows.Forms.TextBox();
            rdbGL = new System.Windows.Forms.RadioButton();
            rdbAP = new System.Windows.Forms.RadioButton();
            rdbAR = new System.Windows.Forms.RadioButton();
            rdbInvoice = new System.Windows.Forms.RadioButton();
            dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            cmdRefreshDateInvoiceNumbers = new System.Windows.Forms.Button();
            cmbDateInvoiceNumber = new System.Windows.Forms.ComboBox();
            button9 = new System.Windows.Forms.Button();
            label131 = new System.Windows.Forms.TextBox();
            label132 = new System.Windows.Forms.TextBox();
            dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            label133 = new System.Windows.Forms.TextBox();
            tabPage6 = new System.Windows.Forms.TabPage();
            label134 = new System.Windows.Forms.TextBox();
            label135 = new System.Windows.Forms.TextBox();
            label136 = new System.Windows.Forms.TextBox();
            cmdMoveHistory = new System.Windows.Forms.Button();
            cmbItemTo = new System.Windows.Forms.ComboBox();
            cmbItemFrom = new System.Windows.Forms.ComboBox();
            groupBox34 = new System.Windows.Forms.GroupBox();
            label152 = new System.Windows.Forms.TextBox();
            label155 = new System.Windows.Forms.TextBox();
            label156 = new System.Windows.Forms.TextBox();
            textBox42 = new System.Windows.Forms.TextBox();
            button10 = new System.Windows.Forms.Button();
            comboBox10 = new System.Windows.Forms.ComboBox();
            comboBox13 = new System.Windows.Forms.ComboBox();
            label157 = new System.Windows.Forms.TextBox();
            label158 = new System.Windows.Forms.TextBox();
            label159 = new System.Windows.Forms.TextBox();
            label160 = new System.Windows.Forms.TextBox();
            groupBox35 = new System.Windows.Forms.GroupBox();
            label161 = new System.Windows.Forms.TextBox();
            label162 = new System.Windows.Forms.TextBox();
            label163 = new System.Windows.Forms.TextBox();
            textBox43 = new System.Windows.Forms.TextBox();
            button11 = new System.Windows.Forms.Button();
            comboBox14 = new System.Windows.Forms.ComboBox();
            comboBox15 = new System.Windows.Forms.ComboBox();
            label164 = new System.Windows.Forms.TextBox();
            label165 = new System.Windows.Forms.TextBox();
            label166 = new System.Windows.Forms.TextBox();
            label167 = new System.Windows.Forms.TextBox();
            groupBox37 = new System.Windows.Forms.GroupBox();
            label168 = new System.Windows.Forms.TextBox();
            button12 = new System.Windows.Forms.Button();
            comboBox16 = new System.Windows.Forms.ComboBox();
            label169 = new System.Windows.Forms.TextBox();
            label170 = new System.Windows.Forms.TextBox();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bbiMainMenu = new DevExpress.XtraBars.Bar();
            barSubItem16 = new DevExpress.XtraBars.BarSubItem();
            bbiRegister = new DevExpress.XtraBars.BarButtonItem();
            bbiExit = new DevExpress.XtraBars.BarButtonItem();
            barSubItem17 = new DevExpress.XtraBars.BarSubItem();
            bbiBulkQtyUpdateOnSO = new DevExpress.XtraBars.BarButtonItem();
            bbiJobNumRepCode = new DevExpress.XtraBars.BarButtonItem();
            bbiJobNumExtOrderNum = new DevExpress.XtraBars.BarButtonItem();
            bbiChangeProjectCodesPerLine = new DevExpress.XtraBars.BarButtonItem();
            bbi_Sales_Or_COS_Account = new DevExpress.XtraBars.BarButtonItem();
            bbiProcessedDocumentDetailsUpdate = new DevExpress.XtraBars.BarButtonItem();
            bbiInvoiceResetPrintStatus = new DevExpress.XtraBars.BarButtonItem();
            bbiUDF = new DevExpress.XtraBars.BarButtonItem();
            bbiUDFDocLines = new DevExpress.XtraBars.BarButtonItem();
            barSubItem18 = new DevExpress.XtraBars.BarSubItem();
            bbiGLProjectCode = new DevExpress.XtraBars.BarButtonItem();
            bbiGLAccountType = new DevExpress.XtraBars.BarButtonItem();
            bbiGLAccountNumber = new DevExpress.XtraBars.BarButtonItem();
            barSubItem19 = new DevExpress.XtraBars.BarSubItem();
            bbiInventoryLotItems = new DevExpress.XtraBars.BarButtonItem();
            bbiInventoryMergeItemCodes = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            barSubItem20 = new DevExpress.XtraBars.BarSubItem();
            bbiFixedAssetsAssetCode = new DevExpress.XtraBars.BarButtonItem();
            bbiCurrRevalue = new DevExpress.XtraBars.BarSubItem();
            barSubItem28 = new DevExpress.XtraBars.BarSubItem();
            bbiCurrRevalueARbyCustomer = new DevExpress.XtraBars.BarButtonItem();
            bbiCurrRevalueARbyTransaction = new DevExpress.XtraBars.BarButtonItem();
            bbiCurrRevalueARReverseAll = new DevExpress.XtraBars.BarButtonItem();
            barSubItem29 = new DevExpress.XtraBars.BarSubItem();
            bbiCurrRevalueAPbySupplier = new DevExpress.XtraBars.BarButtonItem();
            bbiCurrRevalueAPbyTransaction = new DevExpress.XtraBars.BarButtonItem();
            bbiCurrRevalueAPReverseAll = new DevExpress.XtraBars.BarButtonItem();
            barSubItem30 = new DevExpress.XtraBars.BarSubItem();
            bbiBranchRevalue = new DevExpress.XtraBars.BarButtonItem();
            barSubItem24 = new DevExpress.XtraBars.BarSubItem();
            bbiHelpAbout = new DevExpress.XtraBars.BarButtonItem();
            bbiHelpWebsite = new DevExpress.XtraBars.BarButtonItem();
            barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(components);
            barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            barSubItem21 = new DevExpress.XtraBars.BarSubItem();
            barSubItem22 = new DevExpress.XtraBars.BarSubItem();
            bbiMaintenanceWorkPeriodDate = new DevExpress.XtraBars.BarButtonItem();
            barSubItem25 = new DevExpress.XtraBars.BarSubItem();
            barSubItem26 = new DevExpress.XtraBars.BarSubItem();
            barSubItem27 = new DevExpress.XtraBars.BarSubItem();
            bbiProjectCode = new DevExpress.XtraBars.BarButtonItem();
            bbiUDFs = new DevExpress.XtraBars.BarButtonItem();
            bbiSupplierOnPO = new DevExpress.XtraBars.BarButtonItem();
            bbiInvoiceRepCode = new DevExpress.XtraBars.BarButtonItem();
            bbiInvoiceExtOrderNumber = new DevExpress.XtraBars.BarButtonItem();
            bbiInvoiceNotesOnInvoice = new DevExpress.XtraBars.BarButtonItem();
            bbiOrderNumRepCode = new DevExpress.XtraBars.BarButtonItem();
            bbiOrderNumExtOrderNum = new DevExpress.XtraBars.BarButtonItem();
            bbiChangeDatesOnInvoice = new DevExpress.XtraBars.BarButtonItem();
            bbiChangeDatesOnAP = new DevExpress.XtraBars.BarButtonItem();
            bbiChangeDatesOnAR = new DevExpress.XtraBars.BarButtonItem();
            bbiChangeDatesOnGL = new DevExpress.XtraBars.BarButtonItem();
            bbiCurrRevalueBankAccountsRevalue = new DevExpress.XtraBars.BarButtonItem();
            pnlMainMenu = new System.Windows.Forms.Panel();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(barManager2)).BeginInit();
            tabSalesOrders.SuspendLayout();
            groupBox29.SuspendLayout();
            groupBox18.SuspendLayout();
            groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(customFields)).BeginInit();
            groupBox20.SuspendLayout();
            groupBox21.SuspendLayout();
            groupBox22.SuspendLayout();
            groupBox23.SuspendLayout();
            groupBox24.SuspendLayout();
            tabICV.SuspendLayout();
            groupBox25.SuspendLayout();
            gbAN.SuspendLayout();
            groupBox26.SuspendLayout();
            groupBox27.SuspendLayout();
            groupBox28.SuspendLayout();
            tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(DGForeign)).BeginInit();
            tabPage16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridForeign)).BeginInit();
            tabPage5.SuspendLayout();
            groupBox30.SuspendLayout();
            groupBox31.SuspendLayout();
            tabPage4.SuspendLayout();
            groupBox32.SuspendLayout();
            tabPage6.SuspendLayout();
            groupBox34.SuspendLayout();
            groupBox35.SuspendLayout();
            groupBox37.SuspendLayout();
            statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barAndDockingController1)).BeginInit();
            pnlMainMenu.SuspendLayout();
            SuspendLayout();
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(button2);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(1026, 659);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "tabPage1";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(287, 94);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(75, 23);
            button2.TabIndex = 0;
            button2.Text = "button2";
            button2.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(1026, 659);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "tabPage2";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // barManager2
            // 
            barManager2.DockControls.Add(barDockControlTop);
            barManager2.DockControls.Add(barDockControlBottom);
            barManager2.DockControls.Add(barDockControlLeft);
            barManager2.DockControls.Add(barDockControlRight);
            barManager2.Form = this;
            barManager2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            barSubItem1,
            barSubItem2,
            barSubItem3,
            barSubItem4,
            barSubItem5,
            barSubItem6,
            barSubItem7,
            barSubItem8,
            barSubItem9,
            barSubItem10,
            barSubItem11,
            barregister,
            barStaticItem2,
            barSubItem12,
            barSubItem13,
            barSubItem14,
            MIDocProjectCode,
            barStaticItem3,
            barStaticItem4,
            barStaticItem5,
            MIDocInvRepCode,
            MIDocInvExtOrderNo,
            MIDocInvNotesOnInv,
            MIDocinvResetPrintStatus,
            MIDocOrderRepcode,
            MIDocOrderExtOrderNo,
            MIDocJobRepcode,
            MIDocJobExtOrderNo,
            MIGLProjectCode,
            MIGLAccountType,
            MIGLAccountNumber,
            barStaticItem1,
            barSubItem15,
            barStaticItem6,
            barStaticItem7,
            barStaticItem8});
            barManager2.MaxItemId = 44;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager2;
            barDockControlTop.Size = new System.Drawing.Size(984, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 689);
            barDockControlBottom.Manager = barManager2;
            barDockControlBottom.Size = new System.Drawing.Size(984, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManager2;
            barDockControlLeft.Size = new System.Drawing.Size(0, 689);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(984, 0);
            barDockControlRight.Manager = barManager2;
            barDockControlRight.Size = new System.Drawing.Size(0, 689);
            // 
            // barSubItem1
            // 
            barSubItem1.Caption = "File";
            barSubItem1.Id = 0;
            barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barregister),
            new DevExpress.XtraBars.LinkPersistInfo(barStaticItem2)});
            barSubItem1.Name = "barSubItem1";
            // 
            // barregister
            // 
            barregister.Caption = "Register";
            barregister.Id = 16;
            barregister.Name = "barregister";
            // 
            // barStaticItem2
            // 
            barStaticItem2.Caption = "Exit";
            barStaticItem2.Id = 17;
            barStaticItem2.Name = "barStaticItem2";
            // 
            // barSubItem2
            // 
            barSubItem2.Caption = "Document";
            barSubItem2.Id = 1;
            barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barSubItem12),
            new DevExpress.XtraBars.LinkPersistInfo(barSubItem13),
            new DevExpress.XtraBars.LinkPersistInfo(barSubItem14),
            new DevExpress.XtraBars.LinkPersistInfo(MIDocProjectCode),
            new DevExpress.XtraBars.LinkPersistInfo(barStaticItem3),
            new DevExpress.XtraBars.LinkPersistInfo(barStaticItem4),
            new DevExpress.XtraBars.LinkPersistInfo(barStaticItem5)});
            barSubItem2.Name = "barSubItem2";
            // 
            // barSubItem12
            // 
            barSubItem12.Caption = "Invoice Number";
            barSubItem12.Id = 21;
            barSubItem12.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(MIDocInvRepCode),
            new DevExpress.XtraBars.LinkPersistInfo(MIDocInvExtOrderNo),
            new DevExpress.XtraBars.LinkPersistInfo(MIDocInvNotesOnInv),
            new DevExpress.XtraBars.LinkPersistInfo(MIDocinvResetPrintStatus)});
            barSubItem12.Name = "barSubItem12";
            // 
            // MIDocInvRepCode
            // 
            MIDocInvRepCode.Caption = "Rep Code";
            MIDocInvRepCode.Id = 28;
            MIDocInvRepCode.Name = "MIDocInvRepCode";
            // 
            // MIDocInvExtOrderNo
            // 
            MIDocInvExtOrderNo.Caption = "External Order No";
            MIDocInvExtOrderNo.Id = 29;
            MIDocInvExtOrderNo.Name = "MIDocInvExtOrderNo";
            // 
            // MIDocInvNotesOnInv
            // 
            MIDocInvNotesOnInv.Caption = "Notes on Invoice";
            MIDocInvNotesOnInv.Id = 30;
            MIDocInvNotesOnInv.Name = "MIDocInvNotesOnInv";
            // 
            // MIDocinvResetPrintStatus
            // 
            MIDocinvResetPrintStatus.Caption = "Reset Print Status";
            MIDocinvResetPrintStatus.Id = 31;
            MIDocinvResetPrintStatus.Name = "MIDocinvResetPrintStatus";
            // 
            // barSubItem13
            // 
            barSubItem13.Caption = "Order Number";
            barSubItem13.Id = 22;
            barSubItem13.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(MIDocOrderRepcode),
            new DevExpress.XtraBars.LinkPersistInfo(MIDocOrderExtOrderNo)});
            barSubItem13.Name = "barSubItem13";
            // 
            // MIDocOrderRepcode
            // 
            MIDocOrderRepcode.Caption = "Rep Code";
            MIDocOrderRepcode.Id = 32;
            MIDocOrderRepcode.Name = "MIDocOrderRepcode";
            // 
            // MIDocOrderExtOrderNo
            // 
            MIDocOrderExtOrderNo.Caption = "Ext Order No";
            MIDocOrderExtOrderNo.Id = 33;
            MIDocOrderExtOrderNo.Name = "MIDocOrderExtOrderNo";
            // 
            // barSubItem14
            // 
            barSubItem14.Caption = "Job Number";
            barSubItem14.Id = 23;
            barSubItem14.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(MIDocJobRepcode),
            new DevExpress.XtraBars.LinkPersistInfo(MIDocJobExtOrderNo)});
            barSubItem14.Name = "barSubItem14";
            // 
            // MIDocJobRepcode
            // 
            MIDocJobRepcode.Caption = "Rep Code";
            MIDocJobRepcode.Id = 34;
            MIDocJobRepcode.Name = "MIDocJobRepcode";
            // 
            // MIDocJobExtOrderNo
            // 
            MIDocJobExtOrderNo.Caption = "Ext Order No";
            MIDocJobExtOrderNo.Id = 35;
            MIDocJobExtOrderNo.Name = "MIDocJobExtOrderNo";
            // 
            // MIDocProjectCode
            // 
            MIDocProjectCode.Caption = "Project Code";
            MIDocProjectCode.Id = 24;
            MIDocProjectCode.Name = "MIDocProjectCode";
            // 
            // barStaticItem3
            // 
            barStaticItem3.Caption = "User Defined Fields";
            barStaticItem3.Id = 25;
            barStaticItem3.Name = "barStaticItem3";
            // 
            // barStaticItem4
            // 
            barStaticItem4.Caption = "Supplier on Purchas Order";
            barStaticItem4.Id = 26;
            barStaticItem4.Name = "barStaticItem4";
            // 
            // barStaticItem5
            // 
            barStaticItem5.Caption = "Sales /Cost of Sales Account";
            barStaticItem5.Id = 27;
            barStaticItem5.Name = "barStaticItem5";
            // 
            // barSubItem3
            // 
            barSubItem3.Caption = "General Ledger";
            barSubItem3.Id = 2;
            barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(MIGLProjectCode),
            new DevExpress.XtraBars.LinkPersistInfo(MIGLAccountType),
            new DevExpress.XtraBars.LinkPersistInfo(MIGLAccountNumber)});
            barSubItem3.Name = "barSubItem3";
            // 
            // MIGLProjectCode
            // 
            MIGLProjectCode.Caption = "Project Code";
            MIGLProjectCode.Id = 36;
            MIGLProjectCode.Name = "MIGLProjectCode";
            // 
            // MIGLAccountType
            // 
            MIGLAccountType.Caption = "Account Type";
            MIGLAccountType.Id = 37;
            MIGLAccountType.Name = "MIGLAccountType";
            // 
            // MIGLAccountNumber
            // 
            MIGLAccountNumber.Caption = "Account Number";
            MIGLAccountNumber.Id = 38;
            MIGLAccountNumber.Name = "MIGLAccountNumber";
            // 
            // barSubItem4
            // 
            barSubItem4.Caption = "Customers";
            barSubItem4.Id = 3;
            barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(barSubItem15),
            new DevExpress.XtraBars.LinkPersistInfo(barStaticItem6)});
            barSubItem4.Name = "barSubItem4";
            // 
            // barStaticItem1
            // 
            barStaticItem1.Caption = "Customer Code";
            barStaticItem1.Id = 39;
            barStaticItem1.Name = "barStaticItem1";
            // 
            // barSubItem15
            // 
            barSubItem15.Caption = "Foreign Currency Debtors";
            barSubItem15.Id = 40;
            barSubItem15.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barStaticItem7),
            new DevExpress.XtraBars.LinkPersistInfo(barStaticItem8)});
            barSubItem15.Name = "barSubItem15";
            // 
            // barStaticItem7
            // 
            barStaticItem7.Caption = "barStaticItem7";
            barStaticItem7.Id = 42;
            barStaticItem7.Name = "barStaticItem7";
            // 
            // barStaticItem8
            // 
            barStaticItem8.Caption = "barStaticItem8";
            barStaticItem8.Id = 43;
            barStaticItem8.Name = "barStaticItem8";
            // 
            // barStaticItem6
            // 
            barStaticItem6.Caption = "Foreign Currency Debtors";
            barStaticItem6.Id = 41;
            barStaticItem6.Name = "barStaticItem6";
            // 
            // barSubItem5
            // 
            barSubItem5.Caption = "Suppliers";
            barSubItem5.Id = 4;
            barSubItem5.Name = "barSubItem5";
            // 
            // barSubItem6
            // 
            barSubItem6.Caption = "Inventory";
            barSubItem6.Id = 5;
            barSubItem6.Name = "barSubItem6";
            // 
            // barSubItem7
            // 
            barSubItem7.Caption = "Fixed Assets";
            barSubItem7.Id = 6;
            barSubItem7.Name = "barSubItem7";
            // 
            // barSubItem8
            // 
            barSubItem8.Caption = "Change Dates";
            barSubItem8.Id = 7;
            barSubItem8.Name = "barSubItem8";
            // 
            // barSubItem9
            // 
            barSubItem9.Caption = "Maintenance";
            barSubItem9.Id = 8;
            barSubItem9.Name = "barSubItem9";
            // 
            // barSubItem10
            // 
            barSubItem10.Caption = "Currency Revaluation";
            barSubItem10.Id = 9;
            barSubItem10.Name = "barSubItem10";
            // 
            // barSubItem11
            // 
            barSubItem11.Caption = "Help";
            barSubItem11.Id = 10;
            barSubItem11.Name = "barSubItem11";
            // 
            // comboBox1
            // 
            comboBox1.Enabled = false;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] {
            "Bank",
            "Expense",
            "Current Asset",
            "Income",
            "Current Liability",
            "Long Term Liability",
            "Capital",
            "Fixed Asset",
            "Trading Income",
            "Trading Expense",
            "Accumulated Profit",
            "Tax Expense",
            "Accounts Payable",
            "Accounts Receivable",
            "Deferred Tax",
            "Dividends Paid",
            "Dividends Received",
            "Intangible Asset",
            "Interest Paid",
            "Inventory",
            "Investments",
            "Non Current Asset",
            "Non Distributable Reserves",
            "Other Fixed Assets",
            "Other Long Term Liabilities",
            "Profit Loss On Exchange",
            "Profit Loss On Non-Current Asset",
            "Shareholders Loan",
            "Taxation",
            "Unallocated BS",
            "Unallocated IS"});
            comboBox1.Location = new System.Drawing.Point(453, 145);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(149, 21);
            comboBox1.TabIndex = 9;
            // 
            // textBox1
            // 
            textBox1.Enabled = false;
            textBox1.Location = new System.Drawing.Point(329, 110);
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.Size = new System.Drawing.Size(273, 20);
            textBox1.TabIndex = 8;
            textBox1.Text = "Account Description";
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(453, 200);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(149, 30);
            button1.TabIndex = 7;
            button1.Text = "Change Description";
            button1.UseVisualStyleBackColor = true;
            // 
            // comboBox2
            // 
            comboBox2.FormattingEnabled = true;
            comboBox2.Location = new System.Drawing.Point(453, 75);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new System.Drawing.Size(149, 21);
            comboBox2.TabIndex = 4;
            // 
            // label63
            // 
            label63.Location = new System.Drawing.Point(326, 145);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(121, 20);
            label63.TabIndex = 3;
            label63.Text = "New Type Description";
            // 
            // label64
            // 
            label64.AllowDrop = true;
            label64.Location = new System.Drawing.Point(326, 75);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(121, 20);
            label64.TabIndex = 1;
            label64.Text = "Account Code";
            // 
            // label65
            // 
            label65.BackColor = System.Drawing.Color.White;
            label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label65.Location = new System.Drawing.Point(369, 0);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(195, 23);
            label65.TabIndex = 0;
            label65.Text = "Change GL Account Type";
            label65.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabSalesOrders
            // 
            tabSalesOrders.Controls.Add(groupBox29);
            tabSalesOrders.Controls.Add(groupBox18);
            tabSalesOrders.Controls.Add(groupBox19);
            tabSalesOrders.Controls.Add(groupBox20);
            tabSalesOrders.Controls.Add(groupBox21);
            tabSalesOrders.Controls.Add(groupBox22);
            tabSalesOrders.Controls.Add(groupBox23);
            tabSalesOrders.Controls.Add(groupBox24);
            tabSalesOrders.Controls.Add(rdbSOI);
            tabSalesOrders.Controls.Add(rdbSOO);
            tabSalesOrders.Controls.Add(rdbJN);
            tabSalesOrders.Location = new System.Drawing.Point(4, 22);
            tabSalesOrders.Name = "tabSalesOrders";
            tabSalesOrders.Size = new System.Drawing.Size(1008, 545);
            tabSalesOrders.TabIndex = 0;
            tabSalesOrders.Text = "Edit Documents";
            tabSalesOrders.UseVisualStyleBackColor = true;
            // 
            // groupBox29
            // 
            groupBox29.Controls.Add(cmbAccount);
            groupBox29.Controls.Add(cmdSaveNewPrjCode);
            groupBox29.Controls.Add(cmbNewPrjCode);
            groupBox29.Controls.Add(label91);
            groupBox29.Controls.Add(cmbReference);
            groupBox29.Controls.Add(txtCurrentPrjCode);
            groupBox29.Controls.Add(label89);
            groupBox29.Controls.Add(cmbIndex);
            groupBox29.Controls.Add(label88);
            groupBox29.Controls.Add(label87);
            groupBox29.Controls.Add(label86);
            groupBox29.Location = new System.Drawing.Point(649, 405);
            groupBox29.Name = "groupBox29";
            groupBox29.Size = new System.Drawing.Size(359, 128);
            groupBox29.TabIndex = 33;
            groupBox29.TabStop = false;
            groupBox29.Text = "Change GL Project Codes";
            // 
            // cmbAccount
            // 
            cmbAccount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbAccount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbAccount.Items.AddRange(new object[] {
            "Invoice",
            "Credit Note",
            "Goods Recieved Note",
            "Return to Supplier",
            "Sales Order",
            "Purchase Order",
            "Cashbook Batch",
            "Journal Batch",
            "Job Card"});
            cmbAccount.Location = new System.Drawing.Point(228, 26);
            cmbAccount.Name = "cmbAccount";
            cmbAccount.Size = new System.Drawing.Size(123, 21);
            cmbAccount.TabIndex = 26;
            // 
            // cmdSaveNewPrjCode
            // 
            cmdSaveNewPrjCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdSaveNewPrjCode.Location = new System.Drawing.Point(228, 90);
            cmdSaveNewPrjCode.Name = "cmdSaveNewPrjCode";
            cmdSaveNewPrjCode.Size = new System.Drawing.Size(129, 30);
            cmdSaveNewPrjCode.TabIndex = 32;
            cmdSaveNewPrjCode.Text = "Save New Project Code";
            // 
            // cmbNewPrjCode
            // 
            cmbNewPrjCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbNewPrjCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbNewPrjCode.Items.AddRange(new object[] {
            "Invoice",
            "Credit Note",
            "Goods Recieved Note",
            "Return to Supplier",
            "Sales Order",
            "Purchase Order",
            "Cashbook Batch",
            "Journal Batch",
            "Job Card"});
            cmbNewPrjCode.Location = new System.Drawing.Point(111, 99);
            cmbNewPrjCode.Name = "cmbNewPrjCode";
            cmbNewPrjCode.Size = new System.Drawing.Size(115, 21);
            cmbNewPrjCode.TabIndex = 39;
            // 
            // label91
            // 
            label91.Location = new System.Drawing.Point(5, 102);
            label91.Name = "label91";
            label91.Size = new System.Drawing.Size(123, 20);
            label91.TabIndex = 41;
            label91.Text = "New Project Code";
            // 
            // cmbReference
            // 
            cmbReference.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbReference.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbReference.Items.AddRange(new object[] {
            "Invoice",
            "Credit Note",
            "Goods Recieved Note",
            "Return to Supplier",
            "Sales Order",
            "Purchase Order",
            "Cashbook Batch",
            "Journal Batch",
            "Job Card"});
            cmbReference.Location = new System.Drawing.Point(111, 25);
            cmbReference.Name = "cmbReference";
            cmbReference.Size = new System.Drawing.Size(115, 21);
            cmbReference.TabIndex = 33;
            // 
            // txtCurrentPrjCode
            // 
            txtCurrentPrjCode.Enabled = false;
            txtCurrentPrjCode.Location = new System.Drawing.Point(111, 76);
            txtCurrentPrjCode.Name = "txtCurrentPrjCode";
            txtCurrentPrjCode.Size = new System.Drawing.Size(115, 20);
            txtCurrentPrjCode.TabIndex = 35;
            // 
            // label89
            // 
            label89.Location = new System.Drawing.Point(6, 54);
            label89.Name = "label89";
            label89.Size = new System.Drawing.Size(55, 20);
            label89.TabIndex = 38;
            label89.Text = "AutoIndex";
            // 
            // cmbIndex
            // 
            cmbIndex.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbIndex.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbIndex.Items.AddRange(new object[] {
            "Invoice",
            "Credit Note",
            "Goods Recieved Note",
            "Return to Supplier",
            "Sales Order",
            "Purchase Order",
            "Cashbook Batch",
            "Journal Batch",
            "Job Card"});
            cmbIndex.Location = new System.Drawing.Point(111, 51);
            cmbIndex.Name = "cmbIndex";
            cmbIndex.Size = new System.Drawing.Size(115, 21);
            cmbIndex.TabIndex = 37;
            // 
            // label88
            // 
            label88.Location = new System.Drawing.Point(6, 79);
            label88.Name = "label88";
            label88.Size = new System.Drawing.Size(123, 20);
            label88.TabIndex = 36;
            label88.Text = "Current Project Code";
            // 
            // label87
            // 
            label87.Location = new System.Drawing.Point(6, 26);
            label87.Name = "label87";
            label87.Size = new System.Drawing.Size(57, 20);
            label87.TabIndex = 34;
            label87.Text = "Reference";
            // 
            // label86
            // 
            label86.Location = new System.Drawing.Point(227, 11);
            label86.Name = "label86";
            label86.Size = new System.Drawing.Size(47, 20);
            label86.TabIndex = 32;
            label86.Text = "Account";
            // 
            // groupBox18
            // 
            groupBox18.Controls.Add(textBox2);
            groupBox18.Controls.Add(label85);
            groupBox18.Controls.Add(textBox3);
            groupBox18.Controls.Add(comboBox3);
            groupBox18.Controls.Add(comboBox4);
            groupBox18.Controls.Add(comboBox5);
            groupBox18.Controls.Add(comboBox6);
            groupBox18.Controls.Add(label84);
            groupBox18.Controls.Add(label90);
            groupBox18.Controls.Add(label92);
            groupBox18.Controls.Add(label93);
            groupBox18.Controls.Add(cmdGLRefresh);
            groupBox18.Controls.Add(button18);
            groupBox18.Location = new System.Drawing.Point(10, 405);
            groupBox18.Name = "groupBox18";
            groupBox18.Size = new System.Drawing.Size(633, 128);
            groupBox18.TabIndex = 32;
            groupBox18.TabStop = false;
            groupBox18.Text = "Change Sales / Cost of Sales Account";
            // 
            // textBox2
            // 
            textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox2.Location = new System.Drawing.Point(292, 71);
            textBox2.Name = "textBox2";
            textBox2.ReadOnly = true;
            textBox2.Size = new System.Drawing.Size(228, 20);
            textBox2.TabIndex = 40;
            // 
            // label85
            // 
            label85.Location = new System.Drawing.Point(291, 49);
            label85.Name = "label85";
            label85.Size = new System.Drawing.Size(206, 20);
            label85.TabIndex = 42;
            label85.Text = "Account Description";
            // 
            // textBox3
            // 
            textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox3.Location = new System.Drawing.Point(292, 97);
            textBox3.Name = "textBox3";
            textBox3.ReadOnly = true;
            textBox3.Size = new System.Drawing.Size(228, 20);
            textBox3.TabIndex = 41;
            // 
            // comboBox3
            // 
            comboBox3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            comboBox3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            comboBox3.Location = new System.Drawing.Point(140, 96);
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new System.Drawing.Size(146, 21);
            comboBox3.TabIndex = 35;
            // 
            // comboBox4
            // 
            comboBox4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            comboBox4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            comboBox4.Location = new System.Drawing.Point(140, 44);
            comboBox4.Name = "comboBox4";
            comboBox4.Size = new System.Drawing.Size(146, 21);
            comboBox4.TabIndex = 34;
            // 
            // comboBox5
            // 
            comboBox5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            comboBox5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            comboBox5.Location = new System.Drawing.Point(140, 70);
            comboBox5.Name = "comboBox5";
            comboBox5.Size = new System.Drawing.Size(146, 21);
            comboBox5.TabIndex = 33;
            // 
            // comboBox6
            // 
            comboBox6.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            comboBox6.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            comboBox6.Location = new System.Drawing.Point(140, 19);
            comboBox6.Name = "comboBox6";
            comboBox6.Size = new System.Drawing.Size(146, 21);
            comboBox6.TabIndex = 32;
            // 
            // label84
            // 
            label84.Location = new System.Drawing.Point(5, 102);
            label84.Name = "label84";
            label84.Size = new System.Drawing.Size(148, 20);
            label84.TabIndex = 39;
            label84.Text = "New Sales / COS Account";
            // 
            // label90
            // 
            label90.Location = new System.Drawing.Point(5, 49);
            label90.Name = "label90";
            label90.Size = new System.Drawing.Size(85, 20);
            label90.TabIndex = 38;
            label90.Text = "Auto Index";
            // 
            // label92
            // 
            label92.Location = new System.Drawing.Point(5, 76);
            label92.Name = "label92";
            label92.Size = new System.Drawing.Size(118, 20);
            label92.TabIndex = 37;
            label92.Text = "Sales / COS Account";
            // 
            // label93
            // 
            label93.Location = new System.Drawing.Point(5, 24);
            label93.Name = "label93";
            label93.Size = new System.Drawing.Size(85, 20);
            label93.TabIndex = 36;
            label93.Text = "Reference";
            // 
            // cmdGLRefresh
            // 
            cmdGLRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdGLRefresh.Location = new System.Drawing.Point(526, 19);
            cmdGLRefresh.Name = "cmdGLRefresh";
            cmdGLRefresh.Size = new System.Drawing.Size(100, 30);
            cmdGLRefresh.TabIndex = 33;
            cmdGLRefresh.Text = "Refesh";
            // 
            // button18
            // 
            button18.FlatStyle = System.Windows.Forms.FlatStyle.System;
            button18.Location = new System.Drawing.Point(526, 87);
            button18.Name = "button18";
            button18.Size = new System.Drawing.Size(100, 30);
            button18.TabIndex = 31;
            button18.Text = "Change Account";
            // 
            // groupBox19
            // 
            groupBox19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            groupBox19.Controls.Add(label94);
            groupBox19.Controls.Add(comboBox23);
            groupBox19.Controls.Add(saveAllChangesUDFields);
            groupBox19.Controls.Add(customFields);
            groupBox19.Controls.Add(label95);
            groupBox19.Controls.Add(cmbInvoiceNumber);
            groupBox19.Location = new System.Drawing.Point(742, 39);
            groupBox19.Name = "groupBox19";
            groupBox19.Size = new System.Drawing.Size(304, 364);
            groupBox19.TabIndex = 30;
            groupBox19.TabStop = false;
            groupBox19.Text = "Change User Defined Fields";
            // 
            // label94
            // 
            label94.Location = new System.Drawing.Point(15, 26);
            label94.Name = "label94";
            label94.Size = new System.Drawing.Size(42, 20);
            label94.TabIndex = 34;
            label94.Text = "Module";
            // 
            // comboBox23
            // 
            comboBox23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            comboBox23.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            comboBox23.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            comboBox23.Location = new System.Drawing.Point(100, 23);
            comboBox23.Name = "comboBox23";
            comboBox23.Size = new System.Drawing.Size(158, 21);
            comboBox23.TabIndex = 33;
            // 
            // saveAllChangesUDFields
            // 
            saveAllChangesUDFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            saveAllChangesUDFields.FlatStyle = System.Windows.Forms.FlatStyle.System;
            saveAllChangesUDFields.Location = new System.Drawing.Point(158, 325);
            saveAllChangesUDFields.Name = "saveAllChangesUDFields";
            saveAllChangesUDFields.Size = new System.Drawing.Size(100, 30);
            saveAllChangesUDFields.TabIndex = 32;
            saveAllChangesUDFields.Text = "Save Changes";
            // 
            // customFields
            // 
            customFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            customFields.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            customFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            customFields.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            customFields.Location = new System.Drawing.Point(6, 79);
            customFields.Name = "customFields";
            customFields.RowTemplate.Height = 24;
            customFields.Size = new System.Drawing.Size(252, 234);
            customFields.TabIndex = 31;
            // 
            // label95
            // 
            label95.Location = new System.Drawing.Point(16, 50);
            label95.Name = "label95";
            label95.Size = new System.Drawing.Size(82, 20);
            label95.TabIndex = 30;
            label95.Text = "Invoice Number";
            // 
            // cmbInvoiceNumber
            // 
            cmbInvoiceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            cmbInvoiceNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbInvoiceNumber.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbInvoiceNumber.Location = new System.Drawing.Point(100, 49);
            cmbInvoiceNumber.Name = "cmbInvoiceNumber";
            cmbInvoiceNumber.Size = new System.Drawing.Size(158, 21);
            cmbInvoiceNumber.TabIndex = 29;
            // 
            // groupBox20
            // 
            groupBox20.Controls.Add(label96);
            groupBox20.Controls.Add(comboBox7);
            groupBox20.Controls.Add(radioButton1);
            groupBox20.Controls.Add(radioButton2);
            groupBox20.Controls.Add(comboBox8);
            groupBox20.Controls.Add(label97);
            groupBox20.Controls.Add(cmbInvoiceNumber2);
            groupBox20.Controls.Add(comboBox9);
            groupBox20.Controls.Add(label98);
            groupBox20.Controls.Add(cmbSaveNewProjectCode);
            groupBox20.Controls.Add(textBox4);
            groupBox20.Controls.Add(label99);
            groupBox20.Controls.Add(label100);
            groupBox20.Controls.Add(cmbProjectCode);
            groupBox20.Location = new System.Drawing.Point(256, 231);
            groupBox20.Name = "groupBox20";
            groupBox20.Size = new System.Drawing.Size(480, 172);
            groupBox20.TabIndex = 28;
            groupBox20.TabStop = false;
            groupBox20.Text = "Change Project Codes";
            // 
            // label96
            // 
            label96.Enabled = false;
            label96.Location = new System.Drawing.Point(264, 76);
            label96.Name = "label96";
            label96.Size = new System.Drawing.Size(48, 20);
            label96.TabIndex = 31;
            label96.Text = "Audit No";
            label96.Visible = false;
            // 
            // comboBox7
            // 
            comboBox7.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            comboBox7.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            comboBox7.Location = new System.Drawing.Point(312, 73);
            comboBox7.Name = "comboBox7";
            comboBox7.Size = new System.Drawing.Size(136, 21);
            comboBox7.TabIndex = 30;
            comboBox7.Visible = false;
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Location = new System.Drawing.Point(450, 51);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(14, 13);
            radioButton1.TabIndex = 29;
            radioButton1.TabStop = true;
            radioButton1.UseVisualStyleBackColor = true;
            radioButton1.Visible = false;
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new System.Drawing.Point(266, 52);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new System.Drawing.Size(14, 13);
            radioButton2.TabIndex = 28;
            radioButton2.TabStop = true;
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // comboBox8
            // 
            comboBox8.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            comboBox8.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            comboBox8.Location = new System.Drawing.Point(312, 47);
            comboBox8.Name = "comboBox8";
            comboBox8.Size = new System.Drawing.Size(136, 21);
            comboBox8.TabIndex = 27;
            comboBox8.Visible = false;
            // 
            // label97
            // 
            label97.Location = new System.Drawing.Point(15, 21);
            label97.Name = "label97";
            label97.Size = new System.Drawing.Size(42, 20);
            label97.TabIndex = 26;
            label97.Text = "Module";
            // 
            // cmbInvoiceNumber2
            // 
            cmbInvoiceNumber2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbInvoiceNumber2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbInvoiceNumber2.Location = new System.Drawing.Point(127, 48);
            cmbInvoiceNumber2.Name = "cmbInvoiceNumber2";
            cmbInvoiceNumber2.Size = new System.Drawing.Size(136, 21);
            cmbInvoiceNumber2.TabIndex = 16;
            // 
            // comboBox9
            // 
            comboBox9.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            comboBox9.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            comboBox9.Items.AddRange(new object[] {
            "Invoice",
            "Credit Note",
            "Goods Recieved Note",
            "Return to Supplier",
            "Sales Order",
            "Purchase Order",
            "Cashbook Batch",
            "Journal Batch",
            "Job Card"});
            comboBox9.Location = new System.Drawing.Point(127, 19);
            comboBox9.Name = "comboBox9";
            comboBox9.Size = new System.Drawing.Size(136, 21);
            comboBox9.TabIndex = 25;
            // 
            // label98
            // 
            label98.Location = new System.Drawing.Point(15, 48);
            label98.Name = "label98";
            label98.Size = new System.Drawing.Size(96, 20);
            label98.TabIndex = 17;
            label98.Text = "Document Number";
            // 
            // cmbSaveNewProjectCode
            // 
            cmbSaveNewProjectCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmbSaveNewProjectCode.Location = new System.Drawing.Point(127, 137);
            cmbSaveNewProjectCode.Name = "cmbSaveNewProjectCode";
            cmbSaveNewProjectCode.Size = new System.Drawing.Size(136, 30);
            cmbSaveNewProjectCode.TabIndex = 24;
            cmbSaveNewProjectCode.Text = "Save New Project Code";
            // 
            // textBox4
            // 
            textBox4.Enabled = false;
            textBox4.Location = new System.Drawing.Point(127, 74);
            textBox4.Name = "textBox4";
            textBox4.Size = new System.Drawing.Size(136, 20);
            textBox4.TabIndex = 20;
            // 
            // label99
            // 
            label99.Location = new System.Drawing.Point(15, 103);
            label99.Name = "label99";
            label99.Size = new System.Drawing.Size(93, 20);
            label99.TabIndex = 23;
            label99.Text = "New Project Code";
            // 
            // label100
            // 
            label100.Location = new System.Drawing.Point(15, 75);
            label100.Name = "label100";
            label100.Size = new System.Drawing.Size(123, 20);
            label100.TabIndex = 21;
            label100.Text = "Current Project Code";
            // 
            // cmbProjectCode
            // 
            cmbProjectCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbProjectCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbProjectCode.Location = new System.Drawing.Point(127, 100);
            cmbProjectCode.Name = "cmbProjectCode";
            cmbProjectCode.Size = new System.Drawing.Size(136, 21);
            cmbProjectCode.TabIndex = 22;
            // 
            // groupBox21
            // 
            groupBox21.Controls.Add(label101);
            groupBox21.Controls.Add(textBox5);
            groupBox21.Controls.Add(cmbSupplier);
            groupBox21.Controls.Add(cmbPONumber);
            groupBox21.Controls.Add(cmdChangeSupplierOnInvoice);
            groupBox21.Controls.Add(label102);
            groupBox21.Controls.Add(label103);
            groupBox21.Location = new System.Drawing.Point(12, 230);
            groupBox21.Name = "groupBox21";
            groupBox21.Size = new System.Drawing.Size(239, 173);
            groupBox21.TabIndex = 27;
            groupBox21.TabStop = false;
            groupBox21.Text = "Change Supplier on Purchase Order";
            // 
            // label101
            // 
            label101.Location = new System.Drawing.Point(6, 50);
            label101.Name = "label101";
            label101.Size = new System.Drawing.Size(85, 20);
            label101.TabIndex = 19;
            label101.Text = "Current Supplier";
            // 
            // textBox5
            // 
            textBox5.Enabled = false;
            textBox5.Location = new System.Drawing.Point(93, 48);
            textBox5.Name = "textBox5";
            textBox5.Size = new System.Drawing.Size(136, 20);
            textBox5.TabIndex = 18;
            // 
            // cmbSupplier
            // 
            cmbSupplier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbSupplier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbSupplier.Location = new System.Drawing.Point(93, 74);
            cmbSupplier.Name = "cmbSupplier";
            cmbSupplier.Size = new System.Drawing.Size(136, 21);
            cmbSupplier.TabIndex = 16;
            // 
            // cmbPONumber
            // 
            cmbPONumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbPONumber.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbPONumber.Location = new System.Drawing.Point(93, 22);
            cmbPONumber.Name = "cmbPONumber";
            cmbPONumber.Size = new System.Drawing.Size(136, 21);
            cmbPONumber.TabIndex = 13;
            // 
            // cmdChangeSupplierOnInvoice
            // 
            cmdChangeSupplierOnInvoice.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdChangeSupplierOnInvoice.Location = new System.Drawing.Point(133, 137);
            cmdChangeSupplierOnInvoice.Name = "cmdChangeSupplierOnInvoice";
            cmdChangeSupplierOnInvoice.Size = new System.Drawing.Size(100, 30);
            cmdChangeSupplierOnInvoice.TabIndex = 12;
            cmdChangeSupplierOnInvoice.Text = "Change Supplier";
            // 
            // label102
            // 
            label102.Location = new System.Drawing.Point(4, 76);
            label102.Name = "label102";
            label102.Size = new System.Drawing.Size(72, 20);
            label102.TabIndex = 11;
            label102.Text = "New Supplier";
            // 
            // label103
            // 
            label103.Location = new System.Drawing.Point(6, 27);
            label103.Name = "label103";
            label103.Size = new System.Drawing.Size(85, 20);
            label103.TabIndex = 10;
            label103.Text = "PO Number";
            // 
            // groupBox22
            // 
            groupBox22.Controls.Add(cmdResetPrintStatus);
            groupBox22.Controls.Add(txtItem);
            groupBox22.Controls.Add(txtInvNote);
            groupBox22.Controls.Add(btnChangeNote);
            groupBox22.Controls.Add(txtNote);
            groupBox22.Controls.Add(label104);
            groupBox22.Controls.Add(label105);
            groupBox22.Controls.Add(label106);
            groupBox22.Location = new System.Drawing.Point(478, 39);
            groupBox22.Name = "groupBox22";
            groupBox22.Size = new System.Drawing.Size(258, 183);
            groupBox22.TabIndex = 25;
            groupBox22.TabStop = false;
            groupBox22.Text = "Change Notes on Invoice";
            // 
            // cmdResetPrintStatus
            // 
            cmdResetPrintStatus.Enabled = false;
            cmdResetPrintStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdResetPrintStatus.Location = new System.Drawing.Point(46, 147);
            cmdResetPrintStatus.Name = "cmdResetPrintStatus";
            cmdResetPrintStatus.Size = new System.Drawing.Size(100, 30);
            cmdResetPrintStatus.TabIndex = 15;
            cmdResetPrintStatus.Text = "Reset Print Status";
            // 
            // txtItem
            // 
            txtItem.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtItem.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtItem.Location = new System.Drawing.Point(116, 50);
            txtItem.Name = "txtItem";
            txtItem.Size = new System.Drawing.Size(136, 21);
            txtItem.TabIndex = 14;
            // 
            // txtInvNote
            // 
            txtInvNote.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtInvNote.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtInvNote.Location = new System.Drawing.Point(116, 22);
            txtInvNote.Name = "txtInvNote";
            txtInvNote.Size = new System.Drawing.Size(136, 21);
            txtInvNote.TabIndex = 13;
            // 
            // btnChangeNote
            // 
            btnChangeNote.Enabled = false;
            btnChangeNote.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnChangeNote.Location = new System.Drawing.Point(152, 147);
            btnChangeNote.Name = "btnChangeNote";
            btnChangeNote.Size = new System.Drawing.Size(100, 30);
            btnChangeNote.TabIndex = 8;
            btnChangeNote.Text = "Change Note";
            // 
            // txtNote
            // 
            txtNote.Enabled = false;
            txtNote.Location = new System.Drawing.Point(116, 81);
            txtNote.Multiline = true;
            txtNote.Name = "txtNote";
            txtNote.Size = new System.Drawing.Size(136, 56);
            txtNote.TabIndex = 7;
            // 
            // label104
            // 
            label104.Location = new System.Drawing.Point(12, 81);
            label104.Name = "label104";
            label104.Size = new System.Drawing.Size(96, 20);
            label104.TabIndex = 6;
            label104.Text = "New Note";
            // 
            // label105
            // 
            label105.Location = new System.Drawing.Point(12, 49);
            label105.Name = "label105";
            label105.Size = new System.Drawing.Size(96, 20);
            label105.TabIndex = 4;
            label105.Text = "Item Code";
            // 
            // label106
            // 
            label106.Location = new System.Drawing.Point(12, 25);
            label106.Name = "label106";
            label106.Size = new System.Drawing.Size(96, 20);
            label106.TabIndex = 1;
            label106.Text = "Invoice No";
            // 
            // groupBox23
            // 
            groupBox23.Controls.Add(txtSONum2);
            groupBox23.Controls.Add(cmdChangeSOOrder);
            groupBox23.Controls.Add(lbl_inv_or_no_EON);
            groupBox23.Controls.Add(label107);
            groupBox23.Controls.Add(txtSOExtOrdNo);
            groupBox23.Location = new System.Drawing.Point(238, 40);
            groupBox23.Name = "groupBox23";
            groupBox23.Size = new System.Drawing.Size(235, 182);
            groupBox23.TabIndex = 24;
            groupBox23.TabStop = false;
            groupBox23.Text = "Change External Order No";
            // 
            // txtSONum2
            // 
            txtSONum2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtSONum2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtSONum2.Location = new System.Drawing.Point(108, 24);
            txtSONum2.Name = "txtSONum2";
            txtSONum2.Size = new System.Drawing.Size(120, 21);
            txtSONum2.TabIndex = 8;
            // 
            // cmdChangeSOOrder
            // 
            cmdChangeSOOrder.Enabled = false;
            cmdChangeSOOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdChangeSOOrder.Location = new System.Drawing.Point(128, 147);
            cmdChangeSOOrder.Name = "cmdChangeSOOrder";
            cmdChangeSOOrder.Size = new System.Drawing.Size(100, 30);
            cmdChangeSOOrder.TabIndex = 6;
            cmdChangeSOOrder.Text = "Change Order";
            // 
            // lbl_inv_or_no_EON
            // 
            lbl_inv_or_no_EON.Location = new System.Drawing.Point(10, 24);
            lbl_inv_or_no_EON.Name = "lbl_inv_or_no_EON";
            lbl_inv_or_no_EON.Size = new System.Drawing.Size(96, 20);
            lbl_inv_or_no_EON.TabIndex = 3;
            lbl_inv_or_no_EON.Text = "Invoice No";
            // 
            // label107
            // 
            label107.Location = new System.Drawing.Point(10, 52);
            label107.Name = "label107";
            label107.Size = new System.Drawing.Size(96, 20);
            label107.TabIndex = 2;
            label107.Text = "New Ext Ord Num";
            // 
            // txtSOExtOrdNo
            // 
            txtSOExtOrdNo.Enabled = false;
            txtSOExtOrdNo.Location = new System.Drawing.Point(108, 52);
            txtSOExtOrdNo.Name = "txtSOExtOrdNo";
            txtSOExtOrdNo.Size = new System.Drawing.Size(120, 20);
            txtSOExtOrdNo.TabIndex = 5;
            // 
            // groupBox24
            // 
            groupBox24.Controls.Add(txtLineNo);
            groupBox24.Controls.Add(txtSORepCode);
            groupBox24.Controls.Add(txtSONum);
            groupBox24.Controls.Add(label108);
            groupBox24.Controls.Add(cmdChangeSORep);
            groupBox24.Controls.Add(lbl_New_Rep_Code);
            groupBox24.Controls.Add(lbl_inv_or_no_Rep_Code);
            groupBox24.Location = new System.Drawing.Point(12, 40);
            groupBox24.Name = "groupBox24";
            groupBox24.Size = new System.Drawing.Size(221, 182);
            groupBox24.TabIndex = 23;
            groupBox24.TabStop = false;
            groupBox24.Text = "Change Rep Code";
            // 
            // txtLineNo
            // 
            txtLineNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtLineNo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtLineNo.Location = new System.Drawing.Point(94, 51);
            txtLineNo.Name = "txtLineNo";
            txtLineNo.Size = new System.Drawing.Size(120, 21);
            txtLineNo.TabIndex = 10;
            // 
            // txtSORepCode
            // 
            txtSORepCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtSORepCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtSORepCode.Enabled = false;
            txtSORepCode.Location = new System.Drawing.Point(94, 80);
            txtSORepCode.Name = "txtSORepCode";
            txtSORepCode.Size = new System.Drawing.Size(120, 21);
            txtSORepCode.TabIndex = 8;
            // 
            // txtSONum
            // 
            txtSONum.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtSONum.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtSONum.Location = new System.Drawing.Point(93, 24);
            txtSONum.Name = "txtSONum";
            txtSONum.Size = new System.Drawing.Size(120, 21);
            txtSONum.TabIndex = 7;
            // 
            // label108
            // 
            label108.Location = new System.Drawing.Point(8, 51);
            label108.Name = "label108";
            label108.Size = new System.Drawing.Size(96, 20);
            label108.TabIndex = 9;
            label108.Text = "Line No";
            // 
            // cmdChangeSORep
            // 
            cmdChangeSORep.Enabled = false;
            cmdChangeSORep.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdChangeSORep.Location = new System.Drawing.Point(114, 148);
            cmdChangeSORep.Name = "cmdChangeSORep";
            cmdChangeSORep.Size = new System.Drawing.Size(100, 30);
            cmdChangeSORep.TabIndex = 4;
            cmdChangeSORep.Text = "Change Rep";
            // 
            // lbl_New_Rep_Code
            // 
            lbl_New_Rep_Code.Location = new System.Drawing.Point(8, 78);
            lbl_New_Rep_Code.Name = "lbl_New_Rep_Code";
            lbl_New_Rep_Code.Size = new System.Drawing.Size(96, 20);
            lbl_New_Rep_Code.TabIndex = 1;
            lbl_New_Rep_Code.Text = "New Rep Code";
            // 
            // lbl_inv_or_no_Rep_Code
            // 
            lbl_inv_or_no_Rep_Code.Location = new System.Drawing.Point(8, 24);
            lbl_inv_or_no_Rep_Code.Name = "lbl_inv_or_no_Rep_Code";
            lbl_inv_or_no_Rep_Code.Size = new System.Drawing.Size(96, 20);
            lbl_inv_or_no_Rep_Code.TabIndex = 0;
            lbl_inv_or_no_Rep_Code.Text = "Invoice No";
            // 
            // rdbSOI
            // 
            rdbSOI.Location = new System.Drawing.Point(24, 16);
            rdbSOI.Name = "rdbSOI";
            rdbSOI.Size = new System.Drawing.Size(112, 16);
            rdbSOI.TabIndex = 21;
            rdbSOI.Text = "Invoice Number";
            // 
            // rdbSOO
            // 
            rdbSOO.Location = new System.Drawing.Point(232, 16);
            rdbSOO.Name = "rdbSOO";
            rdbSOO.Size = new System.Drawing.Size(104, 16);
            rdbSOO.TabIndex = 22;
            rdbSOO.Text = "Order Number";
            // 
            // rdbJN
            // 
            rdbJN.Location = new System.Drawing.Point(456, 16);
            rdbJN.Name = "rdbJN";
            rdbJN.Size = new System.Drawing.Size(104, 16);
            rdbJN.TabIndex = 26;
            rdbJN.Text = "Job Number";
            // 
            // tabICV
            // 
            tabICV.Controls.Add(groupBox25);
            tabICV.Controls.Add(gbAN);
            tabICV.Controls.Add(groupBox26);
            tabICV.Controls.Add(groupBox27);
            tabICV.Controls.Add(groupBox28);
            tabICV.Location = new System.Drawing.Point(4, 22);
            tabICV.Name = "tabICV";
            tabICV.Size = new System.Drawing.Size(1008, 545);
            tabICV.TabIndex = 4;
            tabICV.Text = "Change Codes";
            tabICV.UseVisualStyleBackColor = true;
            // 
            // groupBox25
            // 
            groupBox25.Controls.Add(textBox6);
            groupBox25.Controls.Add(textBox7);
            groupBox25.Controls.Add(txtCurrentAssetCode);
            groupBox25.Controls.Add(button3);
            groupBox25.Controls.Add(label109);
            groupBox25.Controls.Add(label110);
            groupBox25.Location = new System.Drawing.Point(16, 191);
            groupBox25.Name = "groupBox25";
            groupBox25.Size = new System.Drawing.Size(253, 156);
            groupBox25.TabIndex = 18;
            groupBox25.TabStop = false;
            groupBox25.Text = "Change Asset Code";
            // 
            // textBox6
            // 
            textBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox6.Location = new System.Drawing.Point(10, 51);
            textBox6.Name = "textBox6";
            textBox6.ReadOnly = true;
            textBox6.Size = new System.Drawing.Size(231, 20);
            textBox6.TabIndex = 42;
            textBox6.Text = "Description";
            // 
            // textBox7
            // 
            textBox7.Location = new System.Drawing.Point(96, 78);
            textBox7.Name = "textBox7";
            textBox7.Size = new System.Drawing.Size(145, 20);
            textBox7.TabIndex = 9;
            // 
            // txtCurrentAssetCode
            // 
            txtCurrentAssetCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtCurrentAssetCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtCurrentAssetCode.Location = new System.Drawing.Point(97, 22);
            txtCurrentAssetCode.Name = "txtCurrentAssetCode";
            txtCurrentAssetCode.Size = new System.Drawing.Size(144, 21);
            txtCurrentAssetCode.TabIndex = 13;
            // 
            // button3
            // 
            button3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            button3.Location = new System.Drawing.Point(141, 113);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(100, 30);
            button3.TabIndex = 12;
            button3.Text = "Change Code";
            // 
            // label109
            // 
            label109.Location = new System.Drawing.Point(10, 79);
            label109.Name = "label109";
            label109.Size = new System.Drawing.Size(72, 20);
            label109.TabIndex = 11;
            label109.Text = "New Code";
            // 
            // label110
            // 
            label110.Location = new System.Drawing.Point(10, 25);
            label110.Name = "label110";
            label110.Size = new System.Drawing.Size(86, 20);
            label110.TabIndex = 10;
            label110.Text = "Current Code";
            // 
            // gbAN
            // 
            gbAN.Controls.Add(lblDescription);
            gbAN.Controls.Add(txtOldAcc);
            gbAN.Controls.Add(btnAccount);
            gbAN.Controls.Add(textBox8);
            gbAN.Controls.Add(label111);
            gbAN.Controls.Add(label112);
            gbAN.Location = new System.Drawing.Point(274, 192);
            gbAN.Name = "gbAN";
            gbAN.Size = new System.Drawing.Size(270, 155);
            gbAN.TabIndex = 17;
            gbAN.TabStop = false;
            gbAN.Text = "Change GL Account Numbers";
            // 
            // lblDescription
            // 
            lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDescription.Location = new System.Drawing.Point(10, 51);
            lblDescription.Name = "lblDescription";
            lblDescription.ReadOnly = true;
            lblDescription.Size = new System.Drawing.Size(251, 20);
            lblDescription.TabIndex = 42;
            lblDescription.Text = "Description";
            // 
            // txtOldAcc
            // 
            txtOldAcc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtOldAcc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtOldAcc.Location = new System.Drawing.Point(87, 22);
            txtOldAcc.Name = "txtOldAcc";
            txtOldAcc.Size = new System.Drawing.Size(171, 21);
            txtOldAcc.TabIndex = 16;
            // 
            // btnAccount
            // 
            btnAccount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnAccount.Location = new System.Drawing.Point(158, 112);
            btnAccount.Name = "btnAccount";
            btnAccount.Size = new System.Drawing.Size(100, 30);
            btnAccount.TabIndex = 9;
            btnAccount.Text = "Change Code";
            // 
            // textBox8
            // 
            textBox8.Location = new System.Drawing.Point(90, 78);
            textBox8.Name = "textBox8";
            textBox8.Size = new System.Drawing.Size(171, 20);
            textBox8.TabIndex = 3;
            // 
            // label111
            // 
            label111.Location = new System.Drawing.Point(10, 83);
            label111.Name = "label111";
            label111.Size = new System.Drawing.Size(103, 20);
            label111.TabIndex = 1;
            label111.Text = "New Code";
            // 
            // label112
            // 
            label112.Location = new System.Drawing.Point(10, 26);
            label112.Name = "label112";
            label112.Size = new System.Drawing.Size(120, 20);
            label112.TabIndex = 0;
            label112.Text = "Current Code";
            // 
            // groupBox26
            // 
            groupBox26.Controls.Add(textBox9);
            groupBox26.Controls.Add(txtCurrentVendorCode);
            groupBox26.Controls.Add(button4);
            groupBox26.Controls.Add(label113);
            groupBox26.Controls.Add(label114);
            groupBox26.Controls.Add(textBox10);
            groupBox26.Location = new System.Drawing.Point(275, 16);
            groupBox26.Name = "groupBox26";
            groupBox26.Size = new System.Drawing.Size(270, 165);
            groupBox26.TabIndex = 16;
            groupBox26.TabStop = false;
            groupBox26.Text = "Change Supplier Code";
            // 
            // textBox9
            // 
            textBox9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox9.Location = new System.Drawing.Point(10, 47);
            textBox9.Name = "textBox9";
            textBox9.ReadOnly = true;
            textBox9.Size = new System.Drawing.Size(250, 20);
            textBox9.TabIndex = 42;
            textBox9.Text = "Description";
            // 
            // txtCurrentVendorCode
            // 
            txtCurrentVendorCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtCurrentVendorCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtCurrentVendorCode.Location = new System.Drawing.Point(89, 20);
            txtCurrentVendorCode.Name = "txtCurrentVendorCode";
            txtCurrentVendorCode.Size = new System.Drawing.Size(171, 21);
            txtCurrentVendorCode.TabIndex = 17;
            // 
            // button4
            // 
            button4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            button4.Location = new System.Drawing.Point(160, 122);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(100, 30);
            button4.TabIndex = 16;
            button4.Text = "Change Code";
            // 
            // label113
            // 
            label113.Location = new System.Drawing.Point(10, 75);
            label113.Name = "label113";
            label113.Size = new System.Drawing.Size(72, 20);
            label113.TabIndex = 15;
            label113.Text = "New Code";
            // 
            // label114
            // 
            label114.Location = new System.Drawing.Point(10, 21);
            label114.Name = "label114";
            label114.Size = new System.Drawing.Size(72, 20);
            label114.TabIndex = 14;
            label114.Text = "Current Code";
            // 
            // textBox10
            // 
            textBox10.Location = new System.Drawing.Point(89, 74);
            textBox10.Name = "textBox10";
            textBox10.Size = new System.Drawing.Size(171, 20);
            textBox10.TabIndex = 13;
            // 
            // groupBox27
            // 
            groupBox27.Controls.Add(checkBox1);
            groupBox27.Controls.Add(label115);
            groupBox27.Controls.Add(label116);
            groupBox27.Controls.Add(txtGroup);
            groupBox27.Controls.Add(txtCurrentCustomerCode);
            groupBox27.Controls.Add(button5);
            groupBox27.Controls.Add(label117);
            groupBox27.Controls.Add(label118);
            groupBox27.Controls.Add(textBox11);
            groupBox27.Location = new System.Drawing.Point(556, 16);
            groupBox27.Name = "groupBox27";
            groupBox27.Size = new System.Drawing.Size(247, 165);
            groupBox27.TabIndex = 15;
            groupBox27.TabStop = false;
            groupBox27.Text = "Change Customer Code";
            // 
            // checkBox1
            // 
            checkBox1.Location = new System.Drawing.Point(96, 103);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(16, 24);
            checkBox1.TabIndex = 19;
            // 
            // label115
            // 
            label115.Location = new System.Drawing.Point(10, 106);
            label115.Name = "label115";
            label115.Size = new System.Drawing.Size(96, 20);
            label115.TabIndex = 18;
            label115.Text = "Active";
            // 
            // label116
            // 
            label116.Location = new System.Drawing.Point(10, 49);
            label116.Name = "label116";
            label116.Size = new System.Drawing.Size(72, 20);
            label116.TabIndex = 17;
            label116.Text = "Group";
            // 
            // txtGroup
            // 
            txtGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtGroup.Location = new System.Drawing.Point(96, 49);
            txtGroup.Name = "txtGroup";
            txtGroup.Size = new System.Drawing.Size(136, 21);
            txtGroup.TabIndex = 16;
            // 
            // txtCurrentCustomerCode
            // 
            txtCurrentCustomerCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtCurrentCustomerCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtCurrentCustomerCode.Location = new System.Drawing.Point(96, 21);
            txtCurrentCustomerCode.Name = "txtCurrentCustomerCode";
            txtCurrentCustomerCode.Size = new System.Drawing.Size(136, 21);
            txtCurrentCustomerCode.TabIndex = 15;
            // 
            // button5
            // 
            button5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            button5.Location = new System.Drawing.Point(132, 121);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(100, 30);
            button5.TabIndex = 14;
            button5.Text = "Change Code";
            // 
            // label117
            // 
            label117.Location = new System.Drawing.Point(10, 78);
            label117.Name = "label117";
            label117.Size = new System.Drawing.Size(72, 20);
            label117.TabIndex = 13;
            label117.Text = "New Code";
            // 
            // label118
            // 
            label118.Location = new System.Drawing.Point(10, 20);
            label118.Name = "label118";
            label118.Size = new System.Drawing.Size(72, 20);
            label118.TabIndex = 12;
            label118.Text = "Current Code";
            // 
            // textBox11
            // 
            textBox11.Location = new System.Drawing.Point(96, 78);
            textBox11.Name = "textBox11";
            textBox11.Size = new System.Drawing.Size(136, 20);
            textBox11.TabIndex = 11;
            // 
            // groupBox28
            // 
            groupBox28.Controls.Add(textBox12);
            groupBox28.Controls.Add(txtCurrentInventoryCode);
            groupBox28.Controls.Add(button6);
            groupBox28.Controls.Add(label119);
            groupBox28.Controls.Add(label120);
            groupBox28.Controls.Add(textBox13);
            groupBox28.Location = new System.Drawing.Point(16, 16);
            groupBox28.Name = "groupBox28";
            groupBox28.Size = new System.Drawing.Size(253, 165);
            groupBox28.TabIndex = 14;
            groupBox28.TabStop = false;
            groupBox28.Text = "Change Inventory Code";
            // 
            // textBox12
            // 
            textBox12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox12.Location = new System.Drawing.Point(10, 47);
            textBox12.Name = "textBox12";
            textBox12.ReadOnly = true;
            textBox12.Size = new System.Drawing.Size(231, 20);
            textBox12.TabIndex = 41;
            textBox12.Text = "Description";
            // 
            // txtCurrentInventoryCode
            // 
            txtCurrentInventoryCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtCurrentInventoryCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtCurrentInventoryCode.Location = new System.Drawing.Point(96, 20);
            txtCurrentInventoryCode.Name = "txtCurrentInventoryCode";
            txtCurrentInventoryCode.Size = new System.Drawing.Size(145, 21);
            txtCurrentInventoryCode.TabIndex = 13;
            // 
            // button6
            // 
            button6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            button6.Location = new System.Drawing.Point(141, 121);
            button6.Name = "button6";
            button6.Size = new System.Drawing.Size(100, 30);
            button6.TabIndex = 12;
            button6.Text = "Change Code";
            // 
            // label119
            // 
            label119.Location = new System.Drawing.Point(10, 75);
            label119.Name = "label119";
            label119.Size = new System.Drawing.Size(72, 20);
            label119.TabIndex = 11;
            label119.Text = "New Code";
            // 
            // label120
            // 
            label120.Location = new System.Drawing.Point(10, 21);
            label120.Name = "label120";
            label120.Size = new System.Drawing.Size(72, 20);
            label120.TabIndex = 10;
            label120.Text = "Current Code";
            // 
            // textBox13
            // 
            textBox13.Location = new System.Drawing.Point(96, 75);
            textBox13.Name = "textBox13";
            textBox13.Size = new System.Drawing.Size(145, 20);
            textBox13.TabIndex = 9;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(TransDate);
            tabPage3.Controls.Add(label121);
            tabPage3.Controls.Add(btnCheck);
            tabPage3.Controls.Add(lblGainLossAccount);
            tabPage3.Controls.Add(btnUpdate);
            tabPage3.Controls.Add(lblGLA);
            tabPage3.Controls.Add(lblCurr);
            tabPage3.Controls.Add(DGForeign);
            tabPage3.Controls.Add(cbcur);
            tabPage3.Controls.Add(lblCur);
            tabPage3.Controls.Add(cbDebtorsAccount);
            tabPage3.Controls.Add(lblDA);
            tabPage3.Location = new System.Drawing.Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new System.Windows.Forms.Padding(3);
            tabPage3.Size = new System.Drawing.Size(1008, 545);
            tabPage3.TabIndex = 6;
            tabPage3.Text = "Revalue Foreign Currency Debtors";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // TransDate
            // 
            TransDate.Location = new System.Drawing.Point(581, 14);
            TransDate.Name = "TransDate";
            TransDate.Size = new System.Drawing.Size(200, 20);
            TransDate.TabIndex = 26;
            // 
            // label121
            // 
            label121.Location = new System.Drawing.Point(475, 16);
            label121.Name = "label121";
            label121.Size = new System.Drawing.Size(89, 20);
            label121.TabIndex = 25;
            label121.Text = "Transaction Date";
            // 
            // btnCheck
            // 
            btnCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnCheck.Location = new System.Drawing.Point(10, 507);
            btnCheck.Name = "btnCheck";
            btnCheck.Size = new System.Drawing.Size(100, 29);
            btnCheck.TabIndex = 24;
            btnCheck.Text = "Check All/None";
            btnCheck.UseVisualStyleBackColor = true;
            // 
            // lblGainLossAccount
            // 
            lblGainLossAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblGainLossAccount.Location = new System.Drawing.Point(261, 514);
            lblGainLossAccount.Name = "lblGainLossAccount";
            lblGainLossAccount.Size = new System.Drawing.Size(226, 20);
            lblGainLossAccount.TabIndex = 23;
            lblGainLossAccount.Text = "Please select an Account from the tools menu.";
            // 
            // btnUpdate
            // 
            btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnUpdate.Location = new System.Drawing.Point(899, 507);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new System.Drawing.Size(100, 29);
            btnUpdate.TabIndex = 22;
            btnUpdate.Text = "&Update";
            btnUpdate.UseVisualStyleBackColor = true;
            // 
            // lblGLA
            // 
            lblGLA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblGLA.Location = new System.Drawing.Point(137, 514);
            lblGLA.Name = "lblGLA";
            lblGLA.Size = new System.Drawing.Size(105, 20);
            lblGLA.TabIndex = 19;
            lblGLA.Text = "Gain / Loss Account";
            // 
            // lblCurr
            // 
            lblCurr.Location = new System.Drawing.Point(261, 16);
            lblCurr.Name = "lblCurr";
            lblCurr.Size = new System.Drawing.Size(124, 20);
            lblCurr.TabIndex = 17;
            lblCurr.Text = "Current Exchange Rate: ";
            // 
            // DGForeign
            // 
            DGForeign.AllowUserToAddRows = false;
            DGForeign.AllowUserToDeleteRows = false;
            DGForeign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            DGForeign.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGForeign.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            ChBoxCur,
            ColAcc,
            colCust,
            colDate,
            colDebit,
            colCredit,
            ColExchange,
            colForDebit,
            colForCredt,
            ColDesc,
            colIdex});
            DGForeign.Location = new System.Drawing.Point(10, 40);
            DGForeign.Name = "DGForeign";
            DGForeign.RowTemplate.Height = 24;
            DGForeign.Size = new System.Drawing.Size(989, 461);
            DGForeign.TabIndex = 14;
            // 
            // ChBoxCur
            // 
            ChBoxCur.HeaderText = "Update";
            ChBoxCur.Name = "ChBoxCur";
            // 
            // ColAcc
            // 
            ColAcc.HeaderText = "Account";
            ColAcc.Name = "ColAcc";
            ColAcc.ReadOnly = true;
            // 
            // colCust
            // 
            colCust.HeaderText = "Customer";
            colCust.Name = "colCust";
            colCust.ReadOnly = true;
            // 
            // colDate
            // 
            colDate.HeaderText = "Date";
            colDate.Name = "colDate";
            colDate.ReadOnly = true;
            // 
            // colDebit
            // 
            colDebit.HeaderText = "Debit";
            colDebit.Name = "colDebit";
            colDebit.ReadOnly = true;
            // 
            // colCredit
            // 
            colCredit.HeaderText = "Credit";
            colCredit.Name = "colCredit";
            colCredit.ReadOnly = true;
            // 
            // ColExchange
            // 
            ColExchange.HeaderText = "Exchange Rate";
            ColExchange.Name = "ColExchange";
            ColExchange.ReadOnly = true;
            // 
            // colForDebit
            // 
            colForDebit.HeaderText = "Foreign Debit";
            colForDebit.Name = "colForDebit";
            colForDebit.ReadOnly = true;
            // 
            // colForCredt
            // 
            colForCredt.HeaderText = "Foreign Credit";
            colForCredt.Name = "colForCredt";
            colForCredt.ReadOnly = true;
            // 
            // ColDesc
            // 
            ColDesc.HeaderText = "Description";
            ColDesc.Name = "ColDesc";
            ColDesc.ReadOnly = true;
            // 
            // colIdex
            // 
            colIdex.HeaderText = "Index";
            colIdex.Name = "colIdex";
            colIdex.ReadOnly = true;
            colIdex.Visible = false;
            // 
            // cbcur
            // 
            cbcur.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cbcur.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cbcur.FormattingEnabled = true;
            cbcur.Location = new System.Drawing.Point(84, 13);
            cbcur.Name = "cbcur";
            cbcur.Size = new System.Drawing.Size(171, 21);
            cbcur.TabIndex = 13;
            // 
            // lblCur
            // 
            lblCur.Location = new System.Drawing.Point(23, 16);
            lblCur.Name = "lblCur";
            lblCur.Size = new System.Drawing.Size(49, 20);
            lblCur.TabIndex = 12;
            lblCur.Text = "Currency";
            // 
            // cbDebtorsAccount
            // 
            cbDebtorsAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cbDebtorsAccount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cbDebtorsAccount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cbDebtorsAccount.FormattingEnabled = true;
            cbDebtorsAccount.Location = new System.Drawing.Point(163, 413);
            cbDebtorsAccount.Name = "cbDebtorsAccount";
            cbDebtorsAccount.Size = new System.Drawing.Size(178, 21);
            cbDebtorsAccount.TabIndex = 20;
            cbDebtorsAccount.Visible = false;
            // 
            // lblDA
            // 
            lblDA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblDA.Location = new System.Drawing.Point(13, 417);
            lblDA.Name = "lblDA";
            lblDA.Size = new System.Drawing.Size(87, 20);
            lblDA.TabIndex = 18;
            lblDA.Text = "Debtors Account";
            lblDA.Visible = false;
            // 
            // tabPage16
            // 
            tabPage16.Controls.Add(dataGridForeign);
            tabPage16.Controls.Add(dtTransDate);
            tabPage16.Controls.Add(label122);
            tabPage16.Controls.Add(cmbCheck);
            tabPage16.Controls.Add(lblGainLossAccount2);
            tabPage16.Controls.Add(cmdUpdate);
            tabPage16.Controls.Add(label123);
            tabPage16.Controls.Add(lblCurrentExRate);
            tabPage16.Controls.Add(cmbCur);
            tabPage16.Controls.Add(label124);
            tabPage16.Location = new System.Drawing.Point(4, 22);
            tabPage16.Name = "tabPage16";
            tabPage16.Padding = new System.Windows.Forms.Padding(3);
            tabPage16.Size = new System.Drawing.Size(1008, 545);
            tabPage16.TabIndex = 12;
            tabPage16.Text = "Revalue Foreign Currency Creditors";
            tabPage16.UseVisualStyleBackColor = true;
            // 
            // dataGridForeign
            // 
            dataGridForeign.AllowUserToAddRows = false;
            dataGridForeign.AllowUserToDeleteRows = false;
            dataGridForeign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            dataGridForeign.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridForeign.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewCheckBoxColumn2,
            dataGridViewTextBoxColumn11,
            dataGridViewTextBoxColumn12,
            dataGridViewTextBoxColumn13,
            dataGridViewTextBoxColumn14,
            dataGridViewTextBoxColumn15,
            dataGridViewTextBoxColumn16,
            dataGridViewTextBoxColumn17,
            dataGridViewTextBoxColumn18,
            dataGridViewTextBoxColumn19,
            dataGridViewTextBoxColumn20});
            dataGridForeign.Location = new System.Drawing.Point(10, 40);
            dataGridForeign.Name = "dataGridForeign";
            dataGridForeign.RowTemplate.Height = 24;
            dataGridForeign.Size = new System.Drawing.Size(989, 461);
            dataGridForeign.TabIndex = 29;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            dataGridViewCheckBoxColumn2.HeaderText = "Update";
            dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            // 
            // dataGridViewTextBoxColumn11
            // 
            dataGridViewTextBoxColumn11.HeaderText = "Account";
            dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn12
            // 
            dataGridViewTextBoxColumn12.HeaderText = "Customer";
            dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn13
            // 
            dataGridViewTextBoxColumn13.HeaderText = "Date";
            dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn14
            // 
            dataGridViewTextBoxColumn14.HeaderText = "Debit";
            dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn15
            // 
            dataGridViewTextBoxColumn15.HeaderText = "Credit";
            dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn16
            // 
            dataGridViewTextBoxColumn16.HeaderText = "Exchange Rate";
            dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            dataGridViewTextBoxColumn16.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn17
            // 
            dataGridViewTextBoxColumn17.HeaderText = "Foreign Debit";
            dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            dataGridViewTextBoxColumn17.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn18
            // 
            dataGridViewTextBoxColumn18.HeaderText = "Foreign Credit";
            dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            dataGridViewTextBoxColumn18.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn19
            // 
            dataGridViewTextBoxColumn19.HeaderText = "Description";
            dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            dataGridViewTextBoxColumn19.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn20
            // 
            dataGridViewTextBoxColumn20.HeaderText = "Index";
            dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            dataGridViewTextBoxColumn20.ReadOnly = true;
            dataGridViewTextBoxColumn20.Visible = false;
            // 
            // dtTransDate
            // 
            dtTransDate.Location = new System.Drawing.Point(581, 14);
            dtTransDate.Name = "dtTransDate";
            dtTransDate.Size = new System.Drawing.Size(200, 20);
            dtTransDate.TabIndex = 36;
            // 
            // label122
            // 
            label122.Location = new System.Drawing.Point(475, 16);
            label122.Name = "label122";
            label122.Size = new System.Drawing.Size(89, 20);
            label122.TabIndex = 35;
            label122.Text = "Transaction Date";
            // 
            // cmbCheck
            // 
            cmbCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmbCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmbCheck.Location = new System.Drawing.Point(10, 507);
            cmbCheck.Name = "cmbCheck";
            cmbCheck.Size = new System.Drawing.Size(100, 29);
            cmbCheck.TabIndex = 34;
            cmbCheck.Text = "Check All/None";
            cmbCheck.UseVisualStyleBackColor = true;
            // 
            // lblGainLossAccount2
            // 
            lblGainLossAccount2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblGainLossAccount2.Location = new System.Drawing.Point(261, 514);
            lblGainLossAccount2.Name = "lblGainLossAccount2";
            lblGainLossAccount2.Size = new System.Drawing.Size(226, 20);
            lblGainLossAccount2.TabIndex = 33;
            lblGainLossAccount2.Text = "Please select an Account from the tools menu.";
            // 
            // cmdUpdate
            // 
            cmdUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            cmdUpdate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdUpdate.Location = new System.Drawing.Point(899, 507);
            cmdUpdate.Name = "cmdUpdate";
            cmdUpdate.Size = new System.Drawing.Size(100, 29);
            cmdUpdate.TabIndex = 32;
            cmdUpdate.Text = "&Update";
            cmdUpdate.UseVisualStyleBackColor = true;
            // 
            // label123
            // 
            label123.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            label123.Location = new System.Drawing.Point(137, 514);
            label123.Name = "label123";
            label123.Size = new System.Drawing.Size(105, 20);
            label123.TabIndex = 31;
            label123.Text = "Gain / Loss Account";
            // 
            // lblCurrentExRate
            // 
            lblCurrentExRate.Location = new System.Drawing.Point(261, 16);
            lblCurrentExRate.Name = "lblCurrentExRate";
            lblCurrentExRate.Size = new System.Drawing.Size(124, 20);
            lblCurrentExRate.TabIndex = 30;
            lblCurrentExRate.Text = "Current Exchange Rate: ";
            // 
            // cmbCur
            // 
            cmbCur.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbCur.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbCur.FormattingEnabled = true;
            cmbCur.Location = new System.Drawing.Point(84, 13);
            cmbCur.Name = "cmbCur";
            cmbCur.Size = new System.Drawing.Size(171, 21);
            cmbCur.TabIndex = 28;
            // 
            // label124
            // 
            label124.Location = new System.Drawing.Point(23, 16);
            label124.Name = "label124";
            label124.Size = new System.Drawing.Size(49, 20);
            label124.TabIndex = 27;
            label124.Text = "Currency";
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(groupBox30);
            tabPage5.Controls.Add(groupBox31);
            tabPage5.Location = new System.Drawing.Point(4, 22);
            tabPage5.Name = "tabPage5";
            tabPage5.Padding = new System.Windows.Forms.Padding(3);
            tabPage5.Size = new System.Drawing.Size(1008, 545);
            tabPage5.TabIndex = 13;
            tabPage5.Text = "Change Types";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox30
            // 
            groupBox30.Controls.Add(txtAccountCode);
            groupBox30.Controls.Add(label125);
            groupBox30.Controls.Add(label126);
            groupBox30.Controls.Add(cmdChangeAcc);
            groupBox30.Controls.Add(txtNewTypeDescription);
            groupBox30.Controls.Add(label127);
            groupBox30.Controls.Add(label128);
            groupBox30.Location = new System.Drawing.Point(20, 20);
            groupBox30.Name = "groupBox30";
            groupBox30.Size = new System.Drawing.Size(248, 176);
            groupBox30.TabIndex = 21;
            groupBox30.TabStop = false;
            groupBox30.Text = "GL Account Types";
            // 
            // txtAccountCode
            // 
            txtAccountCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtAccountCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtAccountCode.Location = new System.Drawing.Point(112, 24);
            txtAccountCode.Name = "txtAccountCode";
            txtAccountCode.Size = new System.Drawing.Size(128, 21);
            txtAccountCode.TabIndex = 11;
            // 
            // label125
            // 
            label125.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label125.Location = new System.Drawing.Point(112, 56);
            label125.Name = "label125";
            label125.Size = new System.Drawing.Size(128, 20);
            label125.TabIndex = 9;
            // 
            // label126
            // 
            label126.Location = new System.Drawing.Point(8, 56);
            label126.Name = "label126";
            label126.Size = new System.Drawing.Size(112, 20);
            label126.TabIndex = 10;
            label126.Text = "Account Description";
            // 
            // cmdChangeAcc
            // 
            cmdChangeAcc.Enabled = false;
            cmdChangeAcc.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdChangeAcc.Location = new System.Drawing.Point(112, 137);
            cmdChangeAcc.Name = "cmdChangeAcc";
            cmdChangeAcc.Size = new System.Drawing.Size(131, 30);
            cmdChangeAcc.TabIndex = 8;
            cmdChangeAcc.Text = "Change Description";
            // 
            // txtNewTypeDescription
            // 
            txtNewTypeDescription.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtNewTypeDescription.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtNewTypeDescription.Enabled = false;
            txtNewTypeDescription.Location = new System.Drawing.Point(112, 104);
            txtNewTypeDescription.Name = "txtNewTypeDescription";
            txtNewTypeDescription.Size = new System.Drawing.Size(128, 21);
            txtNewTypeDescription.TabIndex = 7;
            // 
            // label127
            // 
            label127.Location = new System.Drawing.Point(8, 104);
            label127.Name = "label127";
            label127.Size = new System.Drawing.Size(72, 20);
            label127.TabIndex = 5;
            label127.Text = "New Type Description";
            // 
            // label128
            // 
            label128.Location = new System.Drawing.Point(8, 24);
            label128.Name = "label128";
            label128.Size = new System.Drawing.Size(80, 20);
            label128.TabIndex = 4;
            label128.Text = "Account Code";
            // 
            // groupBox31
            // 
            groupBox31.Controls.Add(txtItemCode);
            groupBox31.Controls.Add(button7);
            groupBox31.Controls.Add(label129);
            groupBox31.Controls.Add(button8);
            groupBox31.Location = new System.Drawing.Point(274, 20);
            groupBox31.Name = "groupBox31";
            groupBox31.Size = new System.Drawing.Size(248, 176);
            groupBox31.TabIndex = 20;
            groupBox31.TabStop = false;
            groupBox31.Text = "Change Lot Item";
            // 
            // txtItemCode
            // 
            txtItemCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtItemCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            txtItemCode.Location = new System.Drawing.Point(112, 24);
            txtItemCode.Name = "txtItemCode";
            txtItemCode.Size = new System.Drawing.Size(128, 21);
            txtItemCode.TabIndex = 12;
            // 
            // button7
            // 
            button7.Enabled = false;
            button7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            button7.Location = new System.Drawing.Point(106, 103);
            button7.Name = "button7";
            button7.Size = new System.Drawing.Size(136, 30);
            button7.TabIndex = 4;
            button7.Text = "Turn Lot Tracking On";
            // 
            // label129
            // 
            label129.Location = new System.Drawing.Point(8, 24);
            label129.Name = "label129";
            label129.Size = new System.Drawing.Size(96, 20);
            label129.TabIndex = 0;
            label129.Text = "Item Code";
            // 
            // button8
            // 
            button8.Enabled = false;
            button8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            button8.Location = new System.Drawing.Point(106, 138);
            button8.Name = "button8";
            button8.Size = new System.Drawing.Size(136, 30);
            button8.TabIndex = 11;
            button8.Text = "Turn Lot Tracking Off";
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(groupBox32);
            tabPage4.Location = new System.Drawing.Point(4, 22);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new System.Windows.Forms.Padding(3);
            tabPage4.Size = new System.Drawing.Size(1008, 545);
            tabPage4.TabIndex = 14;
            tabPage4.Text = "Change Dates";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox32
            // 
            groupBox32.Controls.Add(label130);
            groupBox32.Controls.Add(rdbGL);
            groupBox32.Controls.Add(rdbAP);
            groupBox32.Controls.Add(rdbAR);
            groupBox32.Controls.Add(rdbInvoice);
            groupBox32.Controls.Add(dateTimePicker1);
            groupBox32.Controls.Add(cmdRefreshDateInvoiceNumbers);
            groupBox32.Controls.Add(cmbDateInvoiceNumber);
            groupBox32.Controls.Add(button9);
            groupBox32.Controls.Add(label131);
            groupBox32.Controls.Add(label132);
            groupBox32.Controls.Add(dateTimePicker2);
            groupBox32.Controls.Add(label133);
            groupBox32.Location = new System.Drawing.Point(11, 15);
            groupBox32.Name = "groupBox32";
            groupBox32.Size = new System.Drawing.Size(698, 147);
            groupBox32.TabIndex = 8;
            groupBox32.TabStop = false;
            groupBox32.Text = "Change Date on Invoice";
            // 
            // label130
            // 
            label130.Location = new System.Drawing.Point(416, 24);
            label130.Name = "label130";
            label130.Size = new System.Drawing.Size(116, 20);
            label130.TabIndex = 12;
            label130.Text = "If you dont see \r\nthe Reference you are \r\nlooking for try another \r\nmodule\r\n";
            // 
            // rdbGL
            // 
            rdbGL.AutoSize = true;
            rdbGL.Location = new System.Drawing.Point(544, 89);
            rdbGL.Name = "rdbGL";
            rdbGL.Size = new System.Drawing.Size(39, 17);
            rdbGL.TabIndex = 11;
            rdbGL.Text = "GL";
            rdbGL.UseVisualStyleBackColor = true;
            // 
            // rdbAP
            // 
            rdbAP.AutoSize = true;
            rdbAP.Location = new System.Drawing.Point(544, 66);
            rdbAP.Name = "rdbAP";
            rdbAP.Size = new System.Drawing.Size(39, 17);
            rdbAP.TabIndex = 10;
            rdbAP.Text = "AP";
            rdbAP.UseVisualStyleBackColor = true;
            // 
            // rdbAR
            // 
            rdbAR.AutoSize = true;
            rdbAR.Location = new System.Drawing.Point(544, 43);
            rdbAR.Name = "rdbAR";
            rdbAR.Size = new System.Drawing.Size(40, 17);
            rdbAR.TabIndex = 9;
            rdbAR.Text = "AR";
            rdbAR.UseVisualStyleBackColor = true;
            // 
            // rdbInvoice
            // 
            rdbInvoice.AutoSize = true;
            rdbInvoice.Checked = true;
            rdbInvoice.Location = new System.Drawing.Point(544, 20);
            rdbInvoice.Name = "rdbInvoice";
            rdbInvoice.Size = new System.Drawing.Size(60, 17);
            rdbInvoice.TabIndex = 8;
            rdbInvoice.TabStop = true;
            rdbInvoice.Text = "Invoice";
            rdbInvoice.UseVisualStyleBackColor = true;
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.Location = new System.Drawing.Point(89, 77);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new System.Drawing.Size(200, 20);
            dateTimePicker1.TabIndex = 4;
            // 
            // cmdRefreshDateInvoiceNumbers
            // 
            cmdRefreshDateInvoiceNumbers.Location = new System.Drawing.Point(295, 24);
            cmdRefreshDateInvoiceNumbers.Name = "cmdRefreshDateInvoiceNumbers";
            cmdRefreshDateInvoiceNumbers.Size = new System.Drawing.Size(100, 30);
            cmdRefreshDateInvoiceNumbers.TabIndex = 7;
            cmdRefreshDateInvoiceNumbers.Text = "Refresh";
            cmdRefreshDateInvoiceNumbers.UseVisualStyleBackColor = true;
            // 
            // cmbDateInvoiceNumber
            // 
            cmbDateInvoiceNumber.FormattingEnabled = true;
            cmbDateInvoiceNumber.Location = new System.Drawing.Point(89, 24);
            cmbDateInvoiceNumber.Name = "cmbDateInvoiceNumber";
            cmbDateInvoiceNumber.Size = new System.Drawing.Size(200, 21);
            cmbDateInvoiceNumber.TabIndex = 0;
            // 
            // button9
            // 
            button9.Location = new System.Drawing.Point(189, 103);
            button9.Name = "button9";
            button9.Size = new System.Drawing.Size(100, 30);
            button9.TabIndex = 6;
            button9.Text = "Save";
            button9.UseVisualStyleBackColor = true;
            // 
            // label131
            // 
            label131.Location = new System.Drawing.Point(14, 27);
            label131.Name = "label131";
            label131.Size = new System.Drawing.Size(62, 20);
            label131.TabIndex = 1;
            label131.Text = "Invoice No:";
            // 
            // label132
            // 
            label132.Location = new System.Drawing.Point(14, 81);
            label132.Name = "label132";
            label132.Size = new System.Drawing.Size(58, 20);
            label132.TabIndex = 5;
            label132.Text = "New Date:";
            // 
            // dateTimePicker2
            // 
            dateTimePicker2.Enabled = false;
            dateTimePicker2.Location = new System.Drawing.Point(89, 51);
            dateTimePicker2.Name = "dateTimePicker2";
            dateTimePicker2.Size = new System.Drawing.Size(200, 20);
            dateTimePicker2.TabIndex = 2;
            // 
            // label133
            // 
            label133.Location = new System.Drawing.Point(14, 55);
            label133.Name = "label133";
            label133.Size = new System.Drawing.Size(70, 20);
            label133.TabIndex = 3;
            label133.Text = "Current Date:";
            // 
            // tabPage6
            // 
            tabPage6.Controls.Add(label134);
            tabPage6.Controls.Add(label135);
            tabPage6.Controls.Add(label136);
            tabPage6.Controls.Add(cmdMoveHistory);
            tabPage6.Controls.Add(cmbItemTo);
            tabPage6.Controls.Add(cmbItemFrom);
            tabPage6.Location = new System.Drawing.Point(4, 22);
            tabPage6.Name = "tabPage6";
            tabPage6.Padding = new System.Windows.Forms.Padding(3);
            tabPage6.Size = new System.Drawing.Size(1008, 545);
            tabPage6.TabIndex = 15;
            tabPage6.Text = "Move History";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // label134
            // 
            label134.Location = new System.Drawing.Point(214, 51);
            label134.Name = "label134";
            label134.Size = new System.Drawing.Size(19, 20);
            label134.TabIndex = 5;
            label134.Text = "to:";
            // 
            // label135
            // 
            label135.Location = new System.Drawing.Point(50, 51);
            label135.Name = "label135";
            label135.Size = new System.Drawing.Size(33, 20);
            label135.TabIndex = 4;
            label135.Text = "From:";
            // 
            // label136
            // 
            label136.Location = new System.Drawing.Point(50, 27);
            label136.Name = "label136";
            label136.Size = new System.Drawing.Size(250, 20);
            label136.TabIndex = 3;
            label136.Text = "Move History from 1 item code to another item code";
            // 
            // cmdMoveHistory
            // 
            cmdMoveHistory.Location = new System.Drawing.Point(255, 75);
            cmdMoveHistory.Name = "cmdMoveHistory";
            cmdMoveHistory.Size = new System.Drawing.Size(100, 30);
            cmdMoveHistory.TabIndex = 2;
            cmdMoveHistory.Text = "Move History";
            cmdMoveHistory.UseVisualStyleBackColor = true;
            // 
            // cmbItemTo
            // 
            cmbItemTo.FormattingEnabled = true;
            cmbItemTo.Location = new System.Drawing.Point(234, 46);
            cmbItemTo.Name = "cmbItemTo";
            cmbItemTo.Size = new System.Drawing.Size(121, 21);
            cmbItemTo.TabIndex = 1;
            // 
            // cmbItemFrom
            // 
            cmbItemFrom.FormattingEnabled = true;
            cmbItemFrom.Location = new System.Drawing.Point(89, 46);
            cmbItemFrom.Name = "cmbItemFrom";
            cmbItemFrom.Size = new System.Drawing.Size(121, 21);
            cmbItemFrom.TabIndex = 0;
            // 
            // groupBox34
            // 
            groupBox34.Controls.Add(label152);
            groupBox34.Controls.Add(label155);
            groupBox34.Controls.Add(label156);
            groupBox34.Controls.Add(textBox42);
            groupBox34.Controls.Add(button10);
            groupBox34.Controls.Add(comboBox10);
            groupBox34.Controls.Add(comboBox13);
            groupBox34.Controls.Add(label157);
            groupBox34.Controls.Add(label158);
            groupBox34.Controls.Add(label159);
            groupBox34.Controls.Add(label160);
            groupBox34.Location = new System.Drawing.Point(50, 50);
            groupBox34.Name = "groupBox34";
            groupBox34.Size = new System.Drawing.Size(926, 586);
            groupBox34.TabIndex = 0;
            groupBox34.TabStop = false;
            // 
            // label152
            // 
            label152.BackColor = System.Drawing.Color.WhiteSmoke;
            label152.Enabled = false;
            label152.Location = new System.Drawing.Point(453, 180);
            label152.Name = "label152";
            label152.Size = new System.Drawing.Size(121, 20);
            label152.TabIndex = 12;
            // 
            // label155
            // 
            label155.Location = new System.Drawing.Point(326, 180);
            label155.Name = "label155";
            label155.Size = new System.Drawing.Size(121, 20);
            label155.TabIndex = 11;
            label155.Text = "Current Note";
            // 
            // label156
            // 
            label156.BackColor = System.Drawing.Color.WhiteSmoke;
            label156.Enabled = false;
            label156.Location = new System.Drawing.Point(326, 110);
            label156.Name = "label156";
            label156.Size = new System.Drawing.Size(248, 20);
            label156.TabIndex = 10;
            label156.Text = "Date  -  Customer";
            // 
            // textBox42
            // 
            textBox42.Enabled = false;
            textBox42.Location = new System.Drawing.Point(453, 254);
            textBox42.Multiline = true;
            textBox42.Name = "textBox42";
            textBox42.Size = new System.Drawing.Size(121, 60);
            textBox42.TabIndex = 8;
            // 
            // button10
            // 
            button10.Enabled = false;
            button10.Location = new System.Drawing.Point(453, 348);
            button10.Name = "button10";
            button10.Size = new System.Drawing.Size(121, 30);
            button10.TabIndex = 7;
            button10.Text = "Change Note";
            button10.UseVisualStyleBackColor = true;
            // 
            // comboBox10
            // 
            comboBox10.FormattingEnabled = true;
            comboBox10.Location = new System.Drawing.Point(453, 145);
            comboBox10.Name = "comboBox10";
            comboBox10.Size = new System.Drawing.Size(121, 21);
            comboBox10.TabIndex = 5;
            // 
            // comboBox13
            // 
            comboBox13.FormattingEnabled = true;
            comboBox13.Location = new System.Drawing.Point(453, 75);
            comboBox13.Name = "comboBox13";
            comboBox13.Size = new System.Drawing.Size(121, 21);
            comboBox13.TabIndex = 4;
            // 
            // label157
            // 
            label157.Location = new System.Drawing.Point(326, 254);
            label157.Name = "label157";
            label157.Size = new System.Drawing.Size(121, 20);
            label157.TabIndex = 3;
            label157.Text = "New Note";
            // 
            // label158
            // 
            label158.Location = new System.Drawing.Point(326, 145);
            label158.Name = "label158";
            label158.Size = new System.Drawing.Size(121, 20);
            label158.TabIndex = 2;
            label158.Text = "Item Code";
            // 
            // label159
            // 
            label159.AllowDrop = true;
            label159.Location = new System.Drawing.Point(326, 75);
            label159.Name = "label159";
            label159.Size = new System.Drawing.Size(121, 20);
            label159.TabIndex = 1;
            label159.Text = "Invoice No";
            // 
            // label160
            // 
            label160.BackColor = System.Drawing.Color.White;
            label160.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label160.Location = new System.Drawing.Point(371, 0);
            label160.Name = "label160";
            label160.Size = new System.Drawing.Size(191, 23);
            label160.TabIndex = 0;
            label160.Text = "Change Notes on Invoice";
            label160.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox35
            // 
            groupBox35.Controls.Add(label161);
            groupBox35.Controls.Add(label162);
            groupBox35.Controls.Add(label163);
            groupBox35.Controls.Add(textBox43);
            groupBox35.Controls.Add(button11);
            groupBox35.Controls.Add(comboBox14);
            groupBox35.Controls.Add(comboBox15);
            groupBox35.Controls.Add(label164);
            groupBox35.Controls.Add(label165);
            groupBox35.Controls.Add(label166);
            groupBox35.Controls.Add(label167);
            groupBox35.Location = new System.Drawing.Point(50, 50);
            groupBox35.Name = "groupBox35";
            groupBox35.Size = new System.Drawing.Size(926, 586);
            groupBox35.TabIndex = 0;
            groupBox35.TabStop = false;
            // 
            // label161
            // 
            label161.BackColor = System.Drawing.Color.WhiteSmoke;
            label161.Enabled = false;
            label161.Location = new System.Drawing.Point(453, 180);
            label161.Name = "label161";
            label161.Size = new System.Drawing.Size(121, 20);
            label161.TabIndex = 12;
            // 
            // label162
            // 
            label162.Location = new System.Drawing.Point(326, 180);
            label162.Name = "label162";
            label162.Size = new System.Drawing.Size(121, 20);
            label162.TabIndex = 11;
            label162.Text = "Current Note";
            // 
            // label163
            // 
            label163.BackColor = System.Drawing.Color.WhiteSmoke;
            label163.Enabled = false;
            label163.Location = new System.Drawing.Point(326, 110);
            label163.Name = "label163";
            label163.Size = new System.Drawing.Size(248, 20);
            label163.TabIndex = 10;
            label163.Text = "Date  -  Customer";
            // 
            // textBox43
            // 
            textBox43.Enabled = false;
            textBox43.Location = new System.Drawing.Point(453, 254);
            textBox43.Multiline = true;
            textBox43.Name = "textBox43";
            textBox43.Size = new System.Drawing.Size(121, 60);
            textBox43.TabIndex = 8;
            // 
            // button11
            // 
            button11.Enabled = false;
            button11.Location = new System.Drawing.Point(453, 348);
            button11.Name = "button11";
            button11.Size = new System.Drawing.Size(121, 30);
            button11.TabIndex = 7;
            button11.Text = "Change Note";
            button11.UseVisualStyleBackColor = true;
            // 
            // comboBox14
            // 
            comboBox14.FormattingEnabled = true;
            comboBox14.Location = new System.Drawing.Point(453, 145);
            comboBox14.Name = "comboBox14";
            comboBox14.Size = new System.Drawing.Size(121, 21);
            comboBox14.TabIndex = 5;
            // 
            // comboBox15
            // 
            comboBox15.FormattingEnabled = true;
            comboBox15.Location = new System.Drawing.Point(453, 75);
            comboBox15.Name = "comboBox15";
            comboBox15.Size = new System.Drawing.Size(121, 21);
            comboBox15.TabIndex = 4;
            // 
            // label164
            // 
            label164.Location = new System.Drawing.Point(326, 254);
            label164.Name = "label164";
            label164.Size = new System.Drawing.Size(121, 20);
            label164.TabIndex = 3;
            label164.Text = "New Note";
            // 
            // label165
            // 
            label165.Location = new System.Drawing.Point(326, 145);
            label165.Name = "label165";
            label165.Size = new System.Drawing.Size(121, 20);
            label165.TabIndex = 2;
            label165.Text = "Item Code";
            // 
            // label166
            // 
            label166.AllowDrop = true;
            label166.Location = new System.Drawing.Point(326, 75);
            label166.Name = "label166";
            label166.Size = new System.Drawing.Size(121, 20);
            label166.TabIndex = 1;
            label166.Text = "Invoice No";
            // 
            // label167
            // 
            label167.BackColor = System.Drawing.Color.White;
            label167.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label167.Location = new System.Drawing.Point(371, 0);
            label167.Name = "label167";
            label167.Size = new System.Drawing.Size(191, 23);
            label167.TabIndex = 0;
            label167.Text = "Change Notes on Invoice";
            label167.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox37
            // 
            groupBox37.Controls.Add(label168);
            groupBox37.Controls.Add(button12);
            groupBox37.Controls.Add(comboBox16);
            groupBox37.Controls.Add(label169);
            groupBox37.Controls.Add(label170);
            groupBox37.Location = new System.Drawing.Point(50, 50);
            groupBox37.Name = "groupBox37";
            groupBox37.Size = new System.Drawing.Size(926, 586);
            groupBox37.TabIndex = 0;
            groupBox37.TabStop = false;
            // 
            // label168
            // 
            label168.BackColor = System.Drawing.Color.WhiteSmoke;
            label168.Enabled = false;
            label168.Location = new System.Drawing.Point(326, 110);
            label168.Name = "label168";
            label168.Size = new System.Drawing.Size(248, 20);
            label168.TabIndex = 10;
            label168.Text = "Date  -  Customer";
            // 
            // button12
            // 
            button12.Enabled = false;
            button12.Location = new System.Drawing.Point(453, 145);
            button12.Name = "button12";
            button12.Size = new System.Drawing.Size(121, 30);
            button12.TabIndex = 7;
            button12.Text = "Reset Status";
            button12.UseVisualStyleBackColor = true;
            // 
            // comboBox16
            // 
            comboBox16.FormattingEnabled = true;
            comboBox16.Location = new System.Drawing.Point(453, 75);
            comboBox16.Name = "comboBox16";
            comboBox16.Size = new System.Drawing.Size(121, 21);
            comboBox16.TabIndex = 4;
            // 
            // label169
            // 
            label169.AllowDrop = true;
            label169.Location = new System.Drawing.Point(326, 75);
            label169.Name = "label169";
            label169.Size = new System.Drawing.Size(121, 20);
            label169.TabIndex = 1;
            label169.Text = "Invoice No";
            // 
            // label170
            // 
            label170.BackColor = System.Drawing.Color.White;
            label170.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label170.Location = new System.Drawing.Point(392, 0);
            label170.Name = "label170";
            label170.Size = new System.Drawing.Size(142, 23);
            label170.TabIndex = 0;
            label170.Text = "Reset Print Status";
            label170.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // statusStrip1
            // 
            statusStrip1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripStatusLabel1,
            toolStripStatusLabel2,
            toolStripStatusLabel3,
            toolStripStatusLabel4,
            toolStripStatusLabel5,
            toolStripStatusLabel6});
            statusStrip1.Location = new System.Drawing.Point(0, 664);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            statusStrip1.Size = new System.Drawing.Size(984, 25);
            statusStrip1.SizingGrip = false;
            statusStrip1.TabIndex = 20;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            toolStripStatusLabel1.Image = Utility_Module.Properties.Resources.calander;
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new System.Drawing.Size(51, 20);
            toolStripStatusLabel1.Text = "Date";
            toolStripStatusLabel1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            toolStripStatusLabel2.Image = Utility_Module.Properties.Resources.agent;
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            toolStripStatusLabel2.Size = new System.Drawing.Size(58, 20);
            toolStripStatusLabel2.Text = "Agent";
            toolStripStatusLabel2.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripStatusLabel3
            // 
            toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            toolStripStatusLabel3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            toolStripStatusLabel3.Size = new System.Drawing.Size(98, 20);
            toolStripStatusLabel3.Text = "Company Name";
            // 
            // toolStripStatusLabel4
            // 
            toolStripStatusLabel4.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            toolStripStatusLabel4.Image = Utility_Module.Properties.Resources.dbcommon;
            toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            toolStripStatusLabel4.Size = new System.Drawing.Size(91, 20);
            toolStripStatusLabel4.Text = "Common DB";
            toolStripStatusLabel4.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripStatusLabel5
            // 
            toolStripStatusLabel5.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            toolStripStatusLabel5.Image = Utility_Module.Properties.Resources.db1;
            toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            toolStripStatusLabel5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            toolStripStatusLabel5.Size = new System.Drawing.Size(77, 20);
            toolStripStatusLabel5.Text = "Server\\DB";
            // 
            // toolStripStatusLabel6
            // 
            toolStripStatusLabel6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripStatusLabel6.ForeColor = System.Drawing.SystemColors.ControlDark;
            toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            toolStripStatusLabel6.Size = new System.Drawing.Size(594, 20);
            toolStripStatusLabel6.Spring = true;
            toolStripStatusLabel6.Text = "Developed by: Example Software Works";
            toolStripStatusLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            bbiMainMenu});
            barManager1.Controller = barAndDockingController1;
            barManager1.DockControls.Add(barDockControl1);
            barManager1.DockControls.Add(barDockControl2);
            barManager1.DockControls.Add(barDockControl3);
            barManager1.DockControls.Add(barDockControl4);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            barSubItem16,
            bbiRegister,
            bbiExit,
            barSubItem17,
            barSubItem18,
            barSubItem19,
            barSubItem20,
            barSubItem21,
            barSubItem22,
            bbiCurrRevalue,
            barSubItem24,
            barSubItem25,
            barSubItem26,
            barSubItem27,
            bbiProjectCode,
            bbiUDFs,
            bbiSupplierOnPO,
            bbi_Sales_Or_COS_Account,
            bbiInvoiceRepCode,
            bbiInvoiceExtOrderNumber,
            bbiInvoiceNotesOnInvoice,
            bbiInvoiceResetPrintStatus,
            bbiOrderNumRepCode,
            bbiOrderNumExtOrderNum,
            bbiJobNumRepCode,
            bbiJobNumExtOrderNum,
            bbiGLProjectCode,
            bbiGLAccountType,
            bbiGLAccountNumber,
            bbiInventoryLotItems,
            bbiInventoryMergeItemCodes,
            bbiFixedAssetsAssetCode,
            bbiChangeDatesOnInvoice,
            bbiChangeDatesOnAP,
            bbiChangeDatesOnAR,
            bbiChangeDatesOnGL,
            bbiMaintenanceWorkPeriodDate,
            barSubItem28,
            barSubItem29,
            barSubItem30,
            bbiCurrRevalueARbyCustomer,
            bbiCurrRevalueARbyTransaction,
            bbiCurrRevalueARReverseAll,
            bbiCurrRevalueAPbySupplier,
            bbiCurrRevalueAPbyTransaction,
            bbiCurrRevalueAPReverseAll,
            bbiCurrRevalueBankAccountsRevalue,
            bbiHelpAbout,
            bbiHelpWebsite,
            bbiBranchRevalue,
            barButtonItem1,
            bbiBulkQtyUpdateOnSO,
            bbiProcessedDocumentDetailsUpdate,
            bbiChangeProjectCodesPerLine,
            bbiUDF,
            bbiUDFDocLines});
            barManager1.MainMenu = bbiMainMenu;
            barManager1.MaxItemId = 70;
            // 
            // bbiMainMenu
            // 
            bbiMainMenu.BarName = "Main menu";
            bbiMainMenu.DockCol = 0;
            bbiMainMenu.DockRow = 0;
            bbiMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bbiMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barSubItem16),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, barSubItem17, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, barSubItem18, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, barSubItem19, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, barSubItem20, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, bbiCurrRevalue, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, barSubItem24, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            bbiMainMenu.OptionsBar.MultiLine = true;
            bbiMainMenu.OptionsBar.UseWholeRow = true;
            bbiMainMenu.Text = "Main menu";
            // 
            // barSubItem16
            // 
            barSubItem16.Caption = "File";
            barSubItem16.Id = 0;
            barSubItem16.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, bbiRegister, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, bbiExit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            barSubItem16.Name = "barSubItem16";
            // 
            // bbiRegister
            // 
            bbiRegister.Caption = "Register";
            bbiRegister.Id = 1;
            bbiRegister.ImageOptions.Image = Utility_Module.Properties.Resources.key_icon;
            bbiRegister.Name = "bbiRegister";
            bbiRegister.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiRegister_ItemClick);
            // 
            // bbiExit
            // 
            bbiExit.Caption = "Exit";
            bbiExit.Id = 2;
            bbiExit.ImageOptions.Image = Utility_Module.Properties.Resources.Actions_application_exit_icon;
            bbiExit.Name = "bbiExit";
            bbiExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiExit_ItemClick);
            // 
            // barSubItem17
            // 
            barSubItem17.Caption = "Documents";
            barSubItem17.Id = 3;
            barSubItem17.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barSubItem17.ImageOptions.Image");
            barSubItem17.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barSubItem17.ImageOptions.LargeImage");
            barSubItem17.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(bbiBulkQtyUpdateOnSO),
            new DevExpress.XtraBars.LinkPersistInfo(bbiJobNumRepCode),
            new DevExpress.XtraBars.LinkPersistInfo(bbiJobNumExtOrderNum),
            new DevExpress.XtraBars.LinkPersistInfo(bbiChangeProjectCodesPerLine),
            new DevExpress.XtraBars.LinkPersistInfo(bbi_Sales_Or_COS_Account),
            new DevExpress.XtraBars.LinkPersistInfo(bbiProcessedDocumentDetailsUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(bbiInvoiceResetPrintStatus),
            new DevExpress.XtraBars.LinkPersistInfo(bbiUDF),
            new DevExpress.XtraBars.LinkPersistInfo(bbiUDFDocLines)});
            barSubItem17.Name = "barSubItem17";
            // 
            // bbiBulkQtyUpdateOnSO
            // 
            bbiBulkQtyUpdateOnSO.Caption = "Bulk Qty Update on Sales Order";
            bbiBulkQtyUpdateOnSO.Id = 51;
            bbiBulkQtyUpdateOnSO.Name = "bbiBulkQtyUpdateOnSO";
            bbiBulkQtyUpdateOnSO.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiBulkQtyUpdateOnSO_ItemClick);
            // 
            // bbiJobNumRepCode
            // 
            bbiJobNumRepCode.Caption = "Change Job Rep Code";
            bbiJobNumRepCode.Id = 24;
            bbiJobNumRepCode.Name = "bbiJobNumRepCode";
            bbiJobNumRepCode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiJobNumRepCode_ItemClick);
            // 
            // bbiJobNumExtOrderNum
            // 
            bbiJobNumExtOrderNum.Caption = "Change Job External Order Number";
            bbiJobNumExtOrderNum.Id = 25;
            bbiJobNumExtOrderNum.Name = "bbiJobNumExtOrderNum";
            bbiJobNumExtOrderNum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiJobNumExtOrderNum_ItemClick);
            // 
            // bbiChangeProjectCodesPerLine
            // 
            bbiChangeProjectCodesPerLine.Caption = "Change Project Codes Per Line";
            bbiChangeProjectCodesPerLine.Id = 54;
            bbiChangeProjectCodesPerLine.Name = "bbiChangeProjectCodesPerLine";
            bbiChangeProjectCodesPerLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiProjectCode_ItemClick);
            // 
            // bbi_Sales_Or_COS_Account
            // 
            bbi_Sales_Or_COS_Account.Caption = "Change Sales / COS Account";
            bbi_Sales_Or_COS_Account.Id = 17;
            bbi_Sales_Or_COS_Account.Name = "bbi_Sales_Or_COS_Account";
            bbi_Sales_Or_COS_Account.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbi_Sales_Or_COS_Account_ItemClick);
            // 
            // bbiProcessedDocumentDetailsUpdate
            // 
            bbiProcessedDocumentDetailsUpdate.Caption = "Processed Document Details Update";
            bbiProcessedDocumentDetailsUpdate.Id = 52;
            bbiProcessedDocumentDetailsUpdate.Name = "bbiProcessedDocumentDetailsUpdate";
            bbiProcessedDocumentDetailsUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiProcessedDocumentDetailsUpdate_ItemClick);
            // 
            // bbiInvoiceResetPrintStatus
            // 
            bbiInvoiceResetPrintStatus.Caption = "Reset Print Status of Invoice";
            bbiInvoiceResetPrintStatus.Id = 21;
            bbiInvoiceResetPrintStatus.Name = "bbiInvoiceResetPrintStatus";
            bbiInvoiceResetPrintStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiInvoiceResetPrintStatus_ItemClick);
            // 
            // bbiUDF
            // 
            bbiUDF.Caption = "User Defined Fields";
            bbiUDF.Id = 67;
            bbiUDF.Name = "bbiUDF";
            bbiUDF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BbiUDF_ItemClick);
            // 
            // bbiUDFDocLines
            // 
            bbiUDFDocLines.Caption = "User Defined Fields (Document Lines)";
            bbiUDFDocLines.Id = 68;
            bbiUDFDocLines.Name = "bbiUDFDocLines";
            bbiUDFDocLines.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BbiUDFDocLines_ItemClick);
            // 
            // barSubItem18
            // 
            barSubItem18.Caption = "General Ledger";
            barSubItem18.Id = 4;
            barSubItem18.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barSubItem18.ImageOptions.Image");
            barSubItem18.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barSubItem18.ImageOptions.LargeImage");
            barSubItem18.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(bbiGLProjectCode),
            new DevExpress.XtraBars.LinkPersistInfo(bbiGLAccountType),
            new DevExpress.XtraBars.LinkPersistInfo(bbiGLAccountNumber)});
            barSubItem18.Name = "barSubItem18";
            // 
            // bbiGLProjectCode
            // 
            bbiGLProjectCode.Caption = "Change Project Code";
            bbiGLProjectCode.Id = 26;
            bbiGLProjectCode.Name = "bbiGLProjectCode";
            bbiGLProjectCode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiGLProjectCode_ItemClick);
            // 
            // bbiGLAccountType
            // 
            bbiGLAccountType.Caption = "Change Account Type";
            bbiGLAccountType.Id = 27;
            bbiGLAccountType.Name = "bbiGLAccountType";
            bbiGLAccountType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiGLAccountType_ItemClick);
            // 
            // bbiGLAccountNumber
            // 
            bbiGLAccountNumber.Caption = "Change Account Code";
            bbiGLAccountNumber.Id = 28;
            bbiGLAccountNumber.Name = "bbiGLAccountNumber";
            bbiGLAccountNumber.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiGLAccountNumber_ItemClick);
            // 
            // barSubItem19
            // 
            barSubItem19.Caption = "Inventory";
            barSubItem19.Id = 5;
            barSubItem19.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barSubItem19.ImageOptions.Image");
            barSubItem19.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barSubItem19.ImageOptions.LargeImage");
            barSubItem19.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(bbiInventoryLotItems),
            new DevExpress.XtraBars.LinkPersistInfo(bbiInventoryMergeItemCodes),
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItem1)});
            barSubItem19.Name = "barSubItem19";
            // 
            // bbiInventoryLotItems
            // 
            bbiInventoryLotItems.Caption = "Turn Lot Tracking On / Off";
            bbiInventoryLotItems.Id = 29;
            bbiInventoryLotItems.Name = "bbiInventoryLotItems";
            bbiInventoryLotItems.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiInventoryLotItems_ItemClick);
            // 
            // bbiInventoryMergeItemCodes
            // 
            bbiInventoryMergeItemCodes.Caption = "Merge Item Codes";
            bbiInventoryMergeItemCodes.Id = 30;
            bbiInventoryMergeItemCodes.Name = "bbiInventoryMergeItemCodes";
            bbiInventoryMergeItemCodes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiInventoryMergeItemCodes_ItemClick);
            // 
            // barButtonItem1
            // 
            barButtonItem1.Caption = "Create New Segmented Inventory Item";
            barButtonItem1.Id = 50;
            barButtonItem1.Name = "barButtonItem1";
            barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem1_ItemClick);
            // 
            // barSubItem20
            // 
            barSubItem20.Caption = "Fixed Assets";
            barSubItem20.Id = 6;
            barSubItem20.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barSubItem20.ImageOptions.Image");
            barSubItem20.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barSubItem20.ImageOptions.LargeImage");
            barSubItem20.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(bbiFixedAssetsAssetCode)});
            barSubItem20.Name = "barSubItem20";
            // 
            // bbiFixedAssetsAssetCode
            // 
            bbiFixedAssetsAssetCode.Caption = "Change Asset Code";
            bbiFixedAssetsAssetCode.Id = 31;
            bbiFixedAssetsAssetCode.Name = "bbiFixedAssetsAssetCode";
            bbiFixedAssetsAssetCode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiFixedAssetsAssetCode_ItemClick);
            // 
            // bbiCurrRevalue
            // 
            bbiCurrRevalue.Caption = "Currency Revaluation";
            bbiCurrRevalue.Id = 9;
            bbiCurrRevalue.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("bbiCurrRevalue.ImageOptions.Image");
            bbiCurrRevalue.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("bbiCurrRevalue.ImageOptions.LargeImage");
            bbiCurrRevalue.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barSubItem28),
            new DevExpress.XtraBars.LinkPersistInfo(barSubItem29),
            new DevExpress.XtraBars.LinkPersistInfo(barSubItem30)});
            bbiCurrRevalue.Name = "bbiCurrRevalue";
            // 
            // barSubItem28
            // 
            barSubItem28.Caption = "Accounts Receivable";
            barSubItem28.Id = 37;
            barSubItem28.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(bbiCurrRevalueARbyCustomer),
            new DevExpress.XtraBars.LinkPersistInfo(bbiCurrRevalueARbyTransaction),
            new DevExpress.XtraBars.LinkPersistInfo(bbiCurrRevalueARReverseAll)});
            barSubItem28.Name = "barSubItem28";
            // 
            // bbiCurrRevalueARbyCustomer
            // 
            bbiCurrRevalueARbyCustomer.Caption = "Revalue by Customer";
            bbiCurrRevalueARbyCustomer.Id = 40;
            bbiCurrRevalueARbyCustomer.Name = "bbiCurrRevalueARbyCustomer";
            bbiCurrRevalueARbyCustomer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiCurrRevalueARbyCustomer_ItemClick);
            // 
            // bbiCurrRevalueARbyTransaction
            // 
            bbiCurrRevalueARbyTransaction.Caption = "Revalue by Transaction";
            bbiCurrRevalueARbyTransaction.Id = 41;
            bbiCurrRevalueARbyTransaction.Name = "bbiCurrRevalueARbyTransaction";
            bbiCurrRevalueARbyTransaction.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiCurrRevalueARbyTransaction_ItemClick);
            // 
            // bbiCurrRevalueARReverseAll
            // 
            bbiCurrRevalueARReverseAll.Caption = "Reverse All";
            bbiCurrRevalueARReverseAll.Id = 42;
            bbiCurrRevalueARReverseAll.Name = "bbiCurrRevalueARReverseAll";
            bbiCurrRevalueARReverseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiCurrRevalueARReverseAll_ItemClick);
            // 
            // barSubItem29
            // 
            barSubItem29.Caption = "Accounts Payable";
            barSubItem29.Id = 38;
            barSubItem29.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(bbiCurrRevalueAPbySupplier),
            new DevExpress.XtraBars.LinkPersistInfo(bbiCurrRevalueAPbyTransaction),
            new DevExpress.XtraBars.LinkPersistInfo(bbiCurrRevalueAPReverseAll)});
            barSubItem29.Name = "barSubItem29";
            // 
            // bbiCurrRevalueAPbySupplier
            // 
            bbiCurrRevalueAPbySupplier.Caption = "Revalue by Supplier";
            bbiCurrRevalueAPbySupplier.Id = 43;
            bbiCurrRevalueAPbySupplier.Name = "bbiCurrRevalueAPbySupplier";
            bbiCurrRevalueAPbySupplier.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiCurrRevalueAPbySupplier_ItemClick);
            // 
            // bbiCurrRevalueAPbyTransaction
            // 
            bbiCurrRevalueAPbyTransaction.Caption = "Revalue by Transaction";
            bbiCurrRevalueAPbyTransaction.Id = 44;
            bbiCurrRevalueAPbyTransaction.Name = "bbiCurrRevalueAPbyTransaction";
            bbiCurrRevalueAPbyTransaction.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiCurrRevalueAPbyTransaction_ItemClick);
            // 
            // bbiCurrRevalueAPReverseAll
            // 
            bbiCurrRevalueAPReverseAll.Caption = "Reverse All";
            bbiCurrRevalueAPReverseAll.Id = 45;
            bbiCurrRevalueAPReverseAll.Name = "bbiCurrRevalueAPReverseAll";
            bbiCurrRevalueAPReverseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiCurrRevalueAPReverseAll_ItemClick);
            // 
            // barSubItem30
            // 
            barSubItem30.Caption = "Bank Accounts";
            barSubItem30.Id = 39;
            barSubItem30.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(bbiBranchRevalue)});
            barSubItem30.Name = "barSubItem30";
            // 
            // bbiBranchRevalue
            // 
            bbiBranchRevalue.Caption = "Revalue";
            bbiBranchRevalue.Id = 49;
            bbiBranchRevalue.Name = "bbiBranchRevalue";
            bbiBranchRevalue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiBranchRevalue_ItemClick);
            // 
            // barSubItem24
            // 
            barSubItem24.Caption = "Help";
            barSubItem24.Id = 10;
            barSubItem24.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barSubItem24.ImageOptions.Image");
            barSubItem24.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barSubItem24.ImageOptions.LargeImage");
            barSubItem24.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(bbiHelpAbout),
            new DevExpress.XtraBars.LinkPersistInfo(bbiHelpWebsite)});
            barSubItem24.Name = "barSubItem24";
            // 
            // bbiHelpAbout
            // 
            bbiHelpAbout.Caption = "About";
            bbiHelpAbout.Id = 47;
            bbiHelpAbout.Name = "bbiHelpAbout";
            bbiHelpAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiHelpAbout_ItemClick);
            // 
            // bbiHelpWebsite
            // 
            bbiHelpWebsite.Caption = "Browse website...";
            bbiHelpWebsite.Id = 48;
            bbiHelpWebsite.Name = "bbiHelpWebsite";
            bbiHelpWebsite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiHelpWebsite_ItemClick);
            // 
            // barAndDockingController1
            // 
            barAndDockingController1.PaintStyleName = "WindowsXP";
            barAndDockingController1.PropertiesDocking.ViewStyle = DevExpress.XtraBars.Docking2010.Views.DockingViewStyle.Classic;
            // 
            // barDockControl1
            // 
            barDockControl1.CausesValidation = false;
            barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControl1.Location = new System.Drawing.Point(0, 0);
            barDockControl1.Manager = barManager1;
            barDockControl1.Size = new System.Drawing.Size(984, 26);
            // 
            // barDockControl2
            // 
            barDockControl2.CausesValidation = false;
            barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControl2.Location = new System.Drawing.Point(0, 26);
            barDockControl2.Manager = barManager1;
            barDockControl2.Size = new System.Drawing.Size(984, 0);
            // 
            // barDockControl3
            // 
            barDockControl3.CausesValidation = false;
            barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControl3.Location = new System.Drawing.Point(0, 26);
            barDockControl3.Manager = barManager1;
            barDockControl3.Size = new System.Drawing.Size(0, 0);
            // 
            // barDockControl4
            // 
            barDockControl4.CausesValidation = false;
            barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControl4.Location = new System.Drawing.Point(984, 26);
            barDockControl4.Manager = barManager1;
            barDockControl4.Size = new System.Drawing.Size(0, 0);
            // 
            // barSubItem21
            // 
            barSubItem21.Id = 57;
            barSubItem21.Name = "barSubItem21";
            // 
            // barSubItem22
            // 
            barSubItem22.Caption = "Maintenance";
            barSubItem22.Id = 8;
            barSubItem22.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barSubItem22.ImageOptions.Image");
            barSubItem22.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barSubItem22.ImageOptions.LargeImage");
            barSubItem22.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(bbiMaintenanceWorkPeriodDate)});
            barSubItem22.Name = "barSubItem22";
            // 
            // bbiMaintenanceWorkPeriodDate
            // 
            bbiMaintenanceWorkPeriodDate.Id = 65;
            bbiMaintenanceWorkPeriodDate.Name = "bbiMaintenanceWorkPeriodDate";
            // 
            // barSubItem25
            // 
            barSubItem25.Caption = "Invoice Number";
            barSubItem25.Id = 11;
            barSubItem25.Name = "barSubItem25";
            // 
            // barSubItem26
            // 
            barSubItem26.Caption = "Order Number";
            barSubItem26.Id = 12;
            barSubItem26.Name = "barSubItem26";
            // 
            // barSubItem27
            // 
            barSubItem27.Caption = "Job Number";
            barSubItem27.Id = 13;
            barSubItem27.Name = "barSubItem27";
            // 
            // bbiProjectCode
            // 
            bbiProjectCode.Caption = "Project Code";
            bbiProjectCode.Id = 14;
            bbiProjectCode.Name = "bbiProjectCode";
            bbiProjectCode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiProjectCode_ItemClick);
            // 
            // bbiUDFs
            // 
            bbiUDFs.Id = 64;
            bbiUDFs.Name = "bbiUDFs";
            // 
            // bbiSupplierOnPO
            // 
            bbiSupplierOnPO.Id = 53;
            bbiSupplierOnPO.Name = "bbiSupplierOnPO";
            // 
            // bbiInvoiceRepCode
            // 
            bbiInvoiceRepCode.Id = 55;
            bbiInvoiceRepCode.Name = "bbiInvoiceRepCode";
            // 
            // bbiInvoiceExtOrderNumber
            // 
            bbiInvoiceExtOrderNumber.Id = 62;
            bbiInvoiceExtOrderNumber.Name = "bbiInvoiceExtOrderNumber";
            // 
            // bbiInvoiceNotesOnInvoice
            // 
            bbiInvoiceNotesOnInvoice.Id = 69;
            bbiInvoiceNotesOnInvoice.Name = "bbiInvoiceNotesOnInvoice";
            // 
            // bbiOrderNumRepCode
            // 
            bbiOrderNumRepCode.Id = 56;
            bbiOrderNumRepCode.Name = "bbiOrderNumRepCode";
            // 
            // bbiOrderNumExtOrderNum
            // 
            bbiOrderNumExtOrderNum.Id = 63;
            bbiOrderNumExtOrderNum.Name = "bbiOrderNumExtOrderNum";
            // 
            // bbiChangeDatesOnInvoice
            // 
            bbiChangeDatesOnInvoice.Id = 58;
            bbiChangeDatesOnInvoice.Name = "bbiChangeDatesOnInvoice";
            // 
            // bbiChangeDatesOnAP
            // 
            bbiChangeDatesOnAP.Id = 59;
            bbiChangeDatesOnAP.Name = "bbiChangeDatesOnAP";
            // 
            // bbiChangeDatesOnAR
            // 
            bbiChangeDatesOnAR.Id = 60;
            bbiChangeDatesOnAR.Name = "bbiChangeDatesOnAR";
            // 
            // bbiChangeDatesOnGL
            // 
            bbiChangeDatesOnGL.Id = 61;
            bbiChangeDatesOnGL.Name = "bbiChangeDatesOnGL";
            // 
            // bbiCurrRevalueBankAccountsRevalue
            // 
            bbiCurrRevalueBankAccountsRevalue.Id = 66;
            bbiCurrRevalueBankAccountsRevalue.Name = "bbiCurrRevalueBankAccountsRevalue";
            // 
            // pnlMainMenu
            // 
            pnlMainMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            pnlMainMenu.Controls.Add(barDockControl3);
            pnlMainMenu.Controls.Add(barDockControl4);
            pnlMainMenu.Controls.Add(barDockControl2);
            pnlMainMenu.Controls.Add(barDockControl1);
            pnlMainMenu.Location = new System.Drawing.Point(0, 2);
            pnlMainMenu.Name = "pnlMainMenu";
            pnlMainMenu.Size = new System.Drawing.Size(984, 26);
            pnlMainMenu.TabIndex = 29;
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(984, 689);
            Controls.Add(statusStrip1);
            Controls.Add(pnlMainMenu);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            ForeColor = System.Drawing.SystemColors.ControlText;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            IsMdiContainer = true;
            MinimumSize = new System.Drawing.Size(1000, 720);
            Name = "Form1";
            RightToLeft = System.Windows.Forms.RightToLeft.No;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Utility Module";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += new System.EventHandler(Form1_Load);
            tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(barManager2)).EndInit();
            tabSalesOrders.ResumeLayout(false);
            groupBox29.ResumeLayout(false);
            groupBox29.PerformLayout();
            groupBox18.ResumeLayout(false);
            groupBox18.PerformLayout();
            groupBox19.ResumeLayout(false);
            groupBox19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(customFields)).EndInit();
            groupBox20.ResumeLayout(false);
            groupBox20.PerformLayout();
            groupBox21.ResumeLayout(false);
            groupBox21.PerformLayout();
            groupBox22.ResumeLayout(false);
            groupBox22.PerformLayout();
            groupBox23.ResumeLayout(false);
            groupBox23.PerformLayout();
            groupBox24.ResumeLayout(false);
            groupBox24.PerformLayout();
            tabICV.ResumeLayout(false);
            groupBox25.ResumeLayout(false);
            groupBox25.PerformLayout();
            gbAN.ResumeLayout(false);
            gbAN.PerformLayout();
            groupBox26.ResumeLayout(false);
            groupBox26.PerformLayout();
            groupBox27.ResumeLayout(false);
            groupBox27.PerformLayout();
            groupBox28.ResumeLayout(false);
            groupBox28.PerformLayout();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(DGForeign)).EndInit();
            tabPage16.ResumeLayout(false);
            tabPage16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridForeign)).EndInit();
            tabPage5.ResumeLayout(false);
            groupBox30.ResumeLayout(false);
            groupBox30.PerformLayout();
            groupBox31.ResumeLayout(false);
            groupBox31.PerformLayout();
            tabPage4.ResumeLayout(false);
            groupBox32.ResumeLayout(false);
            groupBox32.PerformLayout();
            tabPage6.ResumeLayout(false);
            tabPage6.PerformLayout();
            groupBox34.ResumeLayout(false);
            groupBox34.PerformLayout();
            groupBox35.ResumeLayout(false);
            groupBox35.PerformLayout();
            groupBox37.ResumeLayout(false);
            groupBox37.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barAndDockingController1)).EndInit();
            pnlMainMenu.ResumeLayout(false);
            pnlMainMenu.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
