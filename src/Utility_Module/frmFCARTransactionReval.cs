namespace Utility_Module
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using Pastel.Evolution;
    using ThymeTech;

    /// <summary>
    /// Accounts Receivable > Revalue by Transaction: the screen and flow of the supplier form it
    /// derives from (frmFCAPTransactionReval, whose layout, branch bar, currency list and Select
    /// All this form keeps), for customers. It lists the open foreign customer transactions
    /// (PostAR) at the currency's selling rate, as the customer revaluation uses it, and revalues
    /// the ticked ones per customer.
    /// </summary>
    public class frmFCARTransactionReval : frmFCAPTransactionReval
    {
        private int CurrencyID;
        private double ExRate;

        public frmFCARTransactionReval(ConfigFile configFile)
            : base(configFile)
        {
            this.Name = "frmFCARTransactionReval";
            this.Text = "Revalue AR by Transaction";
            this.label2.Text = "from the Customer Defaults";
            this.cSupplier.Caption = "Customer";
            this.cSupplier.FieldName = "Customer";
        }

        protected override void cmdLoad_Click(object sender, EventArgs e)
        {
            if (this.cmbCreditCurrency.EditValue == null)
            {
                // The base form shows the empty view.
                base.cmdLoad_Click(sender, e);
                return;
            }
            try
            {
                this.CurrencyID = int.Parse(this.cmbCreditCurrency.EditValue.ToString());
                int rateID = ExchangeRate.FindLatest(this.CurrencyID, this.dtCreditTransDate.DateTime);
                this.ExRate = (rateID == 0) ? 0 : new ExchangeRate(rateID).SellingRate;
                this.txtExRate.Text = this.ExRate.ToString("#0.000000");
                this.cmdCreditUpdate.Enabled = (rateID != 0);
                // The base form's query, on PostAR and Client, with the customer's link as the
                // hidden Id.
                string sql = "SELECT  PostAR.Autoidx AS [Index], Client.DCLink AS [Id], Client.Account AS [Account], Client.Name AS [Customer], CONVERT(varchar,PostAR.TxDate,111) AS [Date], CAST(IsNull(PostAR.Debit,0) AS Decimal(38,2)) AS [Debit], CAST(IsNull(PostAR.Credit,0) AS Decimal(38,2)) AS [Credit], CAST(PostAR.fExchangeRate AS Decimal(38,2)) AS [Exchange Rate],  CAST(IsNull(PostAR.fForeignDebit,0) AS Decimal(38,2)) AS [Foreign Debit], CAST(IsNull(PostAR.fForeignCredit,0) AS Decimal(38,2)) AS [Foreign Credit], PostAR.Description AS [Description], CAST(PostAR.Outstanding AS Decimal(38,2)) AS [Outstanding],  CAST(PostAR.fForeignOutstanding AS Decimal(38,2)) AS [Foreign Outstanding], '0' AS [Update] FROM PostAR INNER JOIN Client ON PostAR.AccountLink = Client.DCLink WHERE Client.iCurrencyID = @CurrencyID AND PostAR.fForeignOutstanding > 0 AND PostAR.PostAR_iBranchID = @BranchID AND PostAR.TxDate <= @TxDate ORDER BY Client.Account ";
                this.dtMain = DatabaseContext.ExecuteCommandDataTable(sql, new SqlParameter("@CurrencyID", this.CurrencyID),
                    new SqlParameter("@BranchID", this.BranchID), new SqlParameter("@TxDate", this.dtCreditTransDate.DateTime.Date));
                this.gridControl1.DataSource = this.dtMain;
                this.lblNoneToShow.Visible = false;
            }
            catch (Exception ex)
            {
                // The rows listed are not those of this currency and rate: no Revalue until a load succeeds.
                this.cmdCreditUpdate.Enabled = false;
                MessageBox.Show("Failed to load the transactions" + Environment.NewLine + "Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void cmdCreditUpdate_Click(object sender, EventArgs e)
        {
            DataRow[] ticked = (this.dtMain == null) ? new DataRow[0] : this.dtMain.Rows.Cast<DataRow>().Where(r => r["Update"].ToString() == "1").ToArray();
            if (ticked.Length == 0)
            {
                MessageBox.Show("Please tick the transactions to revalue.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            var tranCode = TransactionCode.GetByCode("ADJ", Module.AR);
            if (tranCode == null || tranCode.ID == 0)
            {
                MessageBox.Show("Please ensure that you have a transaction type 'ADJ' set up\r\nin Accounts Receivable->Maintenance->Transaction Types");
                return;
            }
            if (Helpers.CustomerProfitAccount == null)
            {
                MessageBox.Show("Please ensure that you have setup a profit account for revaluations.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (Helpers.CustomerLossAccount == null)
            {
                MessageBox.Show("Please ensure that you have setup a loss account for revaluations.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (Helpers.CustomerControlPEX == null)
            {
                MessageBox.Show("Please ensure that you have setup a profit control account for revaluations in customer defaults.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (Helpers.CustomerControlLEX == null)
            {
                MessageBox.Show("Please ensure that you have setup a loss control account for revaluations in customer defaults.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DateTime date = this.dtCreditTransDate.DateTime;
            DatabaseContext.BeginTran();
            try
            {
                string Audit = Defaults.Audit;
                int GLPeriod = Defaults.GetGLPeriod(date, false);
                foreach (var customerRows in ticked.GroupBy(r => Convert.ToInt32(r["Id"])))
                {
                    // Each ticked row's change in local value at the rate, debit side less credit
                    // side; rows that do not change are left out. Example at 18.50: a Foreign Debit
                    // of 1,000.00 booked at 19,000.00 changes by -500.00, a loss that credits the
                    // customer; booked at 17,800.00 it changes by 700.00, a gain that debits them.
                    var changed = customerRows.Where(r => this.Change(r, "Debit") != 0 || this.Change(r, "Credit") != 0).ToList();
                    if (changed.Count == 0)
                    {
                        continue;
                    }
                    double net = changed.Sum(r => this.Change(r, "Debit") - this.Change(r, "Credit"));

                    string Reference = NextReference();
                    Customer customer = new Customer(customerRows.Key);
                    bool gain = net > 0;
                    double debit = gain ? net : 0;
                    double credit = gain ? 0 : -net;
                    int AccountID = gain ? Helpers.CustomerProfitAccount.ID : Helpers.CustomerLossAccount.ID;
                    GLAccount ControlAccount = (customer.Group == null) ? null : customer.Group.ControlAccount;
                    if (ControlAccount == null || ControlAccount.ID == 0) ControlAccount = gain ? Helpers.CustomerControlPEX : Helpers.CustomerControlLEX;

                    // The control account and the customer take the change; the profit or loss
                    // account the other side. The customer's entry stays open by the change.
                    long Post_GL1 = SQLTran.PostGL(date, "ADJ", ControlAccount.LongID, tranCode.ID, debit, credit, this.CurrencyID, this.ExRate, 0, 0,
                        "Foreign Currency Revaluation", 0, Reference, Reference, "", Audit, 0, 0, 0, GLPeriod, "", 0, 0, "0.00", DateTime.Now, 1, "", 0, Reference, 0, this.BranchID);
                    long Post_GL2 = SQLTran.PostGL(date, "ADJ", AccountID, tranCode.ID, credit, debit, this.CurrencyID, this.ExRate, 0, 0,
                        "Foreign Currency Revaluation", 0, Reference, Reference, "", Audit, 0, 0, 0, GLPeriod, "", 0, 0, "0.00", DateTime.Now, 1, "", 0, Reference, 0, this.BranchID);
                    long Post_AR = SQLTran.PostAR(date, "ADJ", customer.LongID, tranCode.ID, debit, credit, "Foreign Currency Revaluation", 0, Reference, Reference, "",
                        Audit, 0, 0, net, "", "0.00", DateTime.Now, 1, this.CurrencyID, this.ExRate, 0, 0, 0, 0, "", 0, this.BranchID);

                    string sql = "INSERT INTO [ztrewForCurRevalue] ([CurrencyID], [TxDate], [PostARID], [PostGLID1], [PostGLID2]) VALUES (@CurrencyID, GETDATE(), @PostARID, @PostGLID1, @PostGLID2) SELECT CAST(@@Identity AS bigint) ";
                    long ForCurRevalueID = long.Parse(DatabaseContext.ExecuteCommandScalar(sql, new SqlParameter("@CurrencyID", this.CurrencyID),
                        new SqlParameter("@PostARID", Post_AR), new SqlParameter("@PostGLID1", Post_GL1), new SqlParameter("@PostGLID2", Post_GL2)).ToString());
                    foreach (DataRow row in changed)
                    {
                        sql = "INSERT INTO ztrewForCurRevalueDetails (ForCurRevalueID, PostARID, PostAPID) SELECT @ForCurRevalueID, @PostARID, 0 ";
                        DatabaseContext.ExecuteCommandNonQuery(sql, new SqlParameter("@ForCurRevalueID", ForCurRevalueID), new SqlParameter("@PostARID", Convert.ToInt64(row["Index"])));
                    }
                }
                DatabaseContext.CommitTran();
            }
            catch (Exception ex)
            {
                DatabaseContext.RollbackTran();
                MessageBox.Show("Failed to revalue customers\r\nError: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            MessageBox.Show("Revaluations Complete", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.cmdLoad_Click(sender, e);
        }

        /// <summary>
        /// The change of one side ("Debit" or "Credit") of a grid row at the rate: its foreign
        /// amount times the rate less its local amount.
        /// </summary>
        private double Change(DataRow row, string side)
        {
            return this.ExRate * Convert.ToDouble(row["Foreign " + side]) - Convert.ToDouble(row[side]);
        }

        /// <summary>
        /// The next revaluation reference (e.g. FCR00000042) from ztrewForCurRevalueNextRefNo, as
        /// frmFCAPTransactionReval draws it; the counter row is made on first use.
        /// </summary>
        private static string NextReference()
        {
            DataRow row = DatabaseContext.ExecuteCommandSingleRow("SELECT Prefix + LEFT('00000000', 8 - LEN(CAST(NextRefNo AS varchar(50))))  + CAST(NextRefNo AS varchar(50)) FROM ztrewForCurRevalueNextRefNo WHERE ID = 1 ");
            if (row == null)
            {
                DatabaseContext.ExecuteCommandNonQuery("INSERT INTO ztrewForCurRevalueNextRefNo (Prefix, NextRefNo) VALUES ('FCR', 2) ");
                return "FCR00000001";
            }
            DatabaseContext.ExecuteCommandNonQuery("UPDATE ztrewForCurRevalueNextRefNo SET NextRefNo = NextRefNo + 1 WHERE ID = 1");
            return row[0].ToString();
        }
    }
}
