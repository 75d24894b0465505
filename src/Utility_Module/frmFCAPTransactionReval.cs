/*
 * Revalues open foreign-currency supplier transactions at the latest buying rate for a chosen
 * currency, branch and date, then posts the differences. Load sets the thread culture, works out
 * the branch from the agent or the company setting, and fills the branch and currency lookups.
 * Changing the branch reloads the grid through cmdLoad_Click, which puts the rate into ExRate and
 * the open rows into dtMain; the user ticks rows through the Update column. Revalue reads dtMain
 * twice, first to collect the changed supplier accounts and then to total each supplier's
 * differences, posting two GL entries and one AP entry per supplier and logging them. CurrencyID,
 * ExRate and BranchID come from the last load or branch change, while the date is read again when
 * posting.
 */
namespace Utility_Module
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;
    using Pastel.Evolution;
    using ThymeTech;

    public class frmFCAPTransactionReval : Form
    {
        /// <summary>
        /// Text of the most recent query, reused by the loader and the Load handler; each use
        /// overwrites it.
        /// </summary>
        private string sql;
        protected Button cmdCreditUpdate;
        private Panel panel1;
        private Button cmdGlobal;
        private Button cmdLast;
        private Button cmdNext;
        private DevExpress.XtraEditors.LookUpEdit cmbBranch;
        private Label label1;
        private Button cmdFirst;
        private Button cmdPrevious;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Parsed from the currency lookup in cmdLoad_Click and passed to every posting and to the
        /// revaluation header, so Revalue uses the currency of the last load.
        /// </summary>
        private int CurrencyID;
        /// <summary>
        /// 0 stands for Global. It filters the load query and is passed as the branch on every GL
        /// and AP posting.
        /// </summary>
        protected int BranchID;
        private Button cmdLoad;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        protected TextBox txtExRate;
        protected DevExpress.XtraEditors.LookUpEdit cmbCreditCurrency;
        private Label lblCurDebtExRate;
        private Label label141;
        private readonly ConfigFile configFile;
        protected DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn cIndex;
        private DevExpress.XtraGrid.Columns.GridColumn cAccount;
        protected DevExpress.XtraGrid.Columns.GridColumn cSupplier;
        private DevExpress.XtraGrid.Columns.GridColumn cDate;
        private DevExpress.XtraGrid.Columns.GridColumn cDebit;
        private DevExpress.XtraGrid.Columns.GridColumn cCredit;
        private DevExpress.XtraGrid.Columns.GridColumn cExchangeRate;
        private DevExpress.XtraGrid.Columns.GridColumn cForeignDebit;
        private DevExpress.XtraGrid.Columns.GridColumn cForeignCredit;
        private DevExpress.XtraGrid.Columns.GridColumn cDescription;
        private DevExpress.XtraGrid.Columns.GridColumn cOutstanding;
        private DevExpress.XtraGrid.Columns.GridColumn cForeignOutstanding;
        private DevExpress.XtraGrid.Columns.GridColumn cUpdate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkEdit;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        /// <summary>
        /// Rows of the last successful load, bound to the grid. The Update column holds "1" or "0"
        /// and is the only thing Revalue reads to decide which rows to include.
        /// </summary>
        protected DataTable dtMain;
        /// <summary>
        /// Buying rate from the last load that found one. When FindLatest returns 0 it keeps its
        /// earlier value, but Revalue is disabled in that case.
        /// </summary>
        private double ExRate;
        protected Label lblNoneToShow;
        /// <summary>
        /// Branch rows ordered by code, which gives the order First, Previous, Next and Last step
        /// through. It stays null when the company has no branches or the branch query fails, and
        /// the navigation handlers then swallow the resulting exceptions.
        /// </summary>
        private DataTable dtBranches;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel5;
        protected Label label2;
        private Label label3;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        protected DevExpress.XtraEditors.DateEdit dtCreditTransDate;
        private Label label137;
        private IContainer components = null;

        /// <summary>
        /// Only stores the configuration and builds the controls; all database reads happen in the
        /// Load handler.
        /// </summary>
        public frmFCAPTransactionReval(ConfigFile configFile)
        {
            this.configFile = configFile;
            this.InitializeComponent();
        }

        private void cmbBranch_EditValueChanged(object sender, EventArgs e)
        {
            // Every navigation button is re-enabled first, so a branch that is no longer at an end
            // gets its buttons back before the end checks below.
            this.cmdPrevious.Enabled = true;
            this.cmdFirst.Enabled = true;
            this.cmdNext.Enabled = true;
            this.cmdLast.Enabled = true;
            try
            {
                // Disables First/Previous on the first branch and Next/Last on the last. With no
                // branch table or no rows, the index throws and the buttons stay enabled.
                if (this.cmbBranch.EditValue?.ToString() == this.dtBranches?.Rows[0]["idBranch"].ToString())
                {
                    this.cmdFirst.Enabled = false;
                    this.cmdPrevious.Enabled = false;
                }
            }
            catch
            {
            }
            try
            {
                if (this.cmbBranch.EditValue?.ToString() == this.dtBranches?.Rows[this.dtBranches.Rows.Count - 1]["idBranch"].ToString())
                {
                    this.cmdLast.Enabled = false;
                    this.cmdNext.Enabled = false;
                }
            }
            catch
            {
            }
            // A null selection means Global, which is branch 0 in the query.
            this.BranchID = (this.cmbBranch.EditValue == null) ? 0 : int.Parse(this.cmbBranch.EditValue.ToString());
            // Every branch change reloads the grid, including changes made by the navigation
            // buttons, by Global and by Load.
            this.cmdLoad_Click(sender, e);
        }

        /// <summary>
        /// Setting EditValue raises EditValueChanged, which updates the buttons and reloads. An
        /// empty or missing branch table throws on Rows[0], and the throw is swallowed.
        /// </summary>
        private void cmdFirst_Click(object sender, EventArgs e)
        {
            try
            {
                this.cmbBranch.EditValue = int.Parse(this.dtBranches.Rows[0]["idBranch"].ToString());
            }
            catch
            {
            }
        }

        private void cmdPrevious_Click(object sender, EventArgs e)
        {
            // Finds the current position by matching the displayed Detail text. From the first
            // row, position - 1 is -1; the resulting throw is caught and the selection stays
            // unchanged.
            string branchText = this.cmbBranch.Text;
            int position = 0;
            // When no row matches, for example under Global where the text is empty, position ends
            // at Rows.Count. With three branches that gives position 3, so Rows[2], the last
            // branch, is chosen.
            foreach (DataRow row in this.dtBranches.Rows)
            {
                if (row["Detail"].ToString() == branchText)
                {
                    break;
                }
                position++;
            }
            try
            {
                this.cmbBranch.EditValue = int.Parse(this.dtBranches.Rows[position - 1]["idBranch"].ToString());
            }
            catch
            {
            }
        }

        private void cmdGlobal_Click(object sender, EventArgs e)
        {
            // Clearing the editor raises EditValueChanged, which sets the branch and reloads the
            // grid.
            this.BranchID = 0;
            this.cmbBranch.EditValue = null;
        }

        /// <summary>
        /// branchText is captured before the empty-text case below sets the first branch, so the
        /// matching loop then finds nothing. position becomes Rows.Count and Rows[Count + 1]
        /// throws, which is caught, leaving the first branch selected.
        /// </summary>
        private void cmdNext_Click(object sender, EventArgs e)
        {
            string branchText = this.cmbBranch.Text;
            // When nothing is selected yet, Next starts at the first branch.
            if (branchText.Trim() == string.Empty)
            {
                try
                {
                    this.cmbBranch.EditValue = int.Parse(this.dtBranches.Rows[0]["idBranch"].ToString());
                }
                catch
                {
                }
            }
            // Uses the same Detail-text match as Previous.
            int position = 0;
            foreach (DataRow row in this.dtBranches.Rows)
            {
                if (row["Detail"].ToString() == branchText)
                {
                    break;
                }
                position++;
            }
            try
            {
                // From the last branch, position + 1 equals Rows.Count; that throw is caught and
                // the selection stays put.
                this.cmbBranch.EditValue = int.Parse(this.dtBranches.Rows[position + 1]["idBranch"].ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// With no rows, Count - 1 is -1 and the throw is swallowed.
        /// </summary>
        private void cmdLast_Click(object sender, EventArgs e)
        {
            try
            {
                this.cmbBranch.EditValue = int.Parse(this.dtBranches.Rows[this.dtBranches.Rows.Count - 1]["idBranch"].ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs from Refresh, from every branch change and after Revalue. Picking a currency or a
        /// date does not reload by itself, because neither editor has a change handler.
        /// </summary>
        protected virtual void cmdLoad_Click(object sender, EventArgs e)
        {
            // With no currency the grid is cleared and the Revalue button is left as it was. This
            // is the path every load takes during Load, because the currency list is filled last.
            if (this.cmbCreditCurrency.EditValue == null)
            {
                this.gridControl1.DataSource = null;
                this.lblNoneToShow.Visible = true;
            }
            else
            {
                try
                {
                    // The lookup value is the CurrencyLink column of the Currency table.
                    this.CurrencyID = int.Parse(this.cmbCreditCurrency.EditValue.ToString());
                    // FindLatest returns 0 when the currency has no rate up to the chosen date.
                    // Revalue is then disabled.
                    int rateID = ExchangeRate.FindLatest(this.CurrencyID, this.dtCreditTransDate.DateTime);
                    if (rateID != 0)
                    {
                        Pastel.Evolution.ExchangeRate rate = new Pastel.Evolution.ExchangeRate(rateID);
                        // The buying rate is what every revalued amount is multiplied by.
                        this.ExRate = rate.BuyingRate;
                        // Shown to six decimals. Only ExRate itself, at full precision, is used in
                        // the calculations.
                        this.txtExRate.Text = this.ExRate.ToString("#0.000000");
                        this.cmdCreditUpdate.Enabled = true;
                    }
                    else
                    {
                        // ExRate is not reset here; disabling Revalue keeps the stale value from
                        // being posted.
                        this.txtExRate.Text = 0.ToString("#0.000000");
                        this.cmdCreditUpdate.Enabled = false;
                    }
                    // Lists only open foreign-currency items (foreign outstanding above zero) for
                    // suppliers in the chosen currency and branch, dated up to the revaluation
                    // date. Local and foreign amounts come back rounded to two decimals, and
                    // "Update" starts as '0' so nothing is selected. The date literal uses "dd MMM
                    // yyyy" under the culture set in Load.
                    this.sql = "SELECT  PostAP.Autoidx AS [Index], Vendor.Account AS [Account], Vendor.Name AS [Supplier], CONVERT(varchar,PostAP.TxDate,111) AS [Date], CAST(IsNull(PostAP.Debit,0) AS Decimal(38,2)) AS [Debit], CAST(IsNull(PostAP.Credit,0) AS Decimal(38,2)) AS [Credit], CAST(PostAP.fExchangeRate AS Decimal(38,2)) AS [Exchange Rate],  CAST(IsNull(PostAP.fForeignDebit,0) AS Decimal(38,2)) AS [Foreign Debit], CAST(IsNull(PostAP.fForeignCredit,0) AS Decimal(38,2)) AS [Foreign Credit], PostAP.Description AS [Description], CAST(PostAP.Outstanding AS Decimal(38,2)) AS [Outstanding],  CAST(PostAP.fForeignOutstanding AS Decimal(38,2)) AS [Foreign Outstanding], '0' AS [Update] FROM PostAP INNER JOIN Vendor ON PostAP.AccountLink = Vendor.DCLink WHERE Vendor.iCurrencyID = '" + this.CurrencyID.ToString() + "' AND PostAP.fForeignOutstanding > 0 AND PostAP.PostAP_iBranchID = " + this.BranchID.ToString() + " AND TxDate <= '" + this.dtCreditTransDate.DateTime.ToString("dd MMM yyyy") + "' ORDER BY Vendor.Account ";
                    // The table is replaced, so any ticks made before a reload are lost and every
                    // row starts unselected.
                    this.dtMain = DatabaseContext.ExecuteCommandDataTable(this.sql);
                    this.gridControl1.DataSource = this.dtMain;
                    this.lblNoneToShow.Visible = false;
                    this.gridView1.BestFitColumns();
                }
                catch (Exception ex)
                {
                    // The rows listed are not those of this currency and rate: no Revalue until a load succeeds.
                    this.cmdCreditUpdate.Enabled = false;
                    MessageBox.Show("Failed to load the transactions" + Environment.NewLine + "Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sets every row of dtMain, whatever the grid is filtering or sorting. Nothing happens
        /// before the first load or when the load returned no rows.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.dtMain == null)
            {
                return;
            }
            if (this.dtMain.Rows.Count == 0)
            {
                return;
            }
            foreach (DataRow row in this.dtMain.Rows)
            {
                // "1" and "0" must match chkEdit's checked and unchecked values and the "1" test
                // used by Revalue.
                row["Update"] = this.checkEdit1.Checked ? "1" : "0";
            }
        }

        /// <summary>
        /// Protected virtual, like cmdLoad_Click, so a derived form can replace the posting. Only
        /// rows whose Update value is "1" take part, and the amounts are recomputed from the grid
        /// values using the ExRate of the last load.
        /// </summary>
        protected virtual void cmdCreditUpdate_Click(object sender, EventArgs e)
        {
            // Get Transaction details
            var tranCode = TransactionCode.GetByCode("ADJ", Module.AP);
            // All postings use the AP transaction code ADJ, so without it nothing can be posted.
            if (tranCode == null || tranCode.ID == 0)
            {
                MessageBox.Show("Please ensure that you have a transaction type 'ADJ' set up\r\nin Accounts Payable->Maintenance->Transaction Types");
                return;
            }

            // Passed as the transaction type on both GL postings and the AP posting for every
            // supplier.
            int TransactionID = tranCode.ID;

            // All four accounts are checked before anything is posted, so a missing setting stops
            // the run before any posting.
            if (Helpers.SupplierProfitAccount == null)
            {
                MessageBox.Show("Please ensure that you have setup a profit account for revaluations.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (Helpers.SupplierLossAccount == null)
            {
                MessageBox.Show("Please ensure that you have setup a loss account for revaluations.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (Helpers.SupplierControlPEX == null)
            {
                MessageBox.Show("Please ensure that you have setup a profit control account for revaluations in supplier defaults.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (Helpers.SupplierControlLEX == null)
            {
                MessageBox.Show("Please ensure that you have setup a loss control account for revaluations in supplier defaults.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // These IDs choose the account that receives the second GL posting, the mirror of the
            // control account entry.
            int PosProfitID = Helpers.SupplierProfitAccount.ID;
            int PosLossID = Helpers.SupplierLossAccount.ID;

            // Stays 0 and is passed unchanged to both GL postings.
            int Allocation = 0;

            // Count how many supplier accounts must be affected
            ArrayList alSuppliers = new ArrayList();
            double ForeignAmount;
            foreach (DataRow Row in this.dtMain.Rows)
            {
                // Must match chkEdit's ValueChecked and the value written by Select All.
                bool Update = (Row["Update"].ToString() == "1");
                if (Update)
                {
                    string Account = Row["Account"].ToString();
                    // Calc Exchange
                    ForeignAmount = 0;
                    // The revalued local amount is the foreign amount times the current buying
                    // rate. The booked local amounts are taken as they appear in the grid, already
                    // rounded to two decimals by the query.
                    double FCDebit = this.ExRate * double.Parse(Row["Foreign Debit"].ToString());
                    double LCDebit = double.Parse(Row["Debit"].ToString());
                    double FCCredit = this.ExRate * double.Parse(Row["Foreign Credit"].ToString());
                    double LCCredit = double.Parse(Row["Credit"].ToString());

                    // The difference between the revalued and booked local amounts for each side
                    // of the row. For example, at ExRate 15.5 a Foreign Debit of 100 gives FCDebit
                    // 1550; against a Debit of 1500 that makes DebitLoss 50.
                    double DebitLoss = FCDebit - LCDebit;
                    double CreditLoss = FCCredit - LCCredit;
                    //If credit part is supposed to be profit, force loss
                    if (CreditLoss == 0 && DebitLoss < 0)
                    {
                        // A negative change on the debit side is moved to the credit side as a
                        // positive amount. For example, at rate 14.8 the same row gives DebitLoss
                        // -20, which becomes CreditLoss 20 and DebitLoss 0.
                        CreditLoss = Math.Abs(DebitLoss);
                        DebitLoss = 0;
                    }
                    //If debit part is supposed to be profit, force loss
                    if (DebitLoss == 0 && CreditLoss < 0)
                    {
                        // The mirror case: CreditLoss -20 with DebitLoss 0 becomes DebitLoss 20
                        // and CreditLoss 0. When both sides are non-zero, neither swap applies and
                        // their signs stay as computed.
                        DebitLoss = Math.Abs(CreditLoss);
                        CreditLoss = 0;
                    }

                    // Signed net for the row: the credit-side amount when the debit side is zero,
                    // otherwise the negated debit-side amount.
                    if (DebitLoss == 0)
                    {
                        ForeignAmount = CreditLoss;
                    }
                    else
                    {
                        ForeignAmount = -DebitLoss;
                    }

                    // Rows whose revalued local amounts exactly equal the booked ones are left
                    // out. Each supplier account is listed once, however many of its rows change.
                    if (FCDebit != LCDebit || FCCredit != LCCredit)
                    {
                        if (!alSuppliers.Contains(Account)) alSuppliers.Add(Account);
                    }
                }
            }

            // One audit number and one GL period, taken from the revaluation date, are shared by
            // every posting in this run.
            string Audit = Defaults.Audit;
            int GLPeriod = Defaults.GetGLPeriod(dtCreditTransDate.DateTime, false);

            // Post the clearing for each supplier account, to the suppl control account
            // And reverse it to the profit/loss acc
            for (int i = 0; i < alSuppliers.Count; i++)
            {
                string Account = alSuppliers[i].ToString();
                // Get Supplier object with account
                Supplier objSupplier = new Supplier(Account);

                // Calc Exchange
                double ForeignAmountA = 0;
                // Per-supplier totals. ForeignAmountA sums the debit-side changes, LocalAmountA
                // the credit-side changes, and ForeignAmountP the signed row nets. alIndex keeps
                // the PostAP index of every row included.
                double LocalAmountA = 0;
                double ForeignAmountP = 0;
                ArrayList alIndex = new ArrayList();
                // Recomputes each selected row with the same rules as the first pass, keeping only
                // this supplier's changed rows.
                foreach (DataRow Row in this.dtMain.Rows)
                {
                    // A row is included only when it is ticked, belongs to this supplier and
                    // passes the same changed-amount test as the first pass, so every supplier in
                    // alSuppliers contributes at least one row.
                    bool Update = (Row["Update"].ToString() == "1");
                    if (Update)
                    {
                        string RowAccount = Row["Account"].ToString();
                        if (RowAccount == Account)
                        {
                            // Calc Exchange
                            ForeignAmount = 0;
                            double FCDebit = this.ExRate * double.Parse(Row["Foreign Debit"].ToString());
                            double LCDebit = double.Parse(Row["Debit"].ToString());
                            double FCCredit = this.ExRate * double.Parse(Row["Foreign Credit"].ToString());
                            double LCCredit = double.Parse(Row["Credit"].ToString());

                            double DebitLoss = FCDebit - LCDebit;
                            double CreditLoss = FCCredit - LCCredit;
                            //If credit part is supposed to be profit, force loss
                            if (CreditLoss == 0 && DebitLoss < 0)
                            {
                                CreditLoss = Math.Abs(DebitLoss);
                                DebitLoss = 0;
                            }
                            //If debit part is supposed to be profit, force loss
                            if (DebitLoss == 0 && CreditLoss < 0)
                            {
                                DebitLoss = Math.Abs(CreditLoss);
                                CreditLoss = 0;
                            }

                            if (DebitLoss == 0)
                            {
                                ForeignAmount = CreditLoss;
                            }
                            else
                            {
                                ForeignAmount = -DebitLoss;
                            }

                            if (FCDebit != LCDebit || FCCredit != LCCredit)
                            {
                                // Worked example: a row with DebitLoss 50 and another with
                                // CreditLoss 20 give ForeignAmountA 50, LocalAmountA 20 and
                                // ForeignAmountP -50 + 20 = -30.
                                ForeignAmountA += DebitLoss;
                                LocalAmountA += CreditLoss;
                                ForeignAmountP += ForeignAmount;
                                alIndex.Add(Row["Index"].ToString());
                            }
                        }
                    }
                }

                // autonumber
                string sql = "SELECT Prefix + LEFT('00000000', 8 - LEN(CAST(NextRefNo AS varchar(50))))" +
                    "  + CAST(NextRefNo AS varchar(50)) FROM ztrewForCurRevalueNextRefNo WHERE ID = 1 ";
                // The query builds the reference as Prefix followed by NextRefNo zero-padded to
                // eight digits. For example, prefix FCR with NextRefNo 42 gives FCR00000042. Only
                // the counter row with ID 1 is read.
                var returnedRow = DatabaseContext.ExecuteCommandSingleRow(sql);

                string Reference;
                // A null row means there is no counter row with ID 1 yet.
                if (returnedRow == null)
                {
                    // When there is no counter yet, a row is created already at 2, because this
                    // run uses number 1 directly.
                    sql = "INSERT INTO ztrewForCurRevalueNextRefNo (Prefix, NextRefNo) VALUES " +
                    "                                 ('FCR' , 2        ) ";
                    DatabaseContext.ExecuteCommandNonQuery(sql);
                    Reference = "FCR00000001";
                }
                else
                {
                    Reference = returnedRow[0].ToString();
                    // The counter is read first and then incremented, so the value just read is
                    // the one used for this supplier.
                    sql = "UPDATE ztrewForCurRevalueNextRefNo SET NextRefNo = NextRefNo + 1 WHERE ID = 1";
                    DatabaseContext.ExecuteCommandNonQuery(sql);
                }

                // Choose the profit or loss account and the matching control account
                int AccountID;
                GLAccount ControlAccount;
                // Nets the two sides against each other. For example, ForeignAmountA 70 and
                // LocalAmountA 20 become 50 and 0, posted against the profit account. When the
                // totals are equal, the else branch runs and both amounts become zero.
                if (ForeignAmountA > LocalAmountA)
                {
                    ForeignAmountA -= LocalAmountA;
                    LocalAmountA = 0;
                    AccountID = PosProfitID;
                    // Uses the supplier group's control account when the group has one with a
                    // non-zero ID, otherwise the default profit or loss control account.
                    ControlAccount = (objSupplier.Group == null) ? Helpers.SupplierControlPEX : objSupplier.Group.ControlAccount;
                    if (ControlAccount == null || ControlAccount.ID == 0) ControlAccount = Helpers.SupplierControlPEX;
                }
                else
                {
                    LocalAmountA -= ForeignAmountA;
                    ForeignAmountA = 0;
                    // After netting, at most one of ForeignAmountA and LocalAmountA is non-zero.
                    // The control account and the supplier receive the pair as (ForeignAmountA,
                    // LocalAmountA), and the profit or loss account receives the same pair
                    // swapped, so the two GL postings mirror each other. For example, a net of 50
                    // goes (50, 0) to the control account and (0, 50) to the profit account. Both
                    // postings use the revaluation date, Reference, Audit, GLPeriod, CurrencyID,
                    // ExRate and BranchID.
                    AccountID = PosLossID;
                    ControlAccount = (objSupplier.Group == null) ? Helpers.SupplierControlLEX : objSupplier.Group.ControlAccount;
                    if (ControlAccount == null || ControlAccount.ID == 0) ControlAccount = Helpers.SupplierControlLEX;
                }

                // Debit and credit the control account in foreign and local currency too
                long Post_GL1 = SQLTran.PostGL(this.dtCreditTransDate.DateTime, "ADJ", ControlAccount.LongID, TransactionID, ForeignAmountA,
                    LocalAmountA, this.CurrencyID, this.ExRate, 0, 0, "Foreign Currency Revaluation", 0, Reference, Reference, "", Audit,
                    0, 0, Allocation, GLPeriod, "", 0, 0, "0.00", DateTime.Now, 1, "", 0, Reference, 0, BranchID);

                // Debit and credit the account in foreign and local currency too
                // Reverse both foreign and local currencies
                long Post_GL2 = SQLTran.PostGL(this.dtCreditTransDate.DateTime, "ADJ", AccountID, TransactionID, LocalAmountA,
                    ForeignAmountA, this.CurrencyID, this.ExRate, 0, 0, "Foreign Currency Revaluation", 0, Reference, Reference, "",
                    Audit, 0, 0, Allocation, GLPeriod, "", 0, 0, "0.00", DateTime.Now, 1, "", 0, Reference, 0, BranchID);

                // Post the adjustment to the supplier account
                long Post_AP = SQLTran.PostAP(this.dtCreditTransDate.DateTime, "ADJ", objSupplier.LongID, TransactionID, ForeignAmountA,
                    LocalAmountA, "Foreign Currency Revaluation", 0, Reference, Reference, "", Audit, 0, 0, ForeignAmountP, "", "0.00",
                    DateTime.Now, 1, this.CurrencyID, this.ExRate, 0, 0, 0, 0, "", 0, BranchID);

                // Logs one header per supplier linking the AP and both GL postings. @@Identity
                // returns the new header ID for the detail rows.
                sql = string.Format("INSERT INTO [ztrewForCurRevalue] ([CurrencyID], [TxDate] , [PostAPID], [PostGLID1], [PostGLID2]) \r\n" +
                    "                            VALUES                           ({0}, GETDATE(), {1}      , {2}      , {3}      )\r\n" +
                    "                            SELECT CAST(@@Identity AS bigint) ",
                    this.CurrencyID, Post_AP, Post_GL1, Post_GL2);
                // The header stores the IDs returned by the AP posting and the two GL postings
                // above. Its TxDate comes from the server clock through GETDATE(), not from the
                // revaluation date.
                long ForCurRevalueID = long.Parse(DatabaseContext.ExecuteCommandScalar(sql).ToString());

                // Create the cleared records
                for (int ind = 0; ind < alIndex.Count; ind++)
                {
                    // One detail row per revalued PostAP index. PostARID is 0 because these are
                    // payables items.
                    sql = string.Format("INSERT INTO ztrewForCurRevalueDetails (ForCurRevalueID, PostARID, PostAPID) \r\n" +
                        "                                SELECT {0}, 0, {1} ", ForCurRevalueID, alIndex[ind]);
                    // One detail row per PostAP index collected in alIndex, all pointing at the
                    // header ID just returned.
                    DatabaseContext.ExecuteCommandNonQuery(sql);
                }
            }

            // The message is shown even when no ticked row changed value; alSuppliers is then
            // empty and nothing is posted.
            MessageBox.Show("Revaluations Complete", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Reloads the grid so it shows what is still open after the postings, with every row
            // unselected again.
            this.cmdLoad_Click(sender, e);
        }

        private void frmFCAPTransactionReval_Load(object sender, EventArgs e)
        {
            // Set before anything is formatted or parsed. double.Parse of the grid amounts and the
            // date literal in the load query both use this culture.
            CultureInfo culture = new CultureInfo("en-ZA");
            // The short pattern controls how dates are shown and the long pattern how they are
            // written out. The "." separators keep double.Parse of the grid's decimal values
            // consistent.
            culture.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            culture.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            culture.NumberFormat.NumberDecimalSeparator = ".";
            culture.NumberFormat.CurrencyDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            this.gridView1.BestFitColumns();

            // Status bar, from left to right as the RightToLeft strip places them: server and
            // database, common database, company name, agent and today's date.
            this.toolStripStatusLabel5.Text = DatabaseContext.DBConnection.DataSource + "\\" + DatabaseContext.DBConnection.Database;
            this.toolStripStatusLabel4.Text = DatabaseContext.CommonDBConnection.Database;
            // The ampersand is doubled so the label shows it literally instead of treating it as a
            // mnemonic.
            this.toolStripStatusLabel3.Text = DatabaseContext.CompanyName.Replace("&", "&&");
            // The agent label always shows "Admin", and the branch lookup below uses the same
            // agent.
            this.toolStripStatusLabel2.Text = "Admin";
            this.toolStripStatusLabel1.Text = DateTime.Now.ToString("yyyy/MM/dd");

            // With no branches, the branch bar is hidden. The controls below move up by its
            // height, and the grid grows by the same amount.
            if (Branch.List("").Rows.Count == 0)
            {
                this.panel1.Visible = false;

                this.groupControl1.Top = this.groupControl1.Top - this.panel1.Height;
                this.gridControl1.Top = this.gridControl1.Top - this.panel1.Height;
                this.groupControl3.Top = this.groupControl3.Top - this.panel1.Height;
                this.gridControl1.Height = this.gridControl1.Height + this.panel1.Height;
            }
            else
            {
                // Only this agent's BranchID is read, to decide whether the form is fixed to one
                // branch.
                Agent MyAgent = new Agent("Admin");

                // The Id and Detail columns are added hidden, so the drop-down lists only Code and
                // Description while the editor still shows Detail.
                cmbBranch.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("idBranch", "Id",
                    0, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Center));
                cmbBranch.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cBranchCode", "Code"));
                cmbBranch.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cBranchDescription", "Description"));
                cmbBranch.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Detail", "Detail",
                    0, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Center));

                try
                {
                    // Detail carries colour markup that cmbBranch draws with AllowHtmlDraw.
                    // Previous and Next compare cmbBranch.Text against this same string.
                    this.sql = "SELECT idBranch, cBranchCode, cBranchDescription, cBranchCode + ' <color=0, 0, 255> (' + cBranchDescription + ')' AS Detail " +
                     " FROM _etblBranch ORDER BY cBranchCode ";
                    dtBranches = DatabaseContext.ExecuteCommandDataTable(sql);
                    this.cmbBranch.Properties.DataSource = this.dtBranches;
                    this.cmbBranch.Properties.DisplayMember = "Detail";
                    this.cmbBranch.Properties.ValueMember = "idBranch";
                }
                catch (Exception ex)
                {
                    // After a failure dtBranches stays null, and the navigation handlers swallow
                    // the resulting errors.
                    MessageBox.Show(ex.Message);
                }

                // An agent with no branch falls back to the company's CompanyBranchID; "0" there
                // keeps Global.
                if (MyAgent.BranchID == 0)
                {
                    this.sql = "SELECT cValue FROM _etblSystem WHERE cIdentity = 'CompanyBranchID' ";
                    string BranchIdentityField = DatabaseContext.ExecuteCommandScalar(sql).ToString();

                    // A value other than "0" is taken as the branch ID and parsed; a value that is
                    // not a number throws here.
                    if (BranchIdentityField != "0")
                    {
                        this.BranchID = int.Parse(BranchIdentityField);
                    }
                }
                else
                {
                    // The agent's own branch takes precedence over the company setting.
                    this.BranchID = MyAgent.BranchID;
                }
            }

            // If theres no Branch identity field, ignore the setting and keep Global.
            if (this.BranchID == 0)
            {
                // Clears the selection so the lookup shows its "(Global)" prompt.
                this.cmbBranch.EditValue = null;
                // Called directly so the buttons update and the grid loads even when EditValue
                // does not change.
                this.cmbBranch_EditValueChanged(sender, e);
            }
            else
            {
                this.sql = "SELECT cValue FROM _etblSystem WHERE cIdentity = 'CompanyBranchID' ";
                string BranchIdentityField = DatabaseContext.ExecuteCommandScalar(sql).ToString();
                // The branch context is set only when the company has no CompanyBranchID, that is,
                // when the branch came from the agent.
                if (BranchIdentityField == "0")
                {
                    DatabaseContext.SetBranchContext(this.BranchID);
                }

                // Setting EditValue can already raise EditValueChanged; the direct call that
                // follows makes sure the button update and load run at least once before the
                // controls are locked.
                this.cmbBranch.EditValue = this.BranchID;
                this.cmbBranch_EditValueChanged(sender, e);
                // A fixed branch locks the selector and all navigation, including Global.
                this.cmbBranch.Properties.ReadOnly = true;
                this.cmdFirst.Enabled = false;
                this.cmdPrevious.Enabled = false;
                this.cmdNext.Enabled = false;
                this.cmdLast.Enabled = false;
                this.cmdGlobal.Enabled = false;
            }

            // Defaults the revaluation date to today, which sets both the rate lookup date and the
            // upper date limit of the next load.
            this.dtCreditTransDate.DateTime = DateTime.Now;

            // The currency list is filled last, so loads triggered above run with no currency and
            // show the empty-view label.
            this.sql = "SELECT * FROM Currency";
            // All Currency columns are loaded, but the lookup uses only CurrencyLink as its value
            // and Description as its display text.
            this.cmbCreditCurrency.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, if any, before the base form disposes
            // its controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. Revalue starts disabled, the Update column edits through
        /// chkEdit with "1" and "0", and the branch lookup draws HTML markup and shows "(Global)"
        /// when empty. The handlers wired are those for the branch editor, the navigation and
        /// Global buttons, Refresh, Select All, Revalue and the form's Load event.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmFCAPTransactionReval));
            this.cmdCreditUpdate = new Button();
            this.panel1 = new Panel();
            this.cmdGlobal = new Button();
            this.cmdLast = new Button();
            this.cmdNext = new Button();
            this.cmbBranch = new DevExpress.XtraEditors.LookUpEdit();
            this.label1 = new Label();
            this.cmdFirst = new Button();
            this.cmdPrevious = new Button();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.label2 = new Label();
            this.label3 = new Label();
            this.cmdLoad = new Button();
            this.gridLookUpEdit1 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtExRate = new TextBox();
            this.cmbCreditCurrency = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCurDebtExRate = new Label();
            this.label141 = new Label();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cSupplier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cDebit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cCredit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cExchangeRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cForeignDebit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cForeignCredit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cOutstanding = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cForeignOutstanding = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cUpdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.lblNoneToShow = new Label();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new ToolStripStatusLabel();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.dtCreditTransDate = new DevExpress.XtraEditors.DateEdit();
            this.label137 = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.cmbBranch.Properties).BeginInit();
            ((ISupportInitialize)this.groupControl1).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)this.gridLookUpEdit1.Properties).BeginInit();
            ((ISupportInitialize)this.gridLookUpEdit1View).BeginInit();
            ((ISupportInitialize)this.cmbCreditCurrency.Properties).BeginInit();
            ((ISupportInitialize)this.gridControl1).BeginInit();
            ((ISupportInitialize)this.gridView1).BeginInit();
            ((ISupportInitialize)this.chkEdit).BeginInit();
            ((ISupportInitialize)this.checkEdit1.Properties).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((ISupportInitialize)this.groupControl3).BeginInit();
            this.groupControl3.SuspendLayout();
            ((ISupportInitialize)this.dtCreditTransDate.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)this.dtCreditTransDate.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCreditUpdate
            // 
            this.cmdCreditUpdate.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.cmdCreditUpdate.FlatStyle = FlatStyle.System;
            this.cmdCreditUpdate.Enabled = false;
            this.cmdCreditUpdate.Location = new Point(911, 525);
            this.cmdCreditUpdate.Name = "cmdCreditUpdate";
            this.cmdCreditUpdate.Size = new Size(68, 25);
            this.cmdCreditUpdate.TabIndex = 22;
            this.cmdCreditUpdate.Text = "&Revalue";
            this.cmdCreditUpdate.UseVisualStyleBackColor = true;
            this.cmdCreditUpdate.Click += new EventHandler(this.cmdCreditUpdate_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.panel1.Controls.Add(this.cmdGlobal);
            this.panel1.Controls.Add(this.cmdLast);
            this.panel1.Controls.Add(this.cmdNext);
            this.panel1.Controls.Add(this.cmbBranch);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmdFirst);
            this.panel1.Controls.Add(this.cmdPrevious);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(984, 27);
            this.panel1.TabIndex = 37;
            // 
            // cmdGlobal
            // 
            this.cmdGlobal.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cmdGlobal.Image = Utility_Module.Properties.Resources.globe2;
            this.cmdGlobal.Location = new Point(908, 2);
            this.cmdGlobal.Name = "cmdGlobal";
            this.cmdGlobal.Size = new Size(24, 23);
            this.cmdGlobal.TabIndex = 31;
            this.cmdGlobal.UseVisualStyleBackColor = true;
            this.cmdGlobal.Click += new EventHandler(this.cmdGlobal_Click);
            // 
            // cmdLast
            // 
            this.cmdLast.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cmdLast.Image = Utility_Module.Properties.Resources.last;
            this.cmdLast.Location = new Point(959, 2);
            this.cmdLast.Name = "cmdLast";
            this.cmdLast.Size = new Size(24, 23);
            this.cmdLast.TabIndex = 30;
            this.cmdLast.UseVisualStyleBackColor = true;
            this.cmdLast.Click += new EventHandler(this.cmdLast_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cmdNext.Image = Utility_Module.Properties.Resources.next;
            this.cmdNext.Location = new Point(935, 2);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new Size(24, 23);
            this.cmdNext.TabIndex = 29;
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new EventHandler(this.cmdNext_Click);
            // 
            // cmbBranch
            // 
            this.cmbBranch.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.cmbBranch.Location = new Point(64, 4);
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.cmbBranch.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.cmbBranch.Properties.Appearance.Options.UseFont = true;
            this.cmbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBranch.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbBranch.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbBranch.Properties.NullText = "";
            this.cmbBranch.Properties.NullValuePrompt = "(Global)";
            this.cmbBranch.Size = new Size(790, 20);
            this.cmbBranch.TabIndex = 28;
            this.cmbBranch.EditValueChanged += new EventHandler(this.cmbBranch_EditValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.label1.ForeColor = Color.FromArgb(64, 64, 64);
            this.label1.Location = new Point(9, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(46, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Branch";
            // 
            // cmdFirst
            // 
            this.cmdFirst.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cmdFirst.Image = Utility_Module.Properties.Resources.first;
            this.cmdFirst.Location = new Point(857, 2);
            this.cmdFirst.Name = "cmdFirst";
            this.cmdFirst.Size = new Size(24, 23);
            this.cmdFirst.TabIndex = 6;
            this.cmdFirst.UseVisualStyleBackColor = true;
            this.cmdFirst.Click += new EventHandler(this.cmdFirst_Click);
            // 
            // cmdPrevious
            // 
            this.cmdPrevious.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.cmdPrevious.Image = Utility_Module.Properties.Resources.previous;
            this.cmdPrevious.Location = new Point(881, 2);
            this.cmdPrevious.Name = "cmdPrevious";
            this.cmdPrevious.Size = new Size(24, 23);
            this.cmdPrevious.TabIndex = 4;
            this.cmdPrevious.UseVisualStyleBackColor = true;
            this.cmdPrevious.Click += new EventHandler(this.cmdPrevious_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.cmdLoad);
            this.groupControl1.Controls.Add(this.gridLookUpEdit1);
            this.groupControl1.Controls.Add(this.txtExRate);
            this.groupControl1.Controls.Add(this.cmbCreditCurrency);
            this.groupControl1.Controls.Add(this.lblCurDebtExRate);
            this.groupControl1.Controls.Add(this.label141);
            this.groupControl1.Location = new Point(0, 27);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(789, 81);
            this.groupControl1.TabIndex = 39;
            this.groupControl1.Text = "Revaluation Details";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(500, 49);
            this.label2.Name = "label2";
            this.label2.Size = new Size(132, 13);
            this.label2.TabIndex = 51;
            this.label2.Text = "from the Supplier Defaults";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(464, 33);
            this.label3.Name = "label3";
            this.label3.Size = new Size(229, 13);
            this.label3.TabIndex = 50;
            this.label3.Text = "Profit && Loss accounts are read from Evolution";
            // 
            // cmdLoad
            // 
            this.cmdLoad.Image = Utility_Module.Properties.Resources.Actions_view_refresh_icon_16x16;
            this.cmdLoad.Location = new Point(271, 27);
            this.cmdLoad.Name = "cmdLoad";
            this.cmdLoad.Size = new Size(79, 24);
            this.cmdLoad.TabIndex = 39;
            this.cmdLoad.Text = "Refresh";
            this.cmdLoad.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cmdLoad.UseVisualStyleBackColor = true;
            this.cmdLoad.Click += new EventHandler(this.cmdLoad_Click);
            // 
            // gridLookUpEdit1
            // 
            this.gridLookUpEdit1.Location = new Point(423, 178);
            this.gridLookUpEdit1.Name = "gridLookUpEdit1";
            this.gridLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gridLookUpEdit1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridLookUpEdit1.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.gridLookUpEdit1.Properties.NullText = "";
            this.gridLookUpEdit1.Properties.NullValuePrompt = "Please select";
            this.gridLookUpEdit1.Properties.PopupView = this.gridLookUpEdit1View;
            this.gridLookUpEdit1.Size = new Size(196, 20);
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
            this.txtExRate.ForeColor = Color.Gray;
            this.txtExRate.Location = new Point(62, 51);
            this.txtExRate.Name = "txtExRate";
            this.txtExRate.Size = new Size(99, 21);
            this.txtExRate.TabIndex = 37;
            this.txtExRate.Text = "0.00";
            this.txtExRate.TextAlign = HorizontalAlignment.Right;
            // 
            // cmbCreditCurrency
            // 
            this.cmbCreditCurrency.Location = new Point(62, 29);
            this.cmbCreditCurrency.Name = "cmbCreditCurrency";
            this.cmbCreditCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCreditCurrency.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurrencyLink", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("cCurrencySymbol", "Symbol"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description")});
            this.cmbCreditCurrency.Properties.DisplayMember = "Description";
            this.cmbCreditCurrency.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbCreditCurrency.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cmbCreditCurrency.Properties.NullText = "";
            this.cmbCreditCurrency.Properties.NullValuePrompt = "Please select";
            this.cmbCreditCurrency.Properties.ValueMember = "CurrencyLink";
            this.cmbCreditCurrency.Size = new Size(207, 20);
            this.cmbCreditCurrency.TabIndex = 31;
            // 
            // lblCurDebtExRate
            // 
            this.lblCurDebtExRate.AutoSize = true;
            this.lblCurDebtExRate.Location = new Point(8, 55);
            this.lblCurDebtExRate.Name = "lblCurDebtExRate";
            this.lblCurDebtExRate.Size = new Size(49, 13);
            this.lblCurDebtExRate.TabIndex = 17;
            this.lblCurDebtExRate.Text = "Ex. Rate";
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Location = new Point(8, 33);
            this.label141.Name = "label141";
            this.label141.Size = new Size(51, 13);
            this.label141.TabIndex = 12;
            this.label141.Text = "Currency";
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.gridControl1.Location = new Point(1, 110);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkEdit});
            this.gridControl1.Size = new Size(982, 407);
            this.gridControl1.TabIndex = 41;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.cIndex,
            this.cAccount,
            this.cSupplier,
            this.cDate,
            this.cDebit,
            this.cCredit,
            this.cExchangeRate,
            this.cForeignDebit,
            this.cForeignCredit,
            this.cDescription,
            this.cOutstanding,
            this.cForeignOutstanding,
            this.cUpdate});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.PaintStyleName = "WindowsXP";
            // 
            // cIndex
            // 
            this.cIndex.Caption = "Index";
            this.cIndex.FieldName = "Index";
            this.cIndex.Name = "cIndex";
            // 
            // cAccount
            // 
            this.cAccount.Caption = "Account";
            this.cAccount.FieldName = "Account";
            this.cAccount.Name = "cAccount";
            this.cAccount.Visible = true;
            this.cAccount.VisibleIndex = 0;
            // 
            // cSupplier
            // 
            this.cSupplier.Caption = "Supplier";
            this.cSupplier.FieldName = "Supplier";
            this.cSupplier.Name = "cSupplier";
            this.cSupplier.Visible = true;
            this.cSupplier.VisibleIndex = 1;
            // 
            // cDate
            // 
            this.cDate.Caption = "Date";
            this.cDate.FieldName = "Date";
            this.cDate.Name = "cDate";
            this.cDate.Visible = true;
            this.cDate.VisibleIndex = 2;
            // 
            // cDebit
            // 
            this.cDebit.Caption = "Debit";
            this.cDebit.FieldName = "Debit";
            this.cDebit.Name = "cDebit";
            this.cDebit.Visible = true;
            this.cDebit.VisibleIndex = 3;
            // 
            // cCredit
            // 
            this.cCredit.Caption = "Credit";
            this.cCredit.FieldName = "Credit";
            this.cCredit.Name = "cCredit";
            this.cCredit.Visible = true;
            this.cCredit.VisibleIndex = 4;
            // 
            // cExchangeRate
            // 
            this.cExchangeRate.Caption = "Exchange Rate";
            this.cExchangeRate.FieldName = "Exchange Rate";
            this.cExchangeRate.Name = "cExchangeRate";
            this.cExchangeRate.Visible = true;
            this.cExchangeRate.VisibleIndex = 5;
            // 
            // cForeignDebit
            // 
            this.cForeignDebit.Caption = "Foreign Debit";
            this.cForeignDebit.FieldName = "Foreign Debit";
            this.cForeignDebit.Name = "cForeignDebit";
            this.cForeignDebit.Visible = true;
            this.cForeignDebit.VisibleIndex = 6;
            // 
            // cForeignCredit
            // 
            this.cForeignCredit.Caption = "Foreign Credit";
            this.cForeignCredit.FieldName = "Foreign Credit";
            this.cForeignCredit.Name = "cForeignCredit";
            this.cForeignCredit.Visible = true;
            this.cForeignCredit.VisibleIndex = 7;
            // 
            // cDescription
            // 
            this.cDescription.Caption = "Description";
            this.cDescription.FieldName = "Description";
            this.cDescription.Name = "cDescription";
            this.cDescription.Visible = true;
            this.cDescription.VisibleIndex = 8;
            // 
            // cOutstanding
            // 
            this.cOutstanding.Caption = "Outstanding";
            this.cOutstanding.FieldName = "Outstanding";
            this.cOutstanding.Name = "cOutstanding";
            this.cOutstanding.Visible = true;
            this.cOutstanding.VisibleIndex = 9;
            // 
            // cForeignOutstanding
            // 
            this.cForeignOutstanding.Caption = "Foreign Outstanding";
            this.cForeignOutstanding.FieldName = "Foreign Outstanding";
            this.cForeignOutstanding.Name = "cForeignOutstanding";
            this.cForeignOutstanding.Visible = true;
            this.cForeignOutstanding.VisibleIndex = 10;
            // 
            // cUpdate
            // 
            this.cUpdate.Caption = "Update";
            this.cUpdate.ColumnEdit = this.chkEdit;
            this.cUpdate.FieldName = "Update";
            this.cUpdate.Name = "cUpdate";
            this.cUpdate.Visible = true;
            this.cUpdate.VisibleIndex = 11;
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
            // checkEdit1
            // 
            this.checkEdit1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.checkEdit1.Location = new Point(827, 526);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.checkEdit1.Properties.Caption = "Select All";
            this.checkEdit1.Size = new Size(78, 24);
            this.checkEdit1.TabIndex = 43;
            this.checkEdit1.CheckedChanged += new EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // lblNoneToShow
            // 
            this.lblNoneToShow.AutoSize = true;
            this.lblNoneToShow.BackColor = Color.White;
            this.lblNoneToShow.ForeColor = Color.DimGray;
            this.lblNoneToShow.Location = new Point(392, 373);
            this.lblNoneToShow.Name = "lblNoneToShow";
            this.lblNoneToShow.Size = new Size(201, 13);
            this.lblNoneToShow.TabIndex = 44;
            this.lblNoneToShow.Text = "There are no records to show in this view";
            this.lblNoneToShow.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5});
            this.statusStrip1.Location = new Point(0, 556);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RightToLeft = RightToLeft.Yes;
            this.statusStrip1.Size = new Size(984, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel1.Image = Utility_Module.Properties.Resources.calander;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(51, 20);
            this.toolStripStatusLabel1.Text = "Date";
            this.toolStripStatusLabel1.TextImageRelation = TextImageRelation.TextBeforeImage;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel2.Image = Utility_Module.Properties.Resources.agent;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new Size(58, 20);
            this.toolStripStatusLabel2.Text = "Agent";
            this.toolStripStatusLabel2.TextImageRelation = TextImageRelation.TextBeforeImage;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel3.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new Size(98, 20);
            this.toolStripStatusLabel3.Text = "Company Name";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel4.Image = Utility_Module.Properties.Resources.dbcommon;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new Size(91, 20);
            this.toolStripStatusLabel4.Text = "Common DB";
            this.toolStripStatusLabel4.TextImageRelation = TextImageRelation.TextBeforeImage;
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel5.Image = Utility_Module.Properties.Resources.db1;
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.RightToLeft = RightToLeft.No;
            this.toolStripStatusLabel5.Size = new Size(77, 20);
            this.toolStripStatusLabel5.Text = "Server\\DB";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.dtCreditTransDate);
            this.groupControl3.Controls.Add(this.label137);
            this.groupControl3.Location = new Point(791, 27);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(192, 81);
            this.groupControl3.TabIndex = 55;
            this.groupControl3.Text = "Revaluation Date";
            // 
            // dtCreditTransDate
            // 
            this.dtCreditTransDate.EditValue = null;
            this.dtCreditTransDate.Location = new Point(51, 35);
            this.dtCreditTransDate.Name = "dtCreditTransDate";
            this.dtCreditTransDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCreditTransDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtCreditTransDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dtCreditTransDate.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.dtCreditTransDate.Size = new Size(117, 20);
            this.dtCreditTransDate.TabIndex = 49;
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Location = new Point(15, 37);
            this.label137.Name = "label137";
            this.label137.Size = new Size(30, 13);
            this.label137.TabIndex = 48;
            this.label137.Text = "Date";
            // 
            // frmFCAPTransactionReval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 581);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lblNoneToShow);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.cmdCreditUpdate);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFCAPTransactionReval";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Revalue AP by Transaction";
            this.Load += new EventHandler(this.frmFCAPTransactionReval_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.cmbBranch.Properties).EndInit();
            ((ISupportInitialize)this.groupControl1).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)this.gridLookUpEdit1.Properties).EndInit();
            ((ISupportInitialize)this.gridLookUpEdit1View).EndInit();
            ((ISupportInitialize)this.cmbCreditCurrency.Properties).EndInit();
            ((ISupportInitialize)this.gridControl1).EndInit();
            ((ISupportInitialize)this.gridView1).EndInit();
            ((ISupportInitialize)this.chkEdit).EndInit();
            ((ISupportInitialize)this.checkEdit1.Properties).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((ISupportInitialize)this.groupControl3).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((ISupportInitialize)this.dtCreditTransDate.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)this.dtCreditTransDate.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
