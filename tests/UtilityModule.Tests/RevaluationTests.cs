/*
 * Checks the currency revaluation forms by the ledger rows they post. The constructor first makes
 * sure the accounts, transaction codes, customer and supplier defaults and the November and
 * December 2026 GL periods exist. It creates each of them only if it is missing, so the setup can
 * run once per test against the shared database. Each test then builds a currency, parties and
 * open invoices with helper methods. It drives a revalue form, reads the header row in
 * ztrewForCurRevalue, and follows the PostAR, PostAP and PostGL ids in that row to compare each
 * posted line. Most tests finish with a Reverse All run and check the reversing rows and their
 * allocations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UtilityModule.Tests
{
    /// <summary>
    /// Currency Revaluation jobs: each test makes a currency of its own (so the grids list only its
    /// rows), a few foreign transactions dated in November 2026, revalues them at the rate of 30 Nov
    /// and checks what was posted; the reversals run on 1 Dec.
    /// </summary>
    [Collection("App")]
    public class RevaluationTests
    {
        /// <summary>
        /// Shared fixture of the "App" collection; its database keeps rows from earlier tests.
        /// </summary>
        readonly App app;
        /// <summary>
        /// Both dates fall inside the GL periods made below: the revaluation on the last day of
        /// November and the reversal on the first day of December.
        /// </summary>
        static readonly DateTime RevalueDate = new DateTime(2026, 11, 30);
        static readonly DateTime ReverseDate = new DateTime(2026, 12, 1);

        // Accounts of the revaluation set-up, made once (AccountLink by name).
        int profitAcc, lossAcc, controlAcc, pexAcc, lexAcc;

        public RevaluationTests(App app)
        {
            this.app = app;
            profitAcc = Ensure("Accounts", "AccountLink", "Account = 'RV-PROFIT'", "Account, Description", "'RV-PROFIT', 'Revaluation profit'");
            lossAcc = Ensure("Accounts", "AccountLink", "Account = 'RV-LOSS'", "Account, Description", "'RV-LOSS', 'Revaluation loss'");
            controlAcc = Ensure("Accounts", "AccountLink", "Account = 'RV-CONTROL'", "Account, Description", "'RV-CONTROL', 'Group control'");
            pexAcc = Ensure("Accounts", "AccountLink", "Account = 'RV-PEX'", "Account, Description", "'RV-PEX', 'Profit control'");
            lexAcc = Ensure("Accounts", "AccountLink", "Account = 'RV-LEX'", "Account, Description", "'RV-LEX', 'Loss control'");
            // A CompanyBranchID row is added only when absent, with value '0'.
            if (Count("SELECT COUNT(*) FROM _etblSystem WHERE cIdentity = 'CompanyBranchID'") == 0)
                app.Sql("INSERT INTO _etblSystem (cIdentity, cValue) VALUES ('CompanyBranchID', '0')");
            // Module 5 is set up through CliDef and module 6 through VenDef; each gets ADJ, PEX
            // and LEX codes, and PEX and LEX post to the profit and loss control accounts.
            foreach (int module in new[] { 5, 6 })
            {
                string defs = module == 5 ? "CliDef" : "VenDef";
                Ensure("TrCodes", "idTrCodes", "Code = 'ADJ' AND iModule = " + module, "iModule, Code", module + ", 'ADJ'");
                int pex = Ensure("TrCodes", "idTrCodes", "Code = 'PEX' AND iModule = " + module, "iModule, Code, Account1Link", module + ", 'PEX', " + pexAcc);
                int lex = Ensure("TrCodes", "idTrCodes", "Code = 'LEX' AND iModule = " + module, "iModule, Code, Account1Link", module + ", 'LEX', " + lexAcc);
                // UPDATE changes nothing on an empty table, so a blank defaults row is made first.
                if (Count("SELECT COUNT(*) FROM " + defs) == 0)
                    app.Sql("INSERT INTO " + defs + " (iRevProfitAcc) VALUES (0)");
                // Points the defaults at the test accounts and codes and clears their branch id;
                // this runs for every test, which also resets a value a test may have changed.
                app.Sql("UPDATE " + defs + " SET iRevProfitAcc = " + profitAcc + ", iRevLossAcc = " + lossAcc
                    + ", iPEXTrCodeID = " + pex + ", iLEXTrCodeID = " + lex + ", " + defs + "_iBranchID = NULL");
            }
            // Only the November start is checked; both periods are inserted together, so a date
            // such as 2031-01-01 lies outside every period.
            if (Count("SELECT COUNT(*) FROM GLPeriods WHERE dPeriodStart = '2026-11-01'") == 0)
                app.Sql("INSERT INTO GLPeriods (dPeriodStart, dPeriodEnd) VALUES ('2026-11-01', '2026-11-30'), ('2026-12-01', '2026-12-31')");
        }

        int Count(string sql)
        {
            return Convert.ToInt32(app.Scalar(sql));
        }


        /// <summary>The id of the row matching where, inserted first when there is none.</summary>
        int Ensure(string table, string idColumn, string where, string columns, string values)
        {
            object id = app.Scalar("SELECT " + idColumn + " FROM " + table + " WHERE " + where);
            // Scalar gives null when no row matches, and then the row is inserted and its new id
            // returned; the returned id is not checked against the where clause.
            return id == null ? app.Id("INSERT INTO " + table + " (" + columns + ") VALUES (" + values + ")") : Convert.ToInt32(id);
        }

        /// <summary>A new currency with its rate on the revaluation date (selling, buying).</summary>
        int Currency(string code, double sell, double buy)
        {
            // Code, description and symbol all come from the code, so each test's code must be new
            // to keep its grids limited to its own rows.
            int id = app.Id("INSERT INTO Currency (CurrencyCode, Description, cCurrencySymbol) VALUES ('" + code + "', '" + code + " test', '" + code + "')");
            // Only one rate row exists, dated on the revaluation day; the tests use the selling
            // rate for customers and the buying rate for suppliers.
            app.Sql("INSERT INTO CurrencyRates (iCurrencyID, dRateDate, fSellRate, fBuyRate) VALUES (" + id + ", '2026-11-30', " + N(sell) + ", " + N(buy) + ")");
            return id;
        }

        /// <summary>A foreign customer (table Client) or supplier (Vendor); a group with the control account unless noGroup.</summary>
        int Party(string table, string code, int currency, bool noGroup = false)
        {
            // With noGroup the party has no class at all, so the revaluation finds no control
            // account for it.
            string group = "NULL";
            if (!noGroup)
                group = app.Id("INSERT INTO " + (table == "Client" ? "CliClass" : "VenClass") + " (Code, iAccountsIDControlAcc) VALUES ('" + code + "', " + controlAcc + ")").ToString();
            return app.Id("INSERT INTO " + table + " (Account, Name, iCurrencyID, iClassID) VALUES ('" + code + "', '" + code + " name', " + currency + ", " + group + ")");
        }

        /// <summary>An open invoice dated 1 Nov 2026 in PostAR or PostAP: local and foreign amounts on the debit (AR) or credit (AP) side.</summary>
        int Invoice(string table, int party, int currency, double local, double foreign)
        {
            // The column list is swapped by table, so the first and third values go to Debit and
            // fForeignDebit for PostAR and to Credit and fForeignCredit for PostAP.
            string sides = table == "PostAR" ? "Debit, Credit, fForeignDebit, fForeignCredit" : "Credit, Debit, fForeignCredit, fForeignDebit";
            // The booked rate is local divided by foreign, e.g. 17800 / 1000 = 17.8. The whole
            // amounts are left outstanding in both currencies, with branch 0.
            return app.Id("INSERT INTO " + table + " (TxDate, Id, AccountLink, " + sides + ", iCurrencyID, fExchangeRate, Description, Reference, Outstanding, fForeignOutstanding, " + table + "_iBranchID) VALUES ('2026-11-01', 'IN', "
                + party + ", " + N(local) + ", 0, " + N(foreign) + ", 0, " + currency + ", " + N(local / foreign) + ", 'Invoice', 'INV" + party + "', " + N(local) + ", " + N(foreign) + ", 0)");
        }

        static string N(double value)
        {
            // Invariant culture always writes '.' as the decimal point, so the number is a valid
            // SQL literal whatever the machine's culture.
            return value.ToString(CultureInfo.InvariantCulture);
        }

        static string Money(object value)
        {
            // Two decimals, invariant: 700 becomes "700.00" and -200 becomes "-200.00", the form
            // used in every expected posting string.
            return Convert.ToDouble(value).ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>AccountLink, Debit, Credit, Reference of a PostGL/PostAR/PostAP row.</summary>
        string Posted(string table, object autoIdx)
        {
            DataRow r = app.Sql("SELECT AccountLink, Debit, Credit, Reference FROM " + table + " WHERE AutoIdx = " + autoIdx).Rows[0];
            // e.g. "12 700.00 0.00 FCR00000001": the account link, then debit and credit, then the
            // reference.
            return r["AccountLink"] + " " + Money(r["Debit"]) + " " + Money(r["Credit"]) + " " + r["Reference"];
        }

        DataRow Header(string column, object id)
        {
            // Reads the revaluation header whose given column matches the id; it throws if no
            // header row matches.
            return app.Sql("SELECT * FROM ztrewForCurRevalue WHERE " + column + " = " + id).Rows[0];
        }

        static DataTable Grid(Form form)
        {
            // The grid's data source is the DataTable that the Tick helper edits in place.
            return Ui.Run(() => (DataTable)Ui.Field<DevExpress.XtraGrid.GridControl>(form, "gridControl1").DataSource);
        }

        static void Tick(Form form, string keyColumn, object key)
        {
            Ui.Run(() =>
            {
                // Sets the Update column to "1" on every row whose key matches and "0" on all
                // other rows, so earlier ticks are cleared; both sides are compared as strings.
                foreach (DataRow r in Grid(form).Rows)
                    r["Update"] = r[keyColumn].ToString() == key.ToString() ? "1" : "0";
            });
        }

        static List<string> Click(Form form, string button)
        {
            // Any question is answered Yes, and the texts of all messages shown are returned in
            // order, so index 0 is usually the confirmation question and index 1 the outcome.
            return Ui.Messages(() => Ui.Field<Button>(form, button).PerformClick(), text => DialogResult.Yes);
        }

        /// <summary>Reverse All on the given date; answers OK to its question.</summary>
        List<string> ReverseAll<T>(string handler, string picker, string button, DateTime date) where T : Form
        {
            // The reversal form is opened fresh on each call and closed afterwards, so a failed
            // run and a later good run start from the same state.
            var form = app.Open<T>(handler);
            Ui.Run(() => Ui.Field<DateTimePicker>(form, picker).Value = date);
            // The reversal question is answered OK.
            var texts = Ui.Messages(() => Ui.Field<Button>(form, button).PerformClick(), text => DialogResult.OK);
            Ui.Run(() => form.Close());
            return texts;
        }

        [Fact]
        public void RevalueByCustomerPostsTheProfitRowsAndReverseAllUndoesThem()
        {
            // Rate 18.50 (selling; buying 18.00 is not used). Customer A: 1,000.00 booked at 17,800.00
            // -> new local 18,500.00, profit 700.00. B: booked at 19,000.00 -> loss 500.00.
            // C (no group, so no control account): booked at 18,000.00 -> profit 500.00.
            int cur = Currency("RVC", 18.50, 18.00);
            int a = Party("Client", "RVCA", cur), b = Party("Client", "RVCB", cur), c = Party("Client", "RVCC", cur, noGroup: true);
            Invoice("PostAR", a, cur, 17800, 1000);
            Invoice("PostAR", b, cur, 19000, 1000);
            Invoice("PostAR", c, cur, 18000, 1000);

            var form = app.Open<Utility_Module.frmFCDebtorsReval>("bbiCurrRevalueARbyCustomer_ItemClick");
            Ui.Run(() =>
            {
                Ui.Field<DevExpress.XtraEditors.DateEdit>(form, "dtDate").DateTime = RevalueDate;
                Ui.Field<DevExpress.XtraEditors.LookUpEdit>(form, "cmbDebitCurrency").EditValue = cur;
                Ui.Field<CheckBox>(form, "chkPostLoss").Checked = false;   // "Post Profit" alone: refreshes the grid
            });
            var grid = Grid(form);
            Assert.Equal(new[] { "RVCA 700.00 0.00", "RVCC 500.00 0.00" },
                grid.Rows.Cast<DataRow>().Select(r => r["Customer Code"] + " " + Money(r["Profit"]) + " " + Money(r["Loss"])).OrderBy(s => s).ToArray());
            // The rate box shows the selling rate 18.50 to six decimals.
            Assert.Equal("18.500000", Ui.Run(() => Ui.Field<TextBox>(form, "txtExRate").Text));

            // Refused: a ticked customer whose group has no control account; nothing is posted.
            Ui.Run(() => Ui.Field<DevExpress.XtraEditors.CheckEdit>(form, "checkEdit1").Checked = true);
            var refused = Click(form, "cmdDebitUpdate");
            // Index 0 is the confirmation question; the refusal lists the failing account codes,
            // each followed by a new line.
            Assert.Equal("The following accounts do not have a control account specified in their groups\r\nRVCC" + Environment.NewLine, refused[1]);
            // The refusal posts nothing, not even for A, which has a control account.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM PostAR WHERE Id = 'ADJ' AND AccountLink IN (" + a + ", " + c + ")"));

            // Only A is ticked now; C is unticked and B is not listed, since only profits are
            // shown.
            Tick(form, "Id", a);
            Assert.Equal(new[] { "Are you sure you would like to revalue all the selected items?", "Revaluations Complete" }, Click(form, "cmdDebitUpdate"));
            Ui.Run(() => form.Close());

            // The adjustment is a PostAR row with Id 'ADJ' on the customer; its AutoIdx finds the
            // header row.
            object arId = app.Scalar("SELECT AutoIdx FROM PostAR WHERE Id = 'ADJ' AND AccountLink = " + a);
            DataRow h = Header("PostARID", arId);
            string reference = app.Scalar("SELECT Reference FROM PostAR WHERE AutoIdx = " + arId).ToString();
            // The reference is FCR followed by eight digits, and the AR row and both GL rows share
            // it.
            Assert.Matches("^FCR[0-9]{8}$", reference);
            Assert.Equal(a + " 700.00 0.00 " + reference, Posted("PostAR", arId));              // customer debited
            Assert.Equal(controlAcc + " 700.00 0.00 " + reference, Posted("PostGL", h["PostGLID1"]));   // group's control account
            Assert.Equal(profitAcc + " 0.00 700.00 " + reference, Posted("PostGL", h["PostGLID2"]));     // profit account credited
            Assert.Equal(cur, Convert.ToInt32(h["CurrencyID"]));
            // The adjustment stays open for its full 700.00 until it is reversed.
            Assert.Equal("700.00", Money(app.Scalar("SELECT Outstanding FROM PostAR WHERE AutoIdx = " + arId)));

            // Reverse All: refused on a date outside every GL period, then reposts on 1 Dec.
            var failed = ReverseAll<Utility_Module.GUI.frmFCReverseRevaluationsDebtors>("bbiCurrRevalueARReverseAll_ItemClick", "datTPDate", "cmdReverse", new DateTime(2031, 1, 1));
            // The failed run names the date that no period contains, and leaves the header's
            // RevDate empty.
            Assert.Equal("Errors have occurred in the Reversal of the transactions\nError: No general ledger period contains 2031-01-01.", failed[1]);
            Assert.Equal(DBNull.Value, Header("PostARID", arId)["RevDate"]);

            var done = ReverseAll<Utility_Module.GUI.frmFCReverseRevaluationsDebtors>("bbiCurrRevalueARReverseAll_ItemClick", "datTPDate", "cmdReverse", ReverseDate);
            Assert.Equal("Revaluation transactions successfully reversed.", done[1]);
            h = Header("PostARID", arId);
            // A good run stamps RevDate and stores the ids of the reversing rows next to the
            // original ids.
            Assert.NotEqual(DBNull.Value, h["RevDate"]);
            // Each reversing row carries the original amount on the other side and keeps the same
            // reference.
            Assert.Equal(a + " 0.00 700.00 " + reference, Posted("PostAR", h["PostARRevID"]));
            Assert.Equal(controlAcc + " 0.00 700.00 " + reference, Posted("PostGL", h["PostGLRevID1"]));
            Assert.Equal(profitAcc + " 700.00 0.00 " + reference, Posted("PostGL", h["PostGLRevID2"]));
            Assert.Equal(ReverseDate, (DateTime)app.Scalar("SELECT TxDate FROM PostAR WHERE AutoIdx = " + h["PostARRevID"]));
            // Both entries closed and allocated to each other.
            Assert.Equal("0.00", Money(app.Scalar("SELECT Outstanding FROM PostAR WHERE AutoIdx = " + arId)));
            Assert.Equal("I=" + h["PostARRevID"] + ";A=700;D=20261201;F=0", app.Scalar("SELECT cAllocs FROM PostAR WHERE AutoIdx = " + arId));
            Assert.Equal("I=" + arId + ";A=700;D=20261130;F=0", app.Scalar("SELECT cAllocs FROM PostAR WHERE AutoIdx = " + h["PostARRevID"]));
        }

        [Fact]
        public void RevalueBySupplierPostsProfitAndLossAndReverseAllUndoesThem()
        {
            // Rate 15.00 (buying; selling 15.60 is not used). Supplier A: 1,000.00 owed, booked at
            // 15,200.00 -> new local 15,000.00, profit 200.00. B: booked at 14,500.00 -> loss 500.00.
            int cur = Currency("RVS", 15.60, 15.00);
            int a = Party("Vendor", "RVSA", cur), b = Party("Vendor", "RVSB", cur);
            Invoice("PostAP", a, cur, 15200, 1000);
            Invoice("PostAP", b, cur, 14500, 1000);

            var form = app.Open<Utility_Module.frmFCCreditorsReval>("bbiCurrRevalueAPbySupplier_ItemClick");
            Ui.Run(() =>
            {
                Ui.Field<DevExpress.XtraEditors.DateEdit>(form, "dtDate").DateTime = RevalueDate;
                Ui.Field<DevExpress.XtraEditors.LookUpEdit>(form, "cmbCreditCurrency").EditValue = cur;
                // This form fills its grid only when Load is clicked, and checkEdit1 then ticks
                // every row.
                Ui.Field<Button>(form, "cmdLoad").PerformClick();
                Ui.Field<DevExpress.XtraEditors.CheckEdit>(form, "checkEdit1").Checked = true;
            });
            // The buying rate gives A 15000 - 15200 = -200 local owed, a profit; B 15000 - 14500 =
            // +500, a loss.
            Assert.Equal(new[] { "RVSA 200.00 0.00", "RVSB 0.00 500.00" },
                Grid(form).Rows.Cast<DataRow>().Select(r => r["Supplier Code"] + " " + Money(r["Profit"]) + " " + Money(r["Loss"])).OrderBy(s => s).ToArray());

            // Refused: the profit account cleared while "Post Profit" is ticked.
            Ui.Run(() => Ui.Field<DevExpress.XtraEditors.LookUpEdit>(form, "cmbProfitAccount").EditValue = null);
            // The check runs after the confirmation question, so the refusal is message 1.
            Assert.Equal("Please ensure that you have setup a profit account for revaluations.", Click(form, "cmdCreditUpdate")[1]);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM PostAP WHERE Id = 'ADJ' AND AccountLink IN (" + a + ", " + b + ")"));

            Ui.Run(() => Ui.Field<DevExpress.XtraEditors.LookUpEdit>(form, "cmbProfitAccount").EditValue = profitAcc);
            // With the profit account set again, both ticked suppliers are posted, each under a
            // reference of its own.
            Assert.Equal("Revaluations Complete", Click(form, "cmdCreditUpdate")[1]);
            Ui.Run(() => form.Close());

            // A's profit: supplier and control account debited, profit account credited; B's loss the other way.
            object apA = app.Scalar("SELECT AutoIdx FROM PostAP WHERE Id = 'ADJ' AND AccountLink = " + a);
            object apB = app.Scalar("SELECT AutoIdx FROM PostAP WHERE Id = 'ADJ' AND AccountLink = " + b);
            DataRow ha = Header("PostAPID", apA), hb = Header("PostAPID", apB);
            string refA = app.Scalar("SELECT Reference FROM PostAP WHERE AutoIdx = " + apA).ToString();
            string refB = app.Scalar("SELECT Reference FROM PostAP WHERE AutoIdx = " + apB).ToString();
            Assert.NotEqual(refA, refB);
            // A profit debits the supplier and the control account and credits RV-PROFIT; a loss
            // credits the supplier and the control account and debits RV-LOSS.
            Assert.Equal(a + " 200.00 0.00 " + refA, Posted("PostAP", apA));
            Assert.Equal(controlAcc + " 200.00 0.00 " + refA, Posted("PostGL", ha["PostGLID1"]));
            Assert.Equal(profitAcc + " 0.00 200.00 " + refA, Posted("PostGL", ha["PostGLID2"]));
            Assert.Equal(b + " 0.00 500.00 " + refB, Posted("PostAP", apB));
            Assert.Equal(controlAcc + " 0.00 500.00 " + refB, Posted("PostGL", hb["PostGLID1"]));
            Assert.Equal(lossAcc + " 500.00 0.00 " + refB, Posted("PostGL", hb["PostGLID2"]));
            // The debit leaves A's adjustment outstanding at -200.00, and the credit leaves B's at
            // 500.00.
            Assert.Equal("-200.00 500.00", Money(app.Scalar("SELECT Outstanding FROM PostAP WHERE AutoIdx = " + apA)) + " " + Money(app.Scalar("SELECT Outstanding FROM PostAP WHERE AutoIdx = " + apB)));

            // Reverse All: refused on a date outside every GL period, then reposts on 1 Dec.
            var failed = ReverseAll<Utility_Module.GUI.frmFCReverseRevaluationsCreditors>("bbiCurrRevalueAPReverseAll_ItemClick", "dateTimePicker3", "button13", new DateTime(2031, 1, 1));
            Assert.Equal("An Error has occurred in Reversing the transactions\nError: No general ledger period contains 2031-01-01.", failed[1]);
            // The failed run changes no header; B's RevDate is still empty.
            Assert.Equal(DBNull.Value, Header("PostAPID", apB)["RevDate"]);

            var done = ReverseAll<Utility_Module.GUI.frmFCReverseRevaluationsCreditors>("bbiCurrRevalueAPReverseAll_ItemClick", "dateTimePicker3", "button13", ReverseDate);
            Assert.Equal("Revaluation transactions successfully reversed.", done[1]);
            hb = Header("PostAPID", apB);
            Assert.NotEqual(DBNull.Value, hb["RevDate"]);
            Assert.Equal(b + " 500.00 0.00 " + refB, Posted("PostAP", hb["PostAPRevID"]));
            Assert.Equal(controlAcc + " 500.00 0.00 " + refB, Posted("PostGL", hb["PostGLRevID1"]));
            Assert.Equal(lossAcc + " 0.00 500.00 " + refB, Posted("PostGL", hb["PostGLRevID2"]));
            // Reverse All also reversed A, with its amount on the other side.
            Assert.Equal(a + " 0.00 200.00 " + refA, Posted("PostAP", Header("PostAPID", apA)["PostAPRevID"]));
            Assert.Equal("I=" + hb["PostAPRevID"] + ";A=500;D=20261201;F=0", app.Scalar("SELECT cAllocs FROM PostAP WHERE AutoIdx = " + apB));
            // No row sharing either reference is left open or without an allocation.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM PostAP WHERE Reference IN ('" + refA + "', '" + refB + "') AND (Outstanding <> 0 OR cAllocs IS NULL)"));
        }

        [Fact]
        public void RevalueApByTransactionNetsTheTickedInvoicesPerSupplier()
        {
            // Rate 15.00 (buying). Supplier A: 1,000.00 booked at 15,200.00 (200.00 less now) and
            // 500.00 booked at 7,400.00 (100.00 more): net profit 100.00. B's invoice is not ticked.
            int cur = Currency("RVT", 15.60, 15.00);
            int a = Party("Vendor", "RVTA", cur), b = Party("Vendor", "RVTB", cur);
            int inv1 = Invoice("PostAP", a, cur, 15200, 1000), inv2 = Invoice("PostAP", a, cur, 7400, 500);
            Invoice("PostAP", b, cur, 16000, 1000);

            var form = app.Open<Utility_Module.frmFCAPTransactionReval>("bbiCurrRevalueAPbyTransaction_ItemClick");
            // With no rows loaded, Revalue ends without showing any message.
            Assert.Empty(Click(form, "cmdCreditUpdate"));   // nothing loaded yet: no Revalue
            Ui.Run(() =>
            {
                Ui.Field<DevExpress.XtraEditors.DateEdit>(form, "dtCreditTransDate").DateTime = RevalueDate;
                Ui.Field<DevExpress.XtraEditors.LookUpEdit>(form, "cmbCreditCurrency").EditValue = cur;
                Ui.Field<Button>(form, "cmdLoad").PerformClick();
            });
            // The grid holds all three invoices in the test's currency: two of A's and one of B's.
            Assert.Equal(3, Grid(form).Rows.Count);
            Assert.Equal("15.000000", Ui.Run(() => Ui.Field<TextBox>(form, "txtExRate").Text));
            // Ticking by account code ticks both of A's invoices and leaves B's unticked.
            Tick(form, "Account", "RVTA");

            // Refused: no profit account in the supplier defaults.
            app.Sql("UPDATE VenDef SET iRevProfitAcc = NULL");
            var refused = Click(form, "cmdCreditUpdate");
            app.Sql("UPDATE VenDef SET iRevProfitAcc = " + profitAcc);
            // Here the refusal is the only message, so it is shown before any confirmation
            // question.
            Assert.Equal(new[] { "Please ensure that you have setup a profit account for revaluations." }, refused);

            Assert.Equal(new[] { "Revaluations Complete" }, Click(form, "cmdCreditUpdate"));
            // After posting the grid is loaded again, and it still lists all three invoices.
            Assert.Equal(3, Grid(form).Rows.Count);   // reloaded; the invoices stay open
            Ui.Run(() => form.Close());

            object ap = app.Scalar("SELECT AutoIdx FROM PostAP WHERE Id = 'ADJ' AND AccountLink = " + a);
            DataRow h = Header("PostAPID", ap);
            string reference = app.Scalar("SELECT Reference FROM PostAP WHERE AutoIdx = " + ap).ToString();
            // A's two invoices are netted into one adjustment of 200.00 - 100.00 = 100.00, posted
            // like a profit.
            Assert.Equal(a + " 100.00 0.00 " + reference, Posted("PostAP", ap));
            Assert.Equal(controlAcc + " 100.00 0.00 " + reference, Posted("PostGL", h["PostGLID1"]));
            Assert.Equal(profitAcc + " 0.00 100.00 " + reference, Posted("PostGL", h["PostGLID2"]));
            Assert.Equal("-100.00", Money(app.Scalar("SELECT Outstanding FROM PostAP WHERE AutoIdx = " + ap)));
            // One detail row for each netted invoice links it to the header, with PostARID 0 on
            // this supplier run.
            Assert.Equal(new[] { inv1 + " 0", inv2 + " 0" }, app.Sql("SELECT PostAPID, PostARID FROM ztrewForCurRevalueDetails WHERE ForCurRevalueID = " + h["ID"] + " ORDER BY PostAPID")
                .Rows.Cast<DataRow>().Select(r => r["PostAPID"] + " " + r["PostARID"]).ToArray());
            // B's unticked invoice gets no adjustment.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM PostAP WHERE Id = 'ADJ' AND AccountLink = " + b));
        }

        [Fact]
        public void RevalueArByTransactionPostsTheTickedInvoiceAndReverseAllUndoesIt()
        {
            // Rate 18.50 (selling; buying 18.00 is not used). 1,000.00 booked at 19,000.00 -> 18,500.00:
            // a loss of 500.00 that credits the customer. The 500.00 invoice is not ticked.
            int cur = Currency("RVR", 18.50, 18.00);
            int a = Party("Client", "RVRA", cur);
            int inv1 = Invoice("PostAR", a, cur, 19000, 1000);
            Invoice("PostAR", a, cur, 9000, 500);

            var form = app.Open<Utility_Module.frmFCARTransactionReval>("bbiCurrRevalueARbyTransaction_ItemClick");
            Ui.Run(() =>
            {
                Ui.Field<DevExpress.XtraEditors.DateEdit>(form, "dtCreditTransDate").DateTime = RevalueDate;
                Ui.Field<DevExpress.XtraEditors.LookUpEdit>(form, "cmbCreditCurrency").EditValue = cur;
                ((Button)form.Controls.Find("cmdLoad", true).Single()).PerformClick();   // the base form's (private) Refresh button
            });
            // The grid lists both invoices in local debit and foreign debit, built by the Invoice
            // helper.
            Assert.Equal(new[] { "RVRA 19000.00 1000.00", "RVRA 9000.00 500.00" },
                Grid(form).Rows.Cast<DataRow>().Select(r => r["Account"] + " " + Money(r["Debit"]) + " " + Money(r["Foreign Debit"])).OrderBy(s => s).ToArray());
            Assert.Equal("18.500000", Ui.Run(() => Ui.Field<TextBox>(form, "txtExRate").Text));

            // Refused: nothing ticked.
            Assert.Equal(new[] { "Please tick the transactions to revalue." }, Click(form, "cmdCreditUpdate"));

            // The grid's Index column holds the invoice's AutoIdx, so only the 1,000.00 invoice is
            // ticked.
            Tick(form, "Index", inv1);
            Assert.Equal(new[] { "Revaluations Complete" }, Click(form, "cmdCreditUpdate"));
            Ui.Run(() => form.Close());

            object arId = app.Scalar("SELECT AutoIdx FROM PostAR WHERE Id = 'ADJ' AND AccountLink = " + a);
            DataRow h = Header("PostARID", arId);
            string reference = app.Scalar("SELECT Reference FROM PostAR WHERE AutoIdx = " + arId).ToString();
            Assert.Matches("^FCR[0-9]{8}$", reference);
            // Revaluing 1000 at 18.50 gives 18,500.00 against the booked 19,000.00, so the
            // customer is credited and RV-LOSS debited.
            Assert.Equal(a + " 0.00 500.00 " + reference, Posted("PostAR", arId));                   // customer credited
            Assert.Equal(controlAcc + " 0.00 500.00 " + reference, Posted("PostGL", h["PostGLID1"]));
            Assert.Equal(lossAcc + " 500.00 0.00 " + reference, Posted("PostGL", h["PostGLID2"]));        // loss account debited
            Assert.Equal("-500.00", Money(app.Scalar("SELECT Outstanding FROM PostAR WHERE AutoIdx = " + arId)));
            // Only the ticked invoice has a detail row, with PostAPID 0 on this customer run.
            Assert.Equal(inv1 + " 0", string.Join(",", app.Sql("SELECT PostARID, PostAPID FROM ztrewForCurRevalueDetails WHERE ForCurRevalueID = " + h["ID"])
                .Rows.Cast<DataRow>().Select(r => r["PostARID"] + " " + r["PostAPID"])));

            // The reversal posts each row back on the other side, dated 1 Dec.
            var done = ReverseAll<Utility_Module.GUI.frmFCReverseRevaluationsDebtors>("bbiCurrRevalueARReverseAll_ItemClick", "datTPDate", "cmdReverse", ReverseDate);
            Assert.Equal("Revaluation transactions successfully reversed.", done[1]);
            h = Header("PostARID", arId);
            Assert.Equal(a + " 500.00 0.00 " + reference, Posted("PostAR", h["PostARRevID"]));
            Assert.Equal(controlAcc + " 500.00 0.00 " + reference, Posted("PostGL", h["PostGLRevID1"]));
            Assert.Equal(lossAcc + " 0.00 500.00 " + reference, Posted("PostGL", h["PostGLRevID2"]));
            // The allocation on the adjustment points at its reversal for 500 on the reversal
            // date.
            Assert.Equal("I=" + h["PostARRevID"] + ";A=500;D=20261201;F=0", app.Scalar("SELECT cAllocs FROM PostAR WHERE AutoIdx = " + arId));
        }
    }
}
