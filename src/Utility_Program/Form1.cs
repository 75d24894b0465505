/*
 * Main window of a utility that works against a Pastel Evolution company database and its common
 * database. The two connection strings come in through the constructor. Load sets up logging and
 * config and brings the menu panel and status strip to the front, then subscribes Form1_Shown.
 * Shown checks registration, resolves any missing connection strings, opens the shared
 * DatabaseContext connections once, asks for a backup, and fills the status bar. It then runs
 * CheckIfTablesHaveBeenCreated and disables the currency revaluation menu when the Currency table
 * has no rows.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Pastel.Evolution;
using ThymeTech;

namespace Utility_Program
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created in Form1_Load, not in the constructor, so it is null until Load has run.
        /// </summary>
        ConfigFile configFile;
        /// <summary>
        /// Shared scratch field that holds the last SQL text built; Form1_Shown assigns the
        /// currency query to it just before running it.
        /// </summary>
        string sql;
        /// <summary>
        /// Connection string for the common database. It may arrive as null from the constructor;
        /// Form1_Shown can replace it from a selection dialog and exits the application if it is
        /// still null.
        /// </summary>
        string commonConnectionString;
        /// <summary>
        /// Connection string for the Evolution company database, handled the same way as
        /// commonConnectionString: a null value after Form1_Shown's checks ends the application.
        /// </summary>
        string evolutionConnectionString;

        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button button2;

        private System.Windows.Forms.TabPage tabPage2;
       
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comboBox2;
        /// <summary>
        /// Declared as a TextBox even though the name says label; many of the label-named fields
        /// below follow the same pattern.
        /// </summary>
        private System.Windows.Forms.TextBox label63;
        private System.Windows.Forms.TextBox label64;
        private System.Windows.Forms.TextBox label65;
        private System.Windows.Forms.TabPage tabSalesOrders;

        private System.Windows.Forms.GroupBox groupBox29;
        private System.Windows.Forms.ComboBox cmbAccount;
        private System.Windows.Forms.Button cmdSaveNewPrjCode;
        private System.Windows.Forms.ComboBox cmbNewPrjCode;
        private System.Windows.Forms.TextBox label91;
        private System.Windows.Forms.ComboBox cmbReference;
        private System.Windows.Forms.TextBox txtCurrentPrjCode;
        private System.Windows.Forms.TextBox label89;
        private System.Windows.Forms.ComboBox cmbIndex;
        private System.Windows.Forms.TextBox label88;
        private System.Windows.Forms.TextBox label87;
        private System.Windows.Forms.TextBox label86;
        private GroupBox groupBox18;
        private TextBox textBox2;
        private TextBox label85;
        private TextBox textBox3;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private ComboBox comboBox6;
        private TextBox label84;
        private TextBox label90;
        private TextBox label92;
        private TextBox label93;
        private Button cmdGLRefresh;
        private Button button18;
        private GroupBox groupBox19;
        private TextBox label94;
        private ComboBox comboBox23;
        private Button saveAllChangesUDFields;
        private DataGridView customFields;
        private TextBox label95;
        private ComboBox cmbInvoiceNumber;
        private GroupBox groupBox20;
        private TextBox label96;
        private ComboBox comboBox7;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private ComboBox comboBox8;
        private TextBox label97;
        private ComboBox cmbInvoiceNumber2;
        private ComboBox comboBox9;
        private TextBox label98;
        private Button cmbSaveNewProjectCode;
        private TextBox textBox4;
        private TextBox label99;
        private TextBox label100;
        private ComboBox cmbProjectCode;
        private GroupBox groupBox21;
        private TextBox label101;
        private TextBox textBox5;
        private ComboBox cmbSupplier;
        private ComboBox cmbPONumber;
        private Button cmdChangeSupplierOnInvoice;
        private TextBox label102;
        private TextBox label103;
        private GroupBox groupBox22;
        private Button cmdResetPrintStatus;
        private ComboBox txtItem;
        private ComboBox txtInvNote;
        private Button btnChangeNote;
        private TextBox txtNote;
        private TextBox label104;
        private TextBox label105;
        private TextBox label106;
        private GroupBox groupBox23;
        private ComboBox txtSONum2;
        private Button cmdChangeSOOrder;
        private TextBox lbl_inv_or_no_EON;
        private TextBox label107;
        private TextBox txtSOExtOrdNo;
        private GroupBox groupBox24;
        private ComboBox txtLineNo;
        private ComboBox txtSORepCode;
        private ComboBox txtSONum;
        private TextBox label108;
        private Button cmdChangeSORep;
        private TextBox lbl_New_Rep_Code;
        private TextBox lbl_inv_or_no_Rep_Code;
        private RadioButton rdbSOI;
        private RadioButton rdbSOO;
        private RadioButton rdbJN;
        private TabPage tabICV;
        private GroupBox groupBox25;
        private TextBox textBox6;
        private TextBox textBox7;
        private ComboBox txtCurrentAssetCode;
        private Button button3;
        private TextBox label109;
        private TextBox label110;
        private GroupBox gbAN;
        private TextBox lblDescription;
        private ComboBox txtOldAcc;
        private Button btnAccount;
        private TextBox textBox8;
        private TextBox label111;
        private TextBox label112;
        private GroupBox groupBox26;
        private TextBox textBox9;
        private ComboBox txtCurrentVendorCode;
        private Button button4;
        private TextBox label113;
        private TextBox label114;
        private TextBox textBox10;
        private GroupBox groupBox27;
        private CheckBox checkBox1;
        private TextBox label115;
        private TextBox label116;
        private ComboBox txtGroup;
        private ComboBox txtCurrentCustomerCode;
        private Button button5;
        private TextBox label117;
        private TextBox label118;
        private TextBox textBox11;
        private GroupBox groupBox28;
        private TextBox textBox12;
        private ComboBox txtCurrentInventoryCode;
        private Button button6;
        private TextBox label119;
        private TextBox label120;
        private TextBox textBox13;
        private TabPage tabPage3;
        private DateTimePicker TransDate;
        private TextBox label121;
        private Button btnCheck;
        private TextBox lblGainLossAccount;
        private Button btnUpdate;
        private TextBox lblGLA;
        private TextBox lblCurr;
        private DataGridView DGForeign;
        private DataGridViewCheckBoxColumn ChBoxCur;
        private DataGridViewTextBoxColumn ColAcc;
        private DataGridViewTextBoxColumn colCust;
        private DataGridViewTextBoxColumn colDate;
        private DataGridViewTextBoxColumn colDebit;
        private DataGridViewTextBoxColumn colCredit;
        private DataGridViewTextBoxColumn ColExchange;
        private DataGridViewTextBoxColumn colForDebit;
        private DataGridViewTextBoxColumn colForCredt;
        private DataGridViewTextBoxColumn ColDesc;
        private DataGridViewTextBoxColumn colIdex;
        private ComboBox cbcur;
        private TextBox lblCur;
        private ComboBox cbDebtorsAccount;
        private TextBox lblDA;
        private TabPage tabPage16;
        private DataGridView dataGridForeign;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DateTimePicker dtTransDate;
        private TextBox label122;
        private Button cmbCheck;
        private TextBox lblGainLossAccount2;
        private Button cmdUpdate;
        private TextBox label123;
        private TextBox lblCurrentExRate;
        private ComboBox cmbCur;
        private TextBox label124;
        private TabPage tabPage5;
        private GroupBox groupBox30;
        private ComboBox txtAccountCode;
        private TextBox label125;
        private TextBox label126;
        private Button cmdChangeAcc;
        private ComboBox txtNewTypeDescription;
        private TextBox label127;
        private TextBox label128;
        private GroupBox groupBox31;
        private ComboBox txtItemCode;
        private Button button7;
        private TextBox label129;
        private Button button8;
        private TabPage tabPage4;
        private GroupBox groupBox32;
        private TextBox label130;
        private RadioButton rdbGL;
        private RadioButton rdbAP;
        private RadioButton rdbAR;
        private RadioButton rdbInvoice;
        private DateTimePicker dateTimePicker1;
        private Button cmdRefreshDateInvoiceNumbers;
        private ComboBox cmbDateInvoiceNumber;
        private Button button9;
        private TextBox label131;
        private TextBox label132;
        private DateTimePicker dateTimePicker2;
        private TextBox label133;
        private TabPage tabPage6;
        private TextBox label134;
        private TextBox label135;
        private TextBox label136;
        private Button cmdMoveHistory;
        private ComboBox cmbItemTo;
        private ComboBox cmbItemFrom;
        private GroupBox groupBox34;
        private TextBox label152;
        private TextBox label155;
        private TextBox label156;
        private TextBox textBox42;
        private Button button10;
        private ComboBox comboBox10;
        private ComboBox comboBox13;
        private TextBox label157;
        private TextBox label158;
        private TextBox label159;
        private TextBox label160;
        private GroupBox groupBox35;
        private TextBox label161;
        private TextBox label162;
        private TextBox label163;
        private TextBox textBox43;
        private Button button11;
        private ComboBox comboBox14;
        private ComboBox comboBox15;
        private TextBox label164;
        private TextBox label165;
        private TextBox label166;
        private TextBox label167;
        private GroupBox groupBox37;
        private TextBox label168;
        private Button button12;
        private ComboBox comboBox16;
        private TextBox label169;
        private TextBox label170;
        /// <summary>
        /// One of the two BarManager fields on this form; barManager1 and barManager2 are separate
        /// components with their own dock controls.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager2;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarSubItem barSubItem6;
        private DevExpress.XtraBars.BarSubItem barSubItem7;
        private DevExpress.XtraBars.BarSubItem barSubItem8;
        private DevExpress.XtraBars.BarSubItem barSubItem9;
        private DevExpress.XtraBars.BarSubItem barSubItem10;
        private DevExpress.XtraBars.BarSubItem barSubItem11;
        private DevExpress.XtraBars.BarStaticItem barregister;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarSubItem barSubItem12;
        private DevExpress.XtraBars.BarSubItem barSubItem13;
        private DevExpress.XtraBars.BarSubItem barSubItem14;
        private DevExpress.XtraBars.BarStaticItem MIDocProjectCode;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private DevExpress.XtraBars.BarStaticItem MIDocInvRepCode;
        private DevExpress.XtraBars.BarStaticItem MIDocInvExtOrderNo;
        private DevExpress.XtraBars.BarStaticItem MIDocInvNotesOnInv;
        private DevExpress.XtraBars.BarStaticItem MIDocinvResetPrintStatus;
        private DevExpress.XtraBars.BarStaticItem MIDocOrderRepcode;
        private DevExpress.XtraBars.BarStaticItem MIDocOrderExtOrderNo;
        private DevExpress.XtraBars.BarStaticItem MIDocJobRepcode;
        private DevExpress.XtraBars.BarStaticItem MIDocJobExtOrderNo;
        private DevExpress.XtraBars.BarStaticItem MIGLProjectCode;
        private DevExpress.XtraBars.BarStaticItem MIGLAccountType;
        private DevExpress.XtraBars.BarStaticItem MIGLAccountNumber;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem15;
        private DevExpress.XtraBars.BarStaticItem barStaticItem7;
        private DevExpress.XtraBars.BarStaticItem barStaticItem8;
        private DevExpress.XtraBars.BarStaticItem barStaticItem6;
        /// <summary>
        /// Brought to the front in Form1_Load. Its labels are filled in Form1_Shown once the
        /// database connections are open.
        /// </summary>
        private StatusStrip statusStrip1;
        /// <summary>
        /// Set to today's date in yyyy/MM/dd form when the form is shown.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Set to the fixed text "Admin" in Form1_Shown.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel2;
        /// <summary>
        /// Shows the company name from DatabaseContext, with ampersands doubled so they display
        /// literally.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel3;
        /// <summary>
        /// Shows the name of the common database.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel4;
        /// <summary>
        /// Shows the Evolution server and database as DataSource\Database.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bbiMainMenu;
        private DevExpress.XtraBars.BarSubItem barSubItem16;
        private DevExpress.XtraBars.BarButtonItem bbiRegister;
        private DevExpress.XtraBars.BarButtonItem bbiExit;
        private DevExpress.XtraBars.BarSubItem barSubItem17;
        private DevExpress.XtraBars.BarSubItem barSubItem25;
        private DevExpress.XtraBars.BarButtonItem bbiInvoiceRepCode;
        private DevExpress.XtraBars.BarButtonItem bbiInvoiceExtOrderNumber;
        private DevExpress.XtraBars.BarButtonItem bbiInvoiceNotesOnInvoice;
        private DevExpress.XtraBars.BarButtonItem bbiInvoiceResetPrintStatus;
        private DevExpress.XtraBars.BarSubItem barSubItem26;
        private DevExpress.XtraBars.BarButtonItem bbiOrderNumRepCode;
        private DevExpress.XtraBars.BarButtonItem bbiOrderNumExtOrderNum;
        private DevExpress.XtraBars.BarSubItem barSubItem27;
        private DevExpress.XtraBars.BarButtonItem bbiJobNumRepCode;
        private DevExpress.XtraBars.BarButtonItem bbiJobNumExtOrderNum;
        private DevExpress.XtraBars.BarButtonItem bbiProjectCode;
        private DevExpress.XtraBars.BarButtonItem bbiUDFs;
        private DevExpress.XtraBars.BarButtonItem bbiSupplierOnPO;
        private DevExpress.XtraBars.BarButtonItem bbi_Sales_Or_COS_Account;
        private DevExpress.XtraBars.BarSubItem barSubItem18;
        private DevExpress.XtraBars.BarButtonItem bbiGLProjectCode;
        private DevExpress.XtraBars.BarButtonItem bbiGLAccountType;
        private DevExpress.XtraBars.BarButtonItem bbiGLAccountNumber;
        private DevExpress.XtraBars.BarSubItem barSubItem19;
        private DevExpress.XtraBars.BarButtonItem bbiInventoryLotItems;
        private DevExpress.XtraBars.BarButtonItem bbiInventoryMergeItemCodes;
        private DevExpress.XtraBars.BarSubItem barSubItem20;
        private DevExpress.XtraBars.BarButtonItem bbiFixedAssetsAssetCode;
        private DevExpress.XtraBars.BarSubItem barSubItem21;
        private DevExpress.XtraBars.BarButtonItem bbiChangeDatesOnInvoice;
        private DevExpress.XtraBars.BarButtonItem bbiChangeDatesOnAR;
        private DevExpress.XtraBars.BarButtonItem bbiChangeDatesOnAP;
        private DevExpress.XtraBars.BarButtonItem bbiChangeDatesOnGL;
        private DevExpress.XtraBars.BarSubItem barSubItem22;
        private DevExpress.XtraBars.BarButtonItem bbiMaintenanceWorkPeriodDate;
        /// <summary>
        /// Currency revaluation submenu. Form1_Shown disables it when the Currency table returns no
        /// rows; otherwise it keeps its designer-set state.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem bbiCurrRevalue;
        private DevExpress.XtraBars.BarSubItem barSubItem28;
        private DevExpress.XtraBars.BarButtonItem bbiCurrRevalueARbyCustomer;
        private DevExpress.XtraBars.BarButtonItem bbiCurrRevalueARbyTransaction;
        private DevExpress.XtraBars.BarButtonItem bbiCurrRevalueARReverseAll;
        private DevExpress.XtraBars.BarSubItem barSubItem29;
        private DevExpress.XtraBars.BarButtonItem bbiCurrRevalueAPbySupplier;
        private DevExpress.XtraBars.BarButtonItem bbiCurrRevalueAPbyTransaction;
        private DevExpress.XtraBars.BarButtonItem bbiCurrRevalueAPReverseAll;
        private DevExpress.XtraBars.BarSubItem barSubItem30;
        private DevExpress.XtraBars.BarButtonItem bbiCurrRevalueBankAccountsRevalue;
        private DevExpress.XtraBars.BarSubItem barSubItem24;
        private DevExpress.XtraBars.BarButtonItem bbiHelpAbout;
        private DevExpress.XtraBars.BarButtonItem bbiHelpWebsite;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        /// <summary>
        /// Brought to the front in Form1_Load so it sits above the other controls in z-order.
        /// </summary>
        private Panel pnlMainMenu;
        private DevExpress.XtraBars.BarButtonItem bbiBranchRevalue;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem bbiBulkQtyUpdateOnSO;
        private DevExpress.XtraBars.BarButtonItem bbiProcessedDocumentDetailsUpdate;
        private DevExpress.XtraBars.BarButtonItem bbiChangeProjectCodesPerLine;
        private DevExpress.XtraBars.BarButtonItem bbiUDF;
        private DevExpress.XtraBars.BarButtonItem bbiUDFDocLines;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Either argument may be null. Nothing is validated here; Form1_Shown decides whether to
        /// prompt for a database or exit.
        /// </summary>
        public Form1(string evolutionConnectionString, string commonConnectionString)
        {
            // The strings are stored before InitializeComponent, so they are already set when any
            // event wired up by the designer runs, including Form1_Load.
            this.evolutionConnectionString = evolutionConnectionString;
            this.commonConnectionString = commonConnectionString;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Runs before the form is first displayed. Heavier work, such as registration, connecting
        /// and prompts, is left to Form1_Shown, which this handler subscribes at its end.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // Log is given a new RichTextBox that is never added to the form, along with this
            // form, an HH:mm:ss time format and false.
            Log.Initialize(new System.Windows.Forms.RichTextBox(), this, "HH:mm:ss", false);
            // The config object is built here, after InitializeComponent has run in the
            // constructor.
            configFile = new ConfigFile();

            // BringToFront raises the panel in z-order so it draws over any controls that overlap
            // it.
            pnlMainMenu.BringToFront();
            // Raised after the menu panel, so the status strip ends up on top of it in z-order.
            statusStrip1.BringToFront();

            // Subscribed during Load, so Form1_Shown runs once the form is first displayed and
            // after this handler has finished.
            Shown += new System.EventHandler(Form1_Shown);
        }

        /// <summary>
        /// The steps below run in order: registration, connection strings, opening connections,
        /// backup prompt, status bar, table check, currency check. An exit at any step skips all
        /// the later ones.
        /// </summary>
        private void Form1_Shown(object sender, System.EventArgs e)
        {
            Text += " v" + Application.ProductVersion;

            // A result of 0 sends the user to registration. Any other value lets the rest of the
            // startup continue.
            int temp = Registration.DaysLeft("UM", "", true);
            // On the registration path nothing else in this handler runs: no connection is opened
            // and the status bar stays unfilled.
            if (temp == 0)
                Registration.Register("UM", "");
            else
            {
                // The database picker is offered only while a debugger is attached. Without a
                // debugger, a missing string goes straight to exit at the next check.
                if ((commonConnectionString == null || evolutionConnectionString == null) && System.Diagnostics.Debugger.IsAttached)
                {
                    // Shown modally, so the lines that follow read the chosen connections only
                    // after the dialog closes.
                    ThymeTech.GUI.frmSelectEvoDB frm = new ThymeTech.GUI.frmSelectEvoDB();
                    frm.ShowDialog();
                    // The null-conditional keeps the string null when the dialog provides no
                    // connection, which then triggers the exit check below.
                    commonConnectionString = frm.CommonSqlCon?.ConnectionString;
                    evolutionConnectionString = frm.SqlCon?.ConnectionString;
                }

                // Both strings are required. If either is still null at this point, the
                // application exits instead of opening connections.
                if (commonConnectionString == null || evolutionConnectionString == null)
                {
                    // Application.Exit does not stop this method. Here it ends the method anyway
                    // because all remaining work is in the else branch.
                    Application.Exit();
                }
                else
                {
                    // Connections are created only when DatabaseContext reports none open, so an
                    // already open shared connection is reused instead of replaced.
                    if (!DatabaseContext.IsConnectionOpen)
                    {
                        // The common database connection is opened first, then the licence is set,
                        // then the company connection is opened. The calls are kept in that order.
                        DatabaseContext.CreateCommonDBConnection(commonConnectionString);
                        DatabaseContext.SetLicense(ThymeTech.VersionInfo.SerialNumber, ThymeTech.VersionInfo.AuthKey);
                        DatabaseContext.CreateConnection(evolutionConnectionString);
                        // In ADO.NET a command timeout of zero means no limit, so queries wait
                        // indefinitely instead of failing after a fixed time.
                        DatabaseContext.DefaultCommandTimeout = 0;//Long SQL Queries Work
                    }

                    // The backup confirmation is skipped while a debugger is attached.
                    if (!System.Diagnostics.Debugger.IsAttached)
                    {
                        // The database name in the prompt comes from the connection opened above,
                        // so the user sees the exact database they should back up.
                        DialogResult myDialogResult = MessageBox.Show("Please ensure you have created a backup of your Pastel Evolution SQL database called [" + DatabaseContext.DBConnection.Database + "] prior to continuing, once a backup has been made click \"Ok\"", Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (myDialogResult == DialogResult.Cancel)
                        {
                            // Application.Exit only queues the shutdown and returns to this
                            // method.
                            Application.Exit();
                            // Without this return, the status bar, table check and currency query
                            // would still run after the user cancelled.
                            return;
                        }
                    }

                    //Status Bar
                    toolStripStatusLabel5.Text = DatabaseContext.DBConnection.DataSource + "\\" + DatabaseContext.DBConnection.Database;
                    // Uses the common connection opened above. If DatabaseContext already had an
                    // open connection, its existing common connection is shown instead.
                    toolStripStatusLabel4.Text = DatabaseContext.CommonDBConnection.Database;
                    // A single & in ToolStrip text marks a mnemonic and is hidden. Doubling it
                    // shows the character, e.g. "A&B" is stored as "A&&B" and displays as "A&B".
                    toolStripStatusLabel3.Text = DatabaseContext.CompanyName.Replace("&", "&&");
                    // Fixed text; it does not depend on who is signed in.
                    toolStripStatusLabel2.Text = "Admin";
                    // The date is taken once when the form is shown and is not refreshed while the
                    // form stays open.
                    toolStripStatusLabel1.Text = DateTime.Now.ToString("yyyy/MM/dd");

                    // Called only after the connections exist and the user has confirmed the
                    // backup, so any database work it does happens after both.
                    CheckIfTablesHaveBeenCreated();

                    //Disable the currency revaluation options if no currencies exist
                    sql = @"select cCurrencySymbol + '-' + CurrencyCode + '-' + Description from Currency";
                    // Only the row count is used below; the concatenated symbol, code and
                    // description text is not read here.
                    var rsCurrencies = DatabaseContext.ExecuteCommandDataTable(sql);
                    // Zero rows disables the whole revaluation submenu, covering its AR, AP and
                    // bank items. One or more rows leaves it unchanged.
                    if (rsCurrencies.Rows.Count == 0)
                        bbiCurrRevalue.Enabled = false;
                }
            }
        }
    }
}
