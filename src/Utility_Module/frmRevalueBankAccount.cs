/*
 * Builds and posts foreign-currency revaluations of bank accounts. On load it sets the culture,
 * fixes the branch when branches exist, and fills the currency and gain / loss pickers. Each
 * change of branch, currency or date rebuilds the grid through LoadAccounts. LoadAccounts also
 * sets the form-wide CurrencyID and ExRate that the posting code reuses, so the rate shown is the
 * rate posted. cmdRevalue_Click works only on the rows of dtMain the user ticked. For each one it
 * draws a reference from NextReference, writes two PostGL legs and a log row inside one
 * transaction, and then reloads the grid.
 */
namespace Utility_Module
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;
    using Pastel.Evolution;

    /// <summary>
    /// Revalues the foreign-currency bank accounts: lists the Bank type GL accounts of the chosen
    /// currency with their local and foreign balances from PostGL up to the chosen date, and posts
    /// each ticked difference between the bank account and the gain / loss account.
    /// </summary>
    public partial class frmRevalueBankAccount : Form
    {
        /// <summary>Accounts.iAccountType of a bank account (first entry of the account type list).</summary>
        const int BankAccountType = 1;

        /// <summary>
        /// Shared SQL text, overwritten by every method before each query.
        /// </summary>
        string sql;
        int BranchID = 0;
        /// <summary>
        /// Set by LoadAccounts before the rate lookup and read again by PostGL when posting.
        /// </summary>
        int CurrencyID = 0;
        /// <summary>
        /// Buying rate found by LoadAccounts. When no rate exists it keeps its old value, but
        /// dtMain is then null and cmdRevalue is disabled, so that value is never posted.
        /// </summary>
        double ExRate = 0;
        /// <summary>
        /// Null until a currency with a rate has been loaded; cmdRevalue_Click treats null as no
        /// ticked rows.
        /// </summary>
        DataTable dtMain = null;

        public frmRevalueBankAccount()
        {
            InitializeComponent();
        }

        private void frmRevalueBankAccount_Load(object sender, EventArgs e)
        {
            // Dot decimal separator and fixed date patterns, as the other revaluation forms set.
            CultureInfo en_ZA = new CultureInfo("en-ZA");
            en_ZA.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            en_ZA.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            en_ZA.NumberFormat.NumberDecimalSeparator = ".";
            en_ZA.NumberFormat.CurrencyDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = en_ZA;
            Thread.CurrentThread.CurrentUICulture = en_ZA;

            // With no branches the branch row is hidden and everything is global (branch 0).
            sql = "SELECT idBranch, cBranchCode + ' (' + IsNull(cBranchDescription, '') + ')' AS Detail FROM _etblBranch ORDER BY cBranchCode";
            // The same query decides both whether the branch row is shown and what the branch
            // picker lists.
            DataTable dtBranches = DatabaseContext.ExecuteCommandDataTable(sql);
            panel1.Visible = dtBranches.Rows.Count > 0;
            cmbBranch.Properties.DataSource = dtBranches;
            if (dtBranches.Rows.Count > 0)
            {
                // A branch agent, or else the company's own branch, fixes the branch.
                BranchID = new Agent("Admin").BranchID;
                if (BranchID == 0)
                    int.TryParse(Convert.ToString(DatabaseContext.ExecuteCommandScalar("SELECT cValue FROM _etblSystem WHERE cIdentity = 'CompanyBranchID' ")), out BranchID);
                else
                    DatabaseContext.SetBranchContext(BranchID);
                // A fixed branch is shown and locked, so the user cannot revalue another branch's
                // accounts.
                if (BranchID != 0)
                {
                    cmbBranch.EditValue = BranchID;
                    cmbBranch.Properties.ReadOnly = true;
                }
            }

            sql = "SELECT CurrencyLink, Description + ' (' + IsNull(cCurrencySymbol, '') + ')' AS Details FROM Currency ORDER BY Description";
            cmbCurrency.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);

            // Loaded here with the BranchID fixed above, so the gain / loss list matches the
            // branch before any grid is built.
            LoadGainLossAccounts();
            dtDate.DateTime = DateTime.Now;
        }

        private void LoadGainLossAccounts()
        {
            // Lists every active account of the branch, not only income or expense accounts. With
            // BranchID 0, only accounts with no branch match.
            sql = @"select AccountLink, Master_Sub_Account, IsNull(Description, '') AS Description
                     FROM Accounts
                     WHERE IsNull(Accounts_iBranchID, 0) = @BranchID
                       AND ActiveAccount = 1
                     ORDER BY Master_Sub_Account ";
            cmbGainLossAccount.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql, new SqlParameter("@BranchID", BranchID));
        }

        /// <summary>
        /// Lists the bank accounts of the currency with a difference at the currency's latest rate
        /// on or before the date. Example: foreign balance 1,000 at rate 15 gives a new local
        /// balance of 15,000; against a local balance of 14,500 that is a profit of 500.
        /// </summary>
        private void LoadAccounts()
        {
            // Everything is cleared first, so each early return below leaves an empty grid, a zero
            // rate and a disabled Revalue button.
            dtMain = null;
            gridControl1.DataSource = null;
            cmdRevalue.Enabled = false;
            txtExRate.Text = 0.ToString("#0.000000");
            if (cmbCurrency.EditValue == null)
                return;

            CurrencyID = int.Parse(cmbCurrency.EditValue.ToString());
            // Returns 0 when the currency has no rate on or before the date.
            int id = ExchangeRate.FindLatest(CurrencyID, dtDate.DateTime);
            // Without a rate there is nothing to revalue at.
            if (id == 0)
                return;
            ExRate = new ExchangeRate(id).BuyingRate;
            txtExRate.Text = ExRate.ToString("#0.000000");

            // The INNER JOIN lists only bank accounts with at least one PostGL row up to and
            // including the date. Both balances are debit minus credit, cast to 2 decimals.
            sql = @"SELECT A.AccountLink AS [Id], A.Master_Sub_Account AS [Account], A.Description AS [Description],
                            CAST(SUM(IsNull(P.Debit, 0) - IsNull(P.Credit, 0)) AS Decimal(38,2)) AS [Local Balance],
                            CAST(SUM(IsNull(P.fForeignDebit, 0) - IsNull(P.fForeignCredit, 0)) AS Decimal(38,2)) AS [Foreign Balance]
                     FROM PostGL P INNER JOIN Accounts A ON P.AccountLink = A.AccountLink
                     WHERE A.iAccountType = @iAccountType AND A.iCurrencyID = @CurrencyID
                       AND P.TxDate <= @TxDate AND IsNull(P.PostGL_iBranchID, 0) = @BranchID
                     GROUP BY A.AccountLink, A.Master_Sub_Account, A.Description
                     ORDER BY A.Master_Sub_Account ";
            // The date is passed without its time part, so @TxDate is midnight of the chosen day.
            dtMain = DatabaseContext.ExecuteCommandDataTable(sql, new SqlParameter("@iAccountType", BankAccountType), new SqlParameter("@CurrencyID", CurrencyID),
                new SqlParameter("@TxDate", dtDate.DateTime.Date), new SqlParameter("@BranchID", BranchID));
            dtMain.Columns.Add("New Local Balance", typeof(decimal));
            dtMain.Columns.Add("Profit", typeof(decimal));
            dtMain.Columns.Add("Loss", typeof(decimal));
            // Tick column holding "0" or "1" as text; cmdRevalue_Click selects rows with [Update]
            // = '1'.
            dtMain.Columns.Add("Update", typeof(string));
            // Select() returns a copy of the rows as an array, so deleting rows inside the loop
            // does not disturb the iteration.
            foreach (DataRow dr in dtMain.Select())
            {
                // Example: foreign 1,234.56 × rate 15.1234 = 18,670.744704, which rounds to
                // 18,670.74. Math.Round defaults to banker's rounding, so an exact half cent goes
                // to the even cent.
                decimal newLocal = Math.Round(Convert.ToDecimal(dr["Foreign Balance"]) * (decimal)ExRate, 2);
                decimal difference = newLocal - Convert.ToDecimal(dr["Local Balance"]);
                dr["New Local Balance"] = newLocal;
                // Exactly one of Profit and Loss can be non-zero. A difference of -200 gives
                // Profit 0 and Loss 200.
                dr["Profit"] = Math.Max(difference, 0);
                dr["Loss"] = Math.Max(-difference, 0);
                dr["Update"] = "0";
                // Accounts already at the new balance are dropped. AcceptChanges then removes the
                // deleted rows from the table for good.
                if (difference == 0)
                    dr.Delete();
            }
            dtMain.AcceptChanges();
            gridControl1.DataSource = dtMain;
            // Enabled even when every row was dropped; the click then stops at "Please tick".
            cmdRevalue.Enabled = true;
        }

        private void cmbBranch_EditValueChanged(object sender, EventArgs e)
        {
            // Both lists filter by branch, so both are rebuilt. A cleared picker means global,
            // branch 0.
            BranchID = cmbBranch.EditValue == null ? 0 : int.Parse(cmbBranch.EditValue.ToString());
            LoadGainLossAccounts();
            LoadAccounts();
        }

        private void cmbCurrency_EditValueChanged(object sender, EventArgs e)
        {
            LoadAccounts();
        }

        private void dtDate_EditValueChanged(object sender, EventArgs e)
        {
            LoadAccounts();
        }

        /// <summary>The next revaluation reference, counted in ztrewForCurRevalueNextRefNo as the
        /// debtors and creditors revaluations count it.</summary>
        private string NextReference()
        {
            // Zero-pads NextRefNo to 8 digits after the prefix. For example, prefix FCR and
            // NextRefNo 42 give FCR00000042.
            sql = @"SELECT Prefix + LEFT('00000000', 8 - LEN(CAST(NextRefNo AS varchar(50))))  + CAST(NextRefNo AS varchar(50)) FROM ztrewForCurRevalueNextRefNo WHERE ID = 1 ";
            DataRow dRow = DatabaseContext.ExecuteCommandSingleRow(sql);
            // With no counter row, the first reference is returned directly and the counter is
            // stored as 2, so the next call yields number 2.
            if (dRow == null)
            {
                sql = @"INSERT INTO ztrewForCurRevalueNextRefNo (Prefix, NextRefNo) VALUES 
                                 ('FCR' , 2        ) ";
                DatabaseContext.ExecuteCommandNonQuery(sql);
                return "FCR00000001";
            }
            // The row is read first and incremented afterwards, so the number returned is the one
            // before the increment.
            sql = @"UPDATE ztrewForCurRevalueNextRefNo SET NextRefNo = NextRefNo + 1 WHERE ID = 1";
            DatabaseContext.ExecuteCommandNonQuery(sql);
            return dRow[0].ToString();
        }

        /// <summary>
        /// Posts one leg with the fixed "ADJ" code, the form's date, CurrencyID, ExRate and
        /// BranchID. Debit and Credit are the local Profit and Loss amounts. The result is kept as
        /// the PostGL id for the log row.
        /// </summary>
        private long PostGL(long AccountLink, double Debit, double Credit, string DocumentNumber, string Audit, int GLPeriodID)
        {
            return SQLTran.PostGL(dtDate.DateTime, "ADJ", AccountLink, 0, Debit, Credit, CurrencyID, ExRate, 0, 0,
                "Foreign Currency Revaluation", 0, DocumentNumber, DocumentNumber, "", Audit, 0, 0, 0, GLPeriodID,
                "", 0, 0, "0.00", DateTime.Now, 1, "", 0, DocumentNumber, 0, BranchID);
        }

        private void cmdRevalue_Click(object sender, EventArgs e)
        {
            if (cmbGainLossAccount.EditValue == null)
            {
                MessageBox.Show("Please select a gain / loss account for the revaluation.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                cmbGainLossAccount.Focus();
                return;
            }
            // Ticks are read from dtMain, the table bound to the grid.
            DataRow[] ticked = dtMain == null ? new DataRow[0] : dtMain.Select("[Update] = '1'");
            if (ticked.Length == 0)
            {
                MessageBox.Show("Please tick the bank accounts to revalue.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Only an explicit No cancels; any other answer goes ahead.
            if (MessageBox.Show("Are you sure you would like to revalue all the selected items?", "Revaluation", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            long GainLossAccount = long.Parse(cmbGainLossAccount.EditValue.ToString());
            // All ticked accounts, their references and log rows post together or not at all.
            DatabaseContext.BeginTran();
            try
            {
                // One GL period, looked up once for the revaluation date, serves every posting.
                int GLPeriodID = Defaults.GetGLPeriod(dtDate.DateTime, false);
                foreach (DataRow dr in ticked)
                {
                    // One reference per account, shared by its two legs.
                    string DocumentNumber = NextReference();
                    string Audit = Defaults.Audit;
                    double Profit = Convert.ToDouble(dr["Profit"]);
                    double Loss = Convert.ToDouble(dr["Loss"]);

                    // A profit raises the bank account (debit) against the gain / loss account
                    // (credit); a loss the other way round.
                    long PostGLID1 = PostGL(long.Parse(dr["Id"].ToString()), Profit, Loss, DocumentNumber, Audit, GLPeriodID);
                    long PostGLID2 = PostGL(GainLossAccount, Loss, Profit, DocumentNumber, Audit, GLPeriodID);

                    sql = "INSERT INTO [ztrewForCurRevalue] ([CurrencyID], [TxDate], [PostGLID1], [PostGLID2]) VALUES (@CurrencyID, @TxDate, @PostGLID1, @PostGLID2) ";
                    // The log row is dated today, not with the revaluation date used for the
                    // postings.
                    DatabaseContext.ExecuteCommandNonQuery(sql, new SqlParameter("@CurrencyID", CurrencyID), new SqlParameter("@TxDate", DateTime.Today),
                        new SqlParameter("@PostGLID1", PostGLID1), new SqlParameter("@PostGLID2", PostGLID2));
                }
                DatabaseContext.CommitTran();
            }
            catch (Exception ex)
            {
                // Rolls back only while the transaction is still open, for example when the
                // failure was not in the commit itself.
                if (DatabaseContext.IsTransactionPending)
                    DatabaseContext.RollbackTran();
                MessageBox.Show("Failed to revalue bank accounts\r\nError: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Returns without reloading, so the ticks stay for another try.
                return;
            }

            MessageBox.Show("Revaluations Complete", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Rebuilds the grid from PostGL, which now holds the new postings, and clears all
            // ticks.
            LoadAccounts();
        }
    }
}
