/*
 * Revalues the foreign-currency balances of customers and posts the difference to the ledgers.
 * Load fixes the thread culture and the status bar; Shown then picks a branch, fills the profit,
 * loss and currency lookups, and runs the branch-change handler. That handler reads the branch's
 * default revaluation accounts and calls btnRefresh_Click. The refresh finds the latest selling
 * rate for the chosen currency and date and builds one grid row per customer, with the gain or
 * loss at that rate. Revalue validates the flagged rows, then posts two GL lines and one AR line
 * per row inside a single transaction. The fields carry the branch, currency, rate and grid table
 * between these steps, so Revalue uses whatever the last successful refresh set.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System;
using System.Data;
using System.Windows.Forms;
using Pastel.Evolution;
using System.Globalization;
using System.Threading;
using DevExpress.Utils;

namespace Utility_Module
{
    public partial class frmFCDebtorsReval : Form
    {
        /// <summary>
        /// Scratch SQL text shared by every method, so its value is only meaningful right after it
        /// is assigned.
        /// </summary>
        string sql;
        /// <summary>
        /// Set by btnRefresh_Click from the currency lookup; Revalue posts with this value, not
        /// with a fresh read of the lookup.
        /// </summary>
        int CurrencyID = 0;
        /// <summary>
        /// 0 means the global context. The account and defaults queries compare it with
        /// IsNull(branch column, 0), so 0 matches rows that have no branch.
        /// </summary>
        int BranchID = 0;
        ThymeTech.ConfigFile configFile;
        double SellingRate = 0;
        /// <summary>
        /// Rate used both in the grid query and in every posting. It is the selling rate when one
        /// is found, and 1 when none is found for the currency and date.
        /// </summary>
        double ExRate = 0;
        /// <summary>
        /// Table bound to the grid. Its string Update column ("1"/"0") is toggled by Select All and
        /// the grid checkbox, and read by Revalue.
        /// </summary>
        DataTable dtMain = null;
        /// <summary>
        /// Branches ordered by code; the navigation buttons index into it. It stays null when the
        /// company has no branches, because Shown then never loads it.
        /// </summary>
        DataTable dtBranches;

        public frmFCDebtorsReval( ThymeTech.ConfigFile configFile )
        {
            this.configFile = configFile;
            InitializeComponent();
        }

        private void frmFCDebtorsReval_Load( object sender, EventArgs e )
        {
            // The refresh pastes ExRate.ToString() and a "dd MMM yyyy" date straight into SQL, so
            // the thread culture must use a "." decimal separator and English month names.
            CultureInfo en_ZA = new CultureInfo("en-ZA");
            en_ZA.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            en_ZA.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            en_ZA.NumberFormat.NumberDecimalSeparator = ".";
            en_ZA.NumberFormat.CurrencyDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = en_ZA;
            Thread.CurrentThread.CurrentUICulture = en_ZA;

            toolStripStatusLabel5.Text = DatabaseContext.DBConnection.DataSource + "\\" + DatabaseContext.DBConnection.Database;
            toolStripStatusLabel4.Text = DatabaseContext.CommonDBConnection.Database;
            // A single & in a status label is taken as a mnemonic prefix, so it is doubled to show
            // a literal ampersand.
            toolStripStatusLabel3.Text = DatabaseContext.CompanyName.Replace("&", "&&");
            toolStripStatusLabel2.Text = "Admin";
            toolStripStatusLabel1.Text = DateTime.Now.ToString("yyyy/MM/dd");

            dtDate.DateTime = DateTime.Now;

            // Attaching the Shown handler here lets the form paint before the slow database
            // loading starts.
            Shown += new EventHandler(frmFCDebtorsReval_Shown);
            Application.DoEvents();
        }

        private void frmFCDebtorsReval_Shown( object sender, EventArgs e )
        {
            //Let the user know that something is happening in the background

            Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            cmbBranch.Properties.NullValuePrompt = "Loading...";

            // With no branches, the branch bar is hidden and the controls below move up by its
            // height. BranchID then stays 0, so every query runs in the global context.
            if(Branch.List( "" ).Rows.Count == 0)
            {
                panel1.Visible = false;
                groupControl1.Top = groupControl1.Top - panel1.Height;
                groupControl3.Top = groupControl3.Top - panel1.Height;

                gridControl1.Top = gridControl1.Top - panel1.Height;
                gridControl1.Height = gridControl1.Height + panel1.Height;

                Application.DoEvents();
            }
            else
            {
                Agent agent = new Agent("Admin");

                // Columns are added at runtime to match the Detail query below. Detail embeds a
                // color tag, which the lookup renders because AllowHtmlDraw is on.
                cmbBranch.Properties.Columns.Add( new LookUpColumnInfo("idBranch", "Id", 0, FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Center) );
                cmbBranch.Properties.Columns.Add( new LookUpColumnInfo("cBranchCode", "Code") );
                cmbBranch.Properties.Columns.Add( new LookUpColumnInfo("cBranchDescription", "Description") );
                cmbBranch.Properties.Columns.Add( new LookUpColumnInfo("Detail", "Detail", 0, FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Center) );

                try
                {
                    sql = "SELECT idBranch, cBranchCode, cBranchDescription, cBranchCode + ' <color=0, 0, 255> (' + cBranchDescription + ')' AS Detail  FROM _etblBranch ORDER BY cBranchCode ";
                    dtBranches = DatabaseContext.ExecuteCommandDataTable(sql);

                    cmbBranch.Properties.DataSource = dtBranches;
                    cmbBranch.Properties.DisplayMember = "Detail";
                    cmbBranch.Properties.ValueMember = "idBranch";
                }
                catch(Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }

                // An agent with no branch falls back to the company-level branch setting. A stored
                // "0" leaves BranchID at 0, which is global.
                if(agent.BranchID == 0)
                {
                    sql = "SELECT cValue FROM _etblSystem WHERE cIdentity = 'CompanyBranchID' ";
                    string companyBranchID = DatabaseContext.ExecuteCommandScalar(sql).ToString();
                    if(companyBranchID != "0")
                    {
                        BranchID = Int32.Parse(companyBranchID);
                    }

                }
                else
                {
                    BranchID = agent.BranchID;
                }
            }


            //Add profit and loss accounts
            sql = string.Format("select IsNull(AccountLink, 0) AS AccountLink, \r\n                            Master_Sub_Account,\r\n                            IsNull(Description, 0) AS Description\r\n                     FROM Accounts\r\n                     WHERE IsNull(Accounts_iBranchID, 0) = {0}\r\n                       AND ActiveAccount = 1\r\n                     ORDER BY Description", BranchID);

            // Each lookup gets its own DataTable from the same query. The query keeps only active
            // accounts whose branch matches BranchID, ordered by description.
            cmbProfitAccount.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
            cmbLossAccount.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);

            // With no branch, the lookup is cleared and the handler is also called directly, so
            // defaults and the refresh still run when the assignment raises no change event. At
            // this point no currency is loaded yet, so that refresh only clears the grid.
            if(BranchID == 0)
            {
                cmbBranch.EditValue = null;
                cmbBranch_EditValueChanged(sender, e);
            }
            else
            {
                sql = "SELECT cValue FROM _etblSystem WHERE cIdentity = 'CompanyBranchID' ";
                string companyBranchID = DatabaseContext.ExecuteCommandScalar(sql).ToString();
                if(companyBranchID == "0")
                {
                    // The branch context is set explicitly only when the company itself is not
                    // tied to a branch.
                    DatabaseContext.SetBranchContext(BranchID);
                }
                cmbBranch.EditValue = BranchID;
                cmbBranch_EditValueChanged(sender, e);

                // These lines must come after the handler call, because cmbBranch_EditValueChanged
                // re-enables the navigation buttons. This locks the form to the agent's or
                // company's branch.
                cmbBranch.Properties.ReadOnly = true;
                cmdFirst.Enabled = false;
                cmdPrevious.Enabled = false;
                cmdNext.Enabled = false;
                cmdLast.Enabled = false;
                cmdGlobal.Enabled = false;


            }
            cmbBranch.Properties.NullValuePrompt = "(Global)";


            Application.DoEvents();
            //end branches


            //Show that something is happening

            cmbDebitCurrency.Properties.NullValuePrompt = "Loading...";
            Application.DoEvents();
            //Let the user know that something is happening in the background

            //Fill currency dropdown list
            sql = "SELECT CurrencyLink, cCurrencySymbol, Description, Description + ' <color=0, 0, 255> (' + cCurrencySymbol + ')' AS Details FROM Currency";
            // Picking a currency does not reload the grid by itself. A reload happens only through
            // Refresh, the Post Profit/Post Loss boxes, or a branch change.
            cmbDebitCurrency.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
            cmbDebitCurrency.Properties.NullValuePrompt = "Please select";
            Application.DoEvents();

            Cursor = Cursors.Default;
            Application.DoEvents();
        }

        /// <summary>
        /// Returns the control account of the customer's class. Any exception, including a failed
        /// parse of the scalar, yields 0, which Revalue reports as a missing control account.
        /// </summary>
        private int GetDebtorsControlAccountLink(int DCLink)
        {
            try
            {
                sql = "SELECT IsNull(iAccountsIDControlAcc, 0) FROM CliClass C INNER JOIN Client V ON V.iClassID = C.IdCliClass WHERE DCLink = " + DCLink.ToString();
                return Int32.Parse(DatabaseContext.ExecuteCommandScalar(sql).ToString());
            }
            catch(Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Looks up the ADJ transaction code for module 5. It returns 0 when there is no such row,
        /// and Revalue then refuses to post; the cast requires the column to be an int.
        /// </summary>
        private int GetTxCodeID()
        {
            sql = "SELECT idTRCodes FROM trCodes WHERE Code = 'ADJ' AND iModule = 5";
            DataRow dr = DatabaseContext.ExecuteCommandSingleRow(sql);
            if(dr == null)
            {
                return 0;
            }
            else
            {
                return (int)dr[0];
            }
        }

        /// <summary>
        /// Any change to the post options rebuilds the grid, because they alter the HAVING clause.
        /// </summary>
        private void chkPostProfit_CheckedChanged(object sender, EventArgs e)
        {
            btnRefresh_Click(sender, null);
        }

        private void chkPostLoss_CheckedChanged(object sender, EventArgs e)
        {
            btnRefresh_Click(sender, null);
        }

        private void cmbProfitAcc_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbBranch_EditValueChanged(object sender, EventArgs e)
        {

            // All four buttons are enabled first; the two checks below then disable the ones at
            // the ends of the list. For example, with branch ids 3, 5 and 9, value 3 turns off
            // First/Previous and value 9 turns off Next/Last.
            cmdPrevious.Enabled = true;
            cmdFirst.Enabled = true;
            cmdNext.Enabled = true;
            cmdLast.Enabled = true;

            try
            {
                // With dtBranches null and no value selected, both sides are null and compare
                // equal, so the buttons are disabled. An empty table throws on Rows[0]; the
                // exception is swallowed and the buttons stay enabled.
                if(cmbBranch.EditValue?.ToString() == dtBranches?.Rows[0]["idBranch"].ToString())
                {
                    cmdFirst.Enabled = false;
                    cmdPrevious.Enabled = false;
                }
            }
            catch { }

            try
            {
                if(cmbBranch.EditValue?.ToString() == dtBranches?.Rows[dtBranches.Rows.Count - 1]["idBranch"]?.ToString())
                {
                    cmdLast.Enabled = false;
                    cmdNext.Enabled = false;
                }
            }
            catch { }


            try
            {
                // A null EditValue makes the parse throw, and the empty catch keeps the previous
                // BranchID. That is why cmdGlobal_Click zeroes BranchID itself.
                BranchID = Int32.Parse(cmbBranch.EditValue?.ToString());
            }
            catch { }

            // Reads the revaluation profit and loss accounts from the customer defaults of this
            // branch. A missing row sets both lookups to 0, which the Revalue checks treat as not
            // set up.
            sql = string.Format("select IsNull(iRevProfitAcc, 0) AS iRevProfitAcc, \r\n                            IsNull(iRevLossAcc, 0) AS iRevLossAcc\r\n                     from CliDef\r\n                     WHERE IsNull(CliDef_iBranchID, 0) = {0} ", BranchID);

            DataRow dr = DatabaseContext.ExecuteCommandSingleRow(sql);

            cmbProfitAccount.EditValue = dr == null ? 0 : Int32.Parse(dr["iRevProfitAcc"].ToString());
            cmbLossAccount.EditValue = dr == null ? 0 : Int32.Parse(dr["iRevLossAcc"].ToString());
            btnRefresh_Click(sender, e);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Without a currency there is nothing to value, so the grid is emptied and the "no
            // records" label is shown.
            if(cmbDebitCurrency.EditValue == null)
            {
                gridControl1.DataSource = null;
                lblNoneToShow.Visible = true;
                return;
            }

            try
            {
                CurrencyID = Int32.Parse(cmbDebitCurrency.EditValue.ToString());
                // FindLatest returns 0 when no rate exists for the currency on or before the date.
                int rateID = ExchangeRate.FindLatest(CurrencyID, dtDate.DateTime);
                if(rateID != 0)
                {
                    ExchangeRate exchangerate = new ExchangeRate(rateID);
                    SellingRate = exchangerate.SellingRate;
                    txtExRate.Text = SellingRate.ToString("#0.000000");
                    ExRate = SellingRate;
                    cmdDebitUpdate.Enabled = true;
                }
                else
                {
                    txtExRate.Text = (0).ToString("#0.000000");
                    // With no rate, the grid still lists balances valued at 1 and shows 0.000000,
                    // but Revalue is disabled until a real rate is found.
                    ExRate = 1;
                    cmdDebitUpdate.Enabled = false;
                }



                // Groups AR transactions up to the date, for the branch and for customers in the
                // currency. New Local Balance is Foreign Balance times the rate; the difference
                // from Local Balance goes to Profit if positive, otherwise to Loss. Example:
                // foreign 100, local 1500, rate 16.25 gives new 1625 and Profit 125. Rate 14 gives
                // new 1400 and Loss 100.
                sql = "DECLARE @ExRate float SELECT @ExRate = " + ExRate.ToString() +
                      " SELECT  V.DCLink AS [Id], V.Account AS [Customer Code], V.Name AS [Customer Name], CAST(SUM(Debit) - Sum(Credit) AS Decimal(38,2)) AS [Local Balance], CAST(SUM(fForeignDebit) - Sum(fForeignCredit) AS Decimal(38,2)) AS [Foreign Balance], CAST(@ExRate AS Decimal(38,2)) AS [ExRate], CAST((SUM(fForeignDebit) - Sum(fForeignCredit)) * @ExRate AS Decimal(38,2)) AS [New Local Balance], CAST(CASE WHEN ((SUM(fForeignDebit) - Sum(fForeignCredit)) * @ExRate) - (SUM(Debit) - Sum(Credit)) > 0 THEN ABS(((SUM(fForeignDebit) - Sum(fForeignCredit)) * @ExRate) - (SUM(Debit) - Sum(Credit))) ELSE 0 END AS Decimal(38,2)) AS Profit, CAST(CASE WHEN ((SUM(fForeignDebit) - Sum(fForeignCredit)) * @ExRate) - (SUM(Debit) - Sum(Credit)) < 0 THEN ABS(((SUM(fForeignDebit) - Sum(fForeignCredit)) * @ExRate) - (SUM(Debit) - Sum(Credit))) ELSE 0 END AS Decimal(38,2)) AS Loss, '0' AS [Update] FROM PostAR P INNER JOIN Client V ON P.AccountLink = V.DCLink AND V.iCurrencyID = " + CurrencyID.ToString() + " WHERE P.TxDate <= '" + dtDate.DateTime.ToString("dd MMM yyyy") + "' AND P.PostAR_iBranchID = " + BranchID.ToString() + " GROUP BY V.DCLink, V.Account, V.Name ";

                // When neither box is checked, the clause requires Profit and Loss both above 0.
                // No row has both, so the grid comes back empty.
                if(!chkPostProfit.Checked && !chkPostLoss.Checked)
                {
                    sql += "HAVING (CASE WHEN ((SUM(fForeignDebit) - Sum(fForeignCredit)) * @ExRate) - (SUM(Debit) - Sum(Credit)) > 0 THEN ABS(((SUM(fForeignDebit) - Sum(fForeignCredit)) * @ExRate) - (SUM(Debit) - Sum(Credit))) ELSE 0 END) > 0 AND (CASE WHEN ((SUM(fForeignDebit) - Sum(fForeignCredit)) * @ExRate) - (SUM(Debit) - Sum(Credit)) < 0 THEN ABS(((SUM(fForeignDebit) - Sum(fForeignCredit)) * @ExRate) - (SUM(Debit) - Sum(Credit))) ELSE 0 END) > 0 ";
                }

                // (credit − debit) terms are the negated (debit − credit) terms, so "< 0" here
                // keeps exactly the rows with Profit above 0. With both boxes checked, no HAVING
                // is added and every customer is listed.
                if(chkPostProfit.Checked && !chkPostLoss.Checked)
                {

                    sql += "HAVING (CASE WHEN ((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit)) < 0 THEN ABS(((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit))) ELSE 0 END) > 0 ";
                }

                // By the same negation, "> 0" keeps only the rows with Loss above 0.
                if(!chkPostProfit.Checked && chkPostLoss.Checked)
                {
                    sql += "HAVING (CASE WHEN ((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit)) > 0 THEN ABS(((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit))) ELSE 0 END) > 0 ";
                }

                dtMain = DatabaseContext.ExecuteCommandDataTable(sql);
                gridControl1.DataSource = dtMain;
                lblNoneToShow.Visible = false;

                gridView1.BestFitColumns();
            }
            catch(Exception ex)
            {
                // The rows listed are not those of this currency and rate: no Revalue until a load succeeds.
                cmdDebitUpdate.Enabled = false;
                MessageBox.Show("Failed to load the transactions" + Environment.NewLine + "Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Exceptions from a null or empty branch table are swallowed, so the button then does
        /// nothing.
        /// </summary>
        private void cmdFirst_Click(object sender, EventArgs e)
        {
            try
            {
                cmbBranch.EditValue = Int32.Parse(dtBranches.Rows[0]["idBranch"].ToString());
            }
            catch { }
        }

        private void cmdPrevious_Click(object sender, EventArgs e)
        {
            // Finds the current row by comparing the lookup's text with each Detail value. If
            // nothing matches, i ends at Rows.Count, so i − 1 selects the last branch. At the
            // first row, i − 1 is −1 and the exception is swallowed.
            string sDetail = cmbBranch.Text;
            int i = 0;
            foreach(DataRow dr in dtBranches.Rows)
            {
                if(dr["Detail"].ToString() == sDetail)
                {
                    break;
                }
                i++;
            }
            try
            {
                cmbBranch.EditValue = Int32.Parse(dtBranches.Rows[i - 1]["idBranch"].ToString());
            }
            catch { }

        }

        private void cmdGlobal_Click(object sender, EventArgs e)
        {
            // BranchID is reset before clearing the lookup, because the change handler cannot
            // parse a null value and would keep the old branch.
            BranchID = 0;
            cmbBranch.EditValue = null;
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            string sDetail = cmbBranch.Text;

            // With no branch shown, the first branch is selected. The loop below then searches for
            // the empty text captured earlier, finds nothing, and the out-of-range i + 1 is
            // swallowed, so the selection stays on the first branch.
            if(sDetail.Trim() == string.Empty)
            {
                try
                {
                    cmbBranch.EditValue = Int32.Parse(dtBranches.Rows[0]["idBranch"].ToString());
                }
                catch { }
            }
            int i = 0;
            foreach(DataRow dr in dtBranches.Rows)
            {
                if(dr["Detail"].ToString() == sDetail)
                {
                    break;
                }
                i++;
            }
            try
            {
                cmbBranch.EditValue = Int32.Parse(dtBranches.Rows[i + 1]["idBranch"].ToString());
            }
            catch { }
        }

        private void cmdLast_Click(object sender, EventArgs e)
        {
            try
            {
                cmbBranch.EditValue = Int32.Parse(dtBranches.Rows[dtBranches.Rows.Count - 1]["idBranch"].ToString());
            }
            catch { }
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if(dtMain == null)
            {
                return;
            }

            if(dtMain.Rows.Count == 0)
            {
                return;
            }

            foreach(DataRow dr in dtMain.Rows)
            {
                // Writes the same strings that the grid's check editor uses for checked and
                // unchecked, so the grid shows the new state through its binding.
                dr["Update"] = checkEdit1.Checked ? "1" : "0";
            }
        }

        private void cmdDebitUpdate_Click(object sender, EventArgs e)
        {
            // Only an explicit No cancels; Yes carries on through the checks below.
            DialogResult rslt = MessageBox.Show("Are you sure you would like to revalue all the selected items?", "Revaluation", MessageBoxButtons.YesNo);
            if(rslt == DialogResult.No)
            {
                return;
            }

            int TxCodeID = GetTxCodeID();
            if(TxCodeID == 0)
            {
                MessageBox.Show("Please ensure that you have a transaction type 'ADJ' set up\r\nin Accounts Receivable->Maintenance->Transaction Types");
                return;
            }

            if(dtMain == null)
            {
                return;
            }

            string sMsg = "";
            // Every flagged customer is checked before anything is posted. The codes of all those
            // without a class control account are listed together, and nothing is posted.
            foreach(DataRow dr in dtMain.Rows)
            {
                if(dr["Update"].ToString() == "1")
                {
                    int Id = Int32.Parse(dr["Id"].ToString());
                    int iControlAcc = GetDebtorsControlAccountLink(Id);
                    if(iControlAcc == 0)
                    {
                        sMsg = sMsg + dr["Customer Code"]?.ToString() + System.Environment.NewLine;
                    }
                }
            }
            if(sMsg != "")
            {
                sMsg = "The following accounts do not have a control account specified in their groups\r\n" + sMsg;
                MessageBox.Show(sMsg);
                return;
            }


            // The profit and loss accounts are required only when their post option is checked.
            // The profit and loss control accounts from the customer defaults are required in
            // every case.
            if((cmbProfitAccount.EditValue == null || cmbProfitAccount.EditValue.ToString() == "0") &&
                chkPostProfit.Checked)
            {
                MessageBox.Show("Please ensure that you have setup a profit account for revaluations." ,
                    this.Text ,MessageBoxButtons.OK ,  MessageBoxIcon.Error);
                cmbProfitAccount.Focus();
                return;
            }

            if((cmbLossAccount.EditValue == null || cmbLossAccount.EditValue.ToString() == "0") &&
                chkPostLoss.Checked)
            {
                MessageBox.Show("Please ensure that you have setup a loss account for revaluations." ,
                    this.Text ,MessageBoxButtons.OK ,  MessageBoxIcon.Error);
                cmbLossAccount.Focus();
                return;
            }

            if(Helpers.CustomerControlPEX == null)
            {
                MessageBox.Show("Please ensure that you have setup a profit control account for revaluations in customer defaults.",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if(Helpers.CustomerControlLEX == null)
            {
                MessageBox.Show("Please ensure that you have setup a loss control account for revaluations in customer defaults.",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // All rows share one transaction, so either every selected revaluation commits or the
            // first exception rolls back all of them.
            DatabaseContext.BeginTran();

            try
            {
                foreach(DataRow dr in dtMain.Rows)
                {
                    if(dr["Update"].ToString() == "0")
                    {
                        continue;
                    }

                    // Builds the reference as Prefix plus NextRefNo left-padded with zeros to 8
                    // digits. For example, prefix FCR and NextRefNo 42 give LEFT('00000000', 6) +
                    // '42' = FCR00000042.
                    sql = "SELECT Prefix + LEFT('00000000', 8 - LEN(CAST(NextRefNo AS varchar(50))))  + CAST(NextRefNo AS varchar(50)) FROM ztrewForCurRevalueNextRefNo WHERE ID = 1 ";
                    DataRow dr_RefNoSetup = DatabaseContext.ExecuteCommandSingleRow(sql);
                    string sNextRefNo;
                    if(dr_RefNoSetup == null)
                    {
                        // On first use, the counter row is created at 2 and 1 is used directly, so
                        // the counter continues at 2.
                        sql = "INSERT INTO ztrewForCurRevalueNextRefNo (Prefix, NextRefNo) VALUES                                  ('FCR' , 2        ) ";

                        DatabaseContext.ExecuteCommandNonQuery(sql);

                        sNextRefNo = "FCR00000001";
                    }
                    else
                    {

                        // The current number is taken, then the counter is incremented, so each
                        // flagged row gets its own reference.
                        sNextRefNo = dr_RefNoSetup[0].ToString();

                        sql = "UPDATE ztrewForCurRevalueNextRefNo SET NextRefNo = NextRefNo + 1 WHERE ID = 1";
                        DatabaseContext.ExecuteCommandNonQuery(sql);
                    }

                    Pastel.Evolution.Customer customer;
                    string TR, DocNo, DocRef;
                    string Audit;
                    int PeriodNo;
                    customer = new Pastel.Evolution.Customer(Int32.Parse(dr["Id"].ToString()));
                    // One reference number serves as transaction, document and document reference
                    // for all three postings of this customer.
                    TR = sNextRefNo;
                    DocNo = sNextRefNo;
                    DocRef = sNextRefNo;
                    Audit = Pastel.Evolution.Defaults.Audit;

                    long lCustomerPostARID ;
                    long lGLPostGLID1 ;
                    long lGLPostGLID2 ;

                    int AccountLink ;
                    int ControlAccount ;
                    GLAccount controlAccount;
                    AccountLink = Int32.Parse(cmbProfitAccount.EditValue.ToString());
                    ControlAccount = Int32.Parse(cmbLossAccount.EditValue.ToString());
                    // The GL period comes from the revaluation date, not from today.
                    PeriodNo = Pastel.Evolution.Defaults.GetGLPeriod(dtDate.DateTime, false) ;
                    // The query fills at most one of Profit and Loss per row. Profit above Loss
                    // takes the profit branch; otherwise, including 0 and 0, the loss branch is
                    // taken.
                    double dDebit = Double.Parse(dr["Profit"].ToString());
                    double dCredit = Double.Parse(dr["Loss"].ToString());

                    if (dDebit > dCredit)
                    {
                        AccountLink = Int32.Parse(cmbProfitAccount.EditValue.ToString());
                        // The customer group's control account is used. When there is no group, or
                        // its control account is null or has ID 0, the defaults control account is
                        // used instead.
                        controlAccount = customer.Group == null ? Helpers.CustomerControlPEX : customer.Group.ControlAccount;
                        if (controlAccount == null || controlAccount.ID == 0) controlAccount = Helpers.CustomerControlPEX;
                    }
                    else
                    {
                        AccountLink = Int32.Parse(cmbLossAccount.EditValue.ToString());
                        controlAccount = customer.Group == null ? Helpers.CustomerControlLEX : customer.Group.ControlAccount;
                        if (controlAccount == null || controlAccount.ID == 0) controlAccount = Helpers.CustomerControlLEX;
                    }
                    GLAccount glAccount = new GLAccount(AccountLink);

                    // The control-account line receives Profit and Loss in the same amount
                    // positions as the AR line. The second line swaps them, so the two GL lines
                    // offset each other. Example: Profit 125 gives (125, 0) here and (0, 125) on
                    // the profit account.
                    lGLPostGLID1 = SQLTran.PostGL(dtDate.DateTime, 
                            "ADJ", 
                            controlAccount.LongID, 
                            TxCodeID ,
                            dDebit, 
                            dCredit, 
                            CurrencyID, 
                            ExRate, 
                            0.0, 
                            0.0,
                            "Foreign Currency Revaluation", 
                            0, 
                            TR, 
                            DocNo, 
                            "",
                            Audit, 
                            0.0, 
                            0.00, 
                            0, 
                            PeriodNo, 
                            "", 
                            0, 
                            0, 
                            "0.00", 
                            DateTime.Now, 
                            1, 
                            "", 
                            0, 
                            DocRef, 
                            0, 
                            BranchID);

                    lGLPostGLID2 = SQLTran.PostGL(dtDate.DateTime, 
                            "ADJ", 
                            AccountLink, 
                            TxCodeID ,
                            dCredit, 
                            dDebit, 
                            CurrencyID, 
                            ExRate, 
                            0.0, 
                            0.0,
                            "Foreign Currency Revaluation", 
                            0, 
                            TR, 
                            DocNo, 
                            "",
                            Audit, 
                            0.0, 
                            0.00, 
                            0, 
                            PeriodNo, 
                            "", 
                            0, 
                            0, 
                            "0.00", 
                            DateTime.Now, 
                            1, 
                            "", 
                            0, 
                            DocRef, 
                            0, 
                            BranchID);

                    // Posts the same Profit/Loss pair to the customer, with Profit minus Loss as
                    // the signed amount: +125 for a gain and −100 for a loss.
                    lCustomerPostARID = SQLTran.PostAR(dtDate.DateTime, 
                        "ADJ", 
                        customer.LongID,
                        TxCodeID,
                        dDebit, 
                        dCredit, 
                        "Foreign Currency Revaluation", 
                        0, 
                        TR, 
                        DocNo, 
                        "",
                        Audit, 
                        0.0, 
                        0, 
                        dDebit - dCredit, 
                        "", 
                        "0.00", 
                        DateTime.Now, 
                        1, 
                        CurrencyID, 
                        ExRate, 
                        0.00, 
                        0.00, 
                        0.00, 
                        0.00, 
                        "", 
                        0, 
                        BranchID);

                    // Links the currency to the three posting IDs just returned. The TxDate column
                    // receives today's date, not the revaluation date.
                    sql = "INSERT INTO [ztrewForCurRevalue] (" +
                    "   [CurrencyID]   " +
                    ",     [TxDate]                                " +
                    ",    [PostARID], [PostGLID1], [PostGLID2]) VALUES " +
                    "(" + 
                         CurrencyID.ToString() +
                    ", '" + DateTime.Now.ToString("dd MMM yyyy") + "', " +
                         lCustomerPostARID.ToString() +
                    ", " + lGLPostGLID1.ToString() +
                    ", " + lGLPostGLID2.ToString() +
                    ") ";

                    DatabaseContext.ExecuteCommandNonQuery(sql);

                }

                // Commits only after every flagged row has posted.
                DatabaseContext.CommitTran();
            }
            catch(Exception exc)
            {
                // The first failure rolls back the whole batch and returns before the success
                // message is shown.
                DatabaseContext.RollbackTran();
                MessageBox.Show("Failed to revalue customers\r\nError: " + exc.Message, this.Text, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show("Revaluations Complete", this.Text, MessageBoxButtons.OK, 
                MessageBoxIcon.Information);
        }
    }
}
