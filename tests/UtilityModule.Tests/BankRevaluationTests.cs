/*
 * Tests the bank-account currency revaluation form against seeded rows. OpenWithBankAccount
 * inserts a currency with two rates, a foreign bank account and two postings, then opens the form
 * from its menu item. It sets the date and currency and ticks the one listed row. The first test
 * picks a gain / loss account, revalues, and checks the two new ledger lines and the log row that
 * pairs them. The second presses Revalue with no gain / loss account and checks that nothing is
 * posted.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Utility_Module;
using Xunit;

namespace UtilityModule.Tests
{
    /// <summary>Currency Revaluation > Bank Accounts > Revalue (frmRevalueBankAccount).</summary>
    [Collection("App")]
    public class BankRevaluationTests
    {
        readonly App app;

        public BankRevaluationTests(App app)
        {
            this.app = app;
        }


        /// <summary>A currency at 15 from 1 Nov and 16 from 10 Dec 2026, a bank account in it with
        /// 1,000 in at 15 and 200 out at 15.5 (local 11,900, foreign 800), opened at 10 Dec 2026
        /// with that currency picked and the account ticked.</summary>
        frmRevalueBankAccount OpenWithBankAccount(string code, out int bank)
        {
            int currency = app.Id("INSERT INTO Currency (CurrencyCode, Description, cCurrencySymbol) VALUES ('" + code + "', 'Test " + code + "', '" + code + "')");
            app.Sql("INSERT INTO CurrencyRates (iCurrencyID, dRateDate, fBuyRate, fSellRate) VALUES (" + currency + ", '01 Nov 2026', 15, 15)");
            app.Sql("INSERT INTO CurrencyRates (iCurrencyID, dRateDate, fBuyRate, fSellRate) VALUES (" + currency + ", '10 Dec 2026', 16, 16)");
            bank = app.Id("INSERT INTO Accounts (Account, Master_Sub_Account, Description, iAccountType, iCurrencyID) VALUES ('B" + code + "', 'B" + code + "', 'Bank " + code + "', 1, " + currency + ")");
            // The deposit of 1,000 foreign at 15 is 15,000 local. The payment below is 200 at
            // 15.5, or 3,100 local, which leaves 11,900 local against 800 foreign.
            app.Sql("INSERT INTO PostGL (TxDate, AccountLink, Debit, Credit, fForeignDebit, fForeignCredit, iCurrencyID, fExchangeRate, Reference) VALUES ('01 Dec 2026', " + bank + ", 15000, 0, 1000, 0, " + currency + ", 15, 'DEP1')");
            app.Sql("INSERT INTO PostGL (TxDate, AccountLink, Debit, Credit, fForeignDebit, fForeignCredit, iCurrencyID, fExchangeRate, Reference) VALUES ('05 Dec 2026', " + bank + ", 0, 3100, 0, 200, " + currency + ", 15.5, 'PAY1')");

            var frm = app.Open<frmRevalueBankAccount>("bbiBranchRevalue_ItemClick");
            Ui.Run(() =>
            {
                Ui.Field<DateEdit>(frm, "dtDate").DateTime = new DateTime(2026, 12, 10);
                Ui.Field<LookUpEdit>(frm, "cmbCurrency").EditValue = currency;
                var rows = (DataTable)Ui.Field<GridControl>(frm, "gridControl1").DataSource;
                Assert.Single(rows.Rows);
                // The 10 Dec rate of 16 is the one used: at the 1 Nov rate of 15 the 800 would be
                // worth 12,000 and the profit only 100.
                Assert.Equal(900m, Convert.ToDecimal(rows.Rows[0]["Profit"]));
                // Ticking sets the Update column to the string "1", which marks the row as one of
                // the selected items the confirmation speaks of.
                rows.Rows[0]["Update"] = "1";
            });
            return frm;
        }

        [Fact]
        public void RevaluesATickedForeignBankAccountAgainstTheGainLossAccount()
        {
            // A GL period spanning December is seeded so the 10 Dec revaluation date falls inside
            // a defined period.
            app.Sql("INSERT INTO GLPeriods (dPeriodStart, dPeriodEnd) VALUES ('01 Dec 2026', '31 Dec 2026')");
            int gain = app.Id("INSERT INTO Accounts (Account, Master_Sub_Account, Description, iAccountType) VALUES ('FXGL', 'FXGL', 'Exchange gain / loss', 26)");
            var frm = OpenWithBankAccount("BK1", out int bank);
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbGainLossAccount").EditValue = gain);

            // Answers Yes to the text starting "Are you sure" and OK to any other, so both the
            // prompt and the completion notice are expected.
            var messages = Ui.Messages(() => Ui.Field<Button>(frm, "cmdRevalue").PerformClick(),
                text => text.StartsWith("Are you sure") ? DialogResult.Yes : DialogResult.OK);

            Assert.Equal(new[] { "Are you sure you would like to revalue all the selected items?", "Revaluations Complete" }, messages);
            // 800 foreign at 16 = 12,800 against 11,900: a gain of 900, into the bank, out of gain / loss.
            var log = app.Sql("SELECT R.PostGLID1, R.PostGLID2 FROM ztrewForCurRevalue R INNER JOIN PostGL G ON G.AutoIdx = R.PostGLID1 WHERE G.AccountLink = " + bank);
            Assert.Single(log.Rows);
            var bankLine = app.Sql("SELECT AccountLink, Debit, Credit, TxDate, Reference FROM PostGL WHERE AutoIdx = " + log.Rows[0]["PostGLID1"]).Rows[0];
            var gainLine = app.Sql("SELECT AccountLink, Debit, Credit, Reference FROM PostGL WHERE AutoIdx = " + log.Rows[0]["PostGLID2"]).Rows[0];
            // Values are compared as doubles so the check holds whatever numeric type the columns
            // return.
            Assert.Equal(new double[] { bank, 900, 0 }, new[] { Convert.ToDouble(bankLine["AccountLink"]), Convert.ToDouble(bankLine["Debit"]), Convert.ToDouble(bankLine["Credit"]) });
            Assert.Equal(new double[] { gain, 0, 900 }, new[] { Convert.ToDouble(gainLine["AccountLink"]), Convert.ToDouble(gainLine["Debit"]), Convert.ToDouble(gainLine["Credit"]) });
            Assert.Equal(new DateTime(2026, 12, 10), Convert.ToDateTime(bankLine["TxDate"]));
            Assert.StartsWith("FCR", bankLine["Reference"].ToString());
            Assert.Equal(bankLine["Reference"], gainLine["Reference"]);
            // Revalued, the account has no difference left to list.
            Assert.Equal(0, Ui.Run(() => ((DataTable)Ui.Field<GridControl>(frm, "gridControl1").DataSource).Rows.Count));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void RefusesWithoutAGainLossAccount()
        {
            var frm = OpenWithBankAccount("BK2", out int bank);

            var messages = Ui.Messages(() => Ui.Field<Button>(frm, "cmdRevalue").PerformClick());

            Assert.Equal(new[] { "Please select a gain / loss account for the revaluation." }, messages);
            // The two rows are the seeded DEP1 and PAY1 postings, so the refusal must have posted
            // nothing.
            Assert.Equal("2", app.Scalar("SELECT COUNT(*) FROM PostGL WHERE AccountLink = " + bank).ToString());
            Ui.Run(() => frm.Close());
        }
    }
}
