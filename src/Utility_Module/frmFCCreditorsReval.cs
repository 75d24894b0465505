/*
 * Revalues the foreign-currency balances of suppliers for one currency, branch and date. After the
 * form is shown, it loads the branch list, picks the working branch from the agent or the company
 * setting, and fills the account and currency lookups. A branch change reads that branch's default
 * revaluation accounts and then runs cmdLoad_Click, which finds the latest buying rate and lists
 * each supplier's booked local balance beside its revalued one, with the resulting profit or loss.
 * The Revalue button posts, inside one transaction, two GL lines and one AP line for each ticked
 * row. It uses BranchID, CurrencyID, ExRate and dtMain as the last load left them.
 */
namespace Utility_Module
{
    using System;
    using Pastel.Evolution;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections.Generic;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraEditors.Controls;
    using ThymeTech;

    public partial class frmFCCreditorsReval : Form
    {
        /// <summary>
        /// Configuration object handed in by the caller; it is stored at construction.
        /// </summary>
        private readonly ConfigFile configFile;

        /// <summary>
        /// Buying rate of the latest exchange rate found by cmdLoad_Click for the chosen currency
        /// on or before the revaluation date.
        /// </summary>
        private double BuyingRate;

        /// <summary>
        /// Currency of the last load. The postings use this value, not the combo's current value,
        /// so a change of currency counts only after a reload.
        /// </summary>
        private int CurrencyID;

        /// <summary>
        /// Working branch; 0 means global or no branch. It is set from the agent or company setting
        /// on Shown and rewritten by every branch change. It filters the account list, the default
        /// accounts, the balance query and the postings.
        /// </summary>
        private int BranchID;

        /// <summary>
        /// Grid data from the last load. The grid and Select All write its Update column as "1" or
        /// "0", and the Revalue handler reads it row by row.
        /// </summary>
        private DataTable dtMain;

        /// <summary>
        /// Branches ordered by code. The navigation buttons step through these rows by index, so
        /// their order sets what First, Previous, Next and Last mean. It stays null when the
        /// company has no branches.
        /// </summary>
        private DataTable dtBranches;

        /// <summary>
        /// Same value as BuyingRate when a rate was found, otherwise 1. Used in the query and the
        /// postings.
        /// </summary>
        double ExRate;

        /// <summary>
        /// Shared SQL text, overwritten by each method just before it runs a command.
        /// </summary>
        string sql;

        /// <summary>
        /// Initializes a new instance of the frmFCCreditorsReval Form class.
        /// </summary>
        /// <returns>Nothing</returns>
        public frmFCCreditorsReval(ConfigFile configFile)
        {
            // Kept before InitializeComponent so it is already set when the designer-built
            // controls exist.
            this.configFile = configFile;

            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Load event of the frmFCCreditorsReval Form.
        /// </summary>
        /// <param name="sender"> The source of the event.</param>
        /// <param name="e"> The <see cref="System.EventArgs">EventArgs</see> instance containing the event data.</param>
        /// <returns>Nothing</returns>
        private void frmFCCreditorsReval_Load(object sender, EventArgs e)
        {

            // Status bar shows server\database, the common database, the company, the agent and
            // today's date.
            toolStripStatusLabel5.Text = DatabaseContext.DBConnection.DataSource + "\\" + DatabaseContext.DBConnection.Database;
            toolStripStatusLabel4.Text = DatabaseContext.CommonDBConnection.Database;
            // A single '&' would be taken by the label as a mnemonic marker, so each one is
            // doubled to show literally.
            toolStripStatusLabel3.Text = DatabaseContext.CompanyName.Replace(@"&", @"&&");
            toolStripStatusLabel2.Text = "Admin";
            toolStripStatusLabel1.Text = DateTime.Now.ToString("yyyy/MM/dd");

            dtDate.DateTime = DateTime.Now;

            // The branch, account and currency loading is hooked to Shown, so it runs once the
            // form is on screen rather than delaying its first paint.
            Shown += new EventHandler(this.frmFCCreditorsReval_Shown);

            Application.DoEvents();
        }

        private void frmFCCreditorsReval_Shown(object sender, EventArgs e)
        {
            // The wait cursor and DoEvents let the form repaint while the queries below run.
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            cmbBranch.Properties.NullValuePrompt = "Loading...";

            // An empty branch list means the company has no branches. In that case the branch bar
            // is hidden and everything below it moves up by the bar's height.
            if (Pastel.Evolution.Branch.List("").Rows.Count == 0)
            {
                // hide the branch panels
                panel1.Visible = false;
                // adjust the controls
                groupControl1.Top -= panel1.Height;
                // The grid moves up and grows by the same height, so its bottom edge stays where
                // it was.
                groupControl3.Top -= panel1.Height;
                gridControl1.Top = gridControl1.Top - panel1.Height;
                gridControl1.Height += panel1.Height;
                Application.DoEvents();
            }
            else
            {
                // The branch of the "Admin" agent decides the working branch below; 0 means the
                // agent is global.
                Agent defaultAgent = new Agent("Admin");

                // Id and Detail are added hidden. Detail carries the colour markup that the combo
                // draws because AllowHtmlDraw is on.
                cmbBranch.Properties.Columns.Add(new LookUpColumnInfo("idBranch", "Id", 0, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Center));
                cmbBranch.Properties.Columns.Add(new LookUpColumnInfo("cBranchCode", "Code"));
                cmbBranch.Properties.Columns.Add(new LookUpColumnInfo("cBranchDescription", "Description"));
                cmbBranch.Properties.Columns.Add(new LookUpColumnInfo("Detail", "Detail", 0, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Center));

                // initialise the branch list
                try
                {
                    // Detail joins code and description with a colour tag, for example a code and
                    // its description shown in blue brackets. The navigation buttons later match
                    // cmbBranch.Text against this column.
                    sql = "SELECT idBranch, cBranchCode, cBranchDescription, cBranchCode + ' <color=0, 0, 255> (' + cBranchDescription + ')' AS Detail " +
                          " FROM _etblBranch " +
                          "ORDER BY cBranchCode ";

                    dtBranches = DatabaseContext.ExecuteCommandDataTable(sql);

                    cmbBranch.Properties.DataSource = dtBranches;
                    cmbBranch.Properties.DisplayMember = "Detail";
                    cmbBranch.Properties.ValueMember = "idBranch";
                }
                catch (Exception ex)
                {
                    // A failed branch query shows its message and leaves dtBranches unset; the
                    // form keeps loading.
                    MessageBox.Show(ex.Message);
                }

                // if the agent isn't global set the branch id to the branch of the agent
                if (defaultAgent.BranchID == 0)
                {
                    // A global agent falls back to the company's own branch setting. A value of
                    // "0" leaves BranchID at 0, which means global.
                    sql = "SELECT cValue FROM _etblSystem WHERE cIdentity = 'CompanyBranchID' ";
                    string companyBranchID = DatabaseContext.ExecuteCommandScalar(sql).ToString();
                    if (companyBranchID != "0")
                        BranchID = int.Parse(companyBranchID);
                }
                else
                {
                    // An agent tied to a branch always works in that branch.
                    BranchID = defaultAgent.BranchID;
                }
            }


            // Only active accounts of the working branch are listed, with global accounts counting
            // as branch 0. A null AccountLink becomes 0.
            sql = string.Format(@"select IsNull(AccountLink, 0) AS AccountLink, 
                            Master_Sub_Account,
                            IsNull(Description, 0) AS Description
                     FROM Accounts
                     WHERE IsNull(Accounts_iBranchID, 0) = {0}
                       AND ActiveAccount = 1
                     ORDER BY Master_Sub_Account ", BranchID);

            // The query runs once for each combo, so the profit and loss lookups get separate
            // tables.
            cmbProfitAccount.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
            cmbLossAccount.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);

            // The handler is called directly so the default accounts and the grid load run even
            // when EditValue was already null and no change event fires.
            if (BranchID == 0)
            {
                cmbBranch.EditValue = null;
                cmbBranch_EditValueChanged(sender, e);
            }
            else
            {
                // The branch context is set only when the company setting is "0", that is, when
                // the branch came from the agent and the company has no fixed branch.
                sql = "SELECT cValue FROM _etblSystem WHERE cIdentity = 'CompanyBranchID' ";
                string companyBranchID = DatabaseContext.ExecuteCommandScalar(sql).ToString();
                if (companyBranchID == "0")
                    DatabaseContext.SetBranchContext(BranchID);

                cmbBranch.EditValue = BranchID;
                cmbBranch_EditValueChanged(sender, e);
                // These locks come after the handler call on purpose, because the handler
                // re-enables the navigation buttons. The user can't leave the fixed branch.
                cmbBranch.Properties.ReadOnly = true;
                cmdFirst.Enabled = false;
                cmdPrevious.Enabled = false;
                cmdNext.Enabled = false;
                cmdLast.Enabled = false;
                cmdGlobal.Enabled = false;
            }
            // The prompt goes back to "(Global)" once loading is done, so an empty combo reads as
            // the global branch.
            cmbBranch.Properties.NullValuePrompt = "(Global)";
            Application.DoEvents();

            // initialise the credit document currencies
            cmbCreditCurrency.Properties.NullValuePrompt = "Loading...";
            Application.DoEvents();
            // Details is the description plus the symbol in coloured brackets. It is the display
            // member, while CurrencyLink is the value that cmdLoad_Click parses.
            sql = "SELECT CurrencyLink, cCurrencySymbol, Description, Description + ' <color=0, 0, 255> (' + cCurrencySymbol + ')' AS Details FROM Currency";
            cmbCreditCurrency.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
            cmbCreditCurrency.Properties.NullValuePrompt = "Please select";


            Application.DoEvents();
            Cursor = Cursors.Default;
            Application.DoEvents();
        }

        /// <summary>
        /// Returns the control account of the supplier's vendor class, with a null column read as
        /// 0. Any exception during the query or the parse also gives 0.
        /// </summary>
        private int GetCreditorsControlAccountLink(int DCLink)
        {
            try
            {
                sql = "SELECT IsNull(iAccountsIDControlAcc, 0) " +
                      "FROM VenClass C " +
                      "INNER JOIN Vendor V ON V.iClassID = C.IdVenClass " +
                      "WHERE DCLink = " + DCLink.ToString();
                return int.Parse(DatabaseContext.ExecuteCommandScalar(sql).ToString());
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Private function to get the id of the accounts payable 'ADJ' transaction code
        /// </summary>
        /// <returns>The transaction code id, or 0 if there is none.</returns>
        private int GetTxCodeID()
        {
            // The code must be 'ADJ' within module 6. The cast on the first column requires it to
            // be an int value.
            sql = "SELECT idTRCodes FROM trCodes WHERE Code = 'ADJ' AND iModule = 6";
            DataRow dRow = DatabaseContext.ExecuteCommandSingleRow(sql);

            if (dRow == null)
                return 0;
            else
            {
                // A missing row gives 0, which the Revalue handler treats as "not set up" and
                // reports before posting anything.
                return (int)dRow[0];
            }
        }

        private void chkPostProfit_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads so that the HAVING filter in cmdLoad_Click follows the new ticks. The
            // EventArgs argument is passed as null.
            cmdLoad_Click(sender, null);
        }

        private void chkPostLoss_CheckedChanged(object sender, EventArgs e)
        {
            cmdLoad_Click(sender, null);
        }

        private void cmbBranch_EditValueChanged(object sender, EventArgs e)
        {
            cmdPrevious.Enabled = true;
            cmdFirst.Enabled = true;
            cmdNext.Enabled = true;
            cmdLast.Enabled = true;
            try
            {
                // Disables First and Previous when the first branch is selected. A branch table
                // with no rows makes Rows[0] throw, which the empty catch ignores. If dtBranches
                // is null and EditValue is null, both sides are null and compare equal, so the
                // buttons are disabled.
                if (cmbBranch.EditValue?.ToString() == dtBranches?.Rows[0]["idBranch"].ToString())
                {
                    cmdFirst.Enabled = false;
                    cmdPrevious.Enabled = false;
                }
            }
            catch { }
            try
            {
                // Disables Next and Last on the last branch. Errors are swallowed in the same way
                // as above.
                if (cmbBranch.EditValue?.ToString() == dtBranches?.Rows[dtBranches.Rows.Count - 1]["idBranch"].ToString())
                {
                    cmdLast.Enabled = false;
                    cmdNext.Enabled = false;
                }
            }
            catch { }

            // A null EditValue (global) maps to branch 0.
            BranchID = cmbBranch.EditValue == null ? 0 : int.Parse(cmbBranch.EditValue.ToString());

            // The default revaluation profit and loss accounts come from the supplier defaults row
            // for this branch. A value of 0 means none is set, as when the branch has no defaults row.
            sql = string.Format(@"select IsNull(iRevProfitAcc, 0) AS iRevProfitAcc, 
                            IsNull(iRevLossAcc, 0) AS iRevLossAcc
                     from VenDef
                     WHERE IsNull(VenDef_iBranchID, 0) = {0} ", BranchID);

            // Reads at most one defaults row for the branch. With no row, both account combos are
            // set to 0, which the Revalue checks treat as "not set up".
            var dr = DatabaseContext.ExecuteCommandSingleRow(sql);

            cmbProfitAccount.EditValue = dr == null ? 0 : int.Parse(dr["iRevProfitAcc"].ToString());
            cmbLossAccount.EditValue = dr == null ? 0 : int.Parse(dr["iRevLossAcc"].ToString());

            // Every branch change, including the ones made by the navigation buttons, reloads the
            // grid for the new branch.
            cmdLoad_Click(sender, e);
        }

        private void cmdLoad_Click(object sender, EventArgs e)
        {
            // With no currency chosen, the grid is cleared and the "no records" label is shown
            // instead.
            if (cmbCreditCurrency.EditValue == null)
            {
                gridControl1.DataSource = null;
                lblNoneToShow.Visible = true;
            }
            else
            {
                try
                {
                    CurrencyID = int.Parse(cmbCreditCurrency.EditValue.ToString());
                    // Finds the latest rate for the currency on or before the revaluation date; 0
                    // means none exists.
                    int id = ExchangeRate.FindLatest(CurrencyID, dtDate.DateTime);

                    if (id != 0)
                    {
                        ExchangeRate rate = new ExchangeRate(id);
                        BuyingRate = rate.BuyingRate;
                        // The rate is shown with six decimals. Revalue is enabled only when a real
                        // rate was found.
                        txtExRate.Text = BuyingRate.ToString("#0.000000");
                        ExRate = BuyingRate;
                        cmdCreditUpdate.Enabled = true;
                    }
                    else
                    {
                        txtExRate.Text = 0.ToString("#0.000000");
                        // With no rate, ExRate becomes 1 for the query, but Revalue is disabled so
                        // nothing is posted at that rate.
                        ExRate = 1;
                        cmdCreditUpdate.Enabled = false;
                    }

                    // Balances are taken as credit minus debit, per supplier in the currency, for
                    // the branch, up to the date. Profit and Loss come from new local minus booked
                    // local. Example: foreign 1000 at rate 15 gives new local 15000. A booked
                    // 14000 gives +1000, which is Loss 1000; a booked 16000 gives −1000, which is
                    // Profit 1000. The rate uses the invariant culture so the SQL always gets a
                    // '.' decimal point, and the date is written as day, month abbreviation and
                    // year.
                    sql = @"DECLARE @ExRate float SELECT @ExRate = " + ExRate.ToString(CultureInfo.InvariantCulture) + @"
                            SELECT  
                                V.DCLink AS [Id], 
                                V.Account AS [Supplier Code], 
                                V.Name AS [Supplier Name], 
                                CAST(SUM(Credit) - Sum(Debit) AS Decimal(38,2)) AS [Local Balance], 
                                CAST(SUM(fForeignCredit) - Sum(fForeignDebit) AS Decimal(38,2)) AS [Foreign Balance], 
                                @ExRate AS [ExRate],
                                CAST((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate AS Decimal(38,2)) AS [New Local Balance], 
                                CAST(CASE WHEN ((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit)) < 0 THEN ABS(((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit))) ELSE 0 END AS Decimal(38,2)) AS Profit,
                                CAST(CASE WHEN ((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit)) > 0 THEN ABS(((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit))) ELSE 0 END AS Decimal(38,2)) AS Loss,
                                '0' AS [Update]
                            FROM 
                            PostAP P INNER JOIN Vendor V ON P.AccountLink = V.DCLink AND V.iCurrencyID = " + CurrencyID.ToString() + @" 
                            WHERE P.TxDate <= '" + dtDate.DateTime.ToString("dd MMM yyyy", CultureInfo.InvariantCulture) +
"' AND P.PostAP_iBranchID = " + BranchID.ToString() +
" GROUP BY V.DCLink, V.Account, V.Name ";

                    // Which HAVING clause is added depends on the two Post boxes. With both
                    // ticked, none is added and every supplier is listed, including those with no
                    // difference.
                    if (!chkPostProfit.Checked && !chkPostLoss.Checked)
                        sql += "HAVING (CASE WHEN ((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit)) < 0 THEN ABS(((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit))) ELSE 0 END) > 0 " +
                               "AND (CASE WHEN ((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit)) > 0 THEN ABS(((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit))) ELSE 0 END) > 0 ";

                    // Profit only: keeps rows whose revalued balance is lower than the booked
                    // balance.
                    if (chkPostProfit.Checked && !chkPostLoss.Checked)
                        sql += "HAVING (CASE WHEN ((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit)) < 0 THEN ABS(((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit))) ELSE 0 END) > 0 ";

                    // Loss only: keeps rows whose revalued balance is higher than the booked
                    // balance.
                    if (!chkPostProfit.Checked && chkPostLoss.Checked)
                        sql += "HAVING (CASE WHEN ((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit)) > 0 THEN ABS(((SUM(fForeignCredit) - Sum(fForeignDebit)) * @ExRate) - (SUM(Credit) - Sum(Debit))) ELSE 0 END) > 0 ";

                    // Each row starts with Update "0", the unchecked value of the grid's check
                    // editor, so nothing is posted until rows are ticked.
                    dtMain = DatabaseContext.ExecuteCommandDataTable(sql);
                    gridControl1.DataSource = dtMain;

                    lblNoneToShow.Visible = false;
                    gridView1.BestFitColumns();
                }
                catch (Exception ex)
                {
                    // The rows listed are not those of this currency and rate: no Revalue until a load succeeds.
                    cmdCreditUpdate.Enabled = false;
                    MessageBox.Show("Failed to load the transactions" + Environment.NewLine + "Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Any failure, such as a missing or empty branch table, is swallowed and the selection
        /// stays as it was.
        /// </summary>
        private void cmdFirst_Click(object sender, EventArgs e)
        {
            try
            {
                cmbBranch.EditValue = int.Parse(dtBranches.Rows[0]["idBranch"].ToString());
            }
            catch { }
        }

        private void cmdPrevious_Click(object sender, EventArgs e)
        {
            // The current position is found by matching the combo's display text against Detail,
            // not by matching the id.
            string branchText = cmbBranch.Text;
            int curRow = 0;
            // When no row matches, curRow ends at Rows.Count. Previous then selects the last
            // branch.
            foreach (DataRow dr in dtBranches.Rows)
            {
                if (dr["Detail"].ToString() == branchText)
                {
                    break;
                }
                curRow++;
            }

            try
            {
                // On the first branch, curRow is 0, so Rows[-1] throws and the catch leaves the
                // selection unchanged.
                cmbBranch.EditValue = int.Parse(dtBranches.Rows[curRow - 1]["idBranch"].ToString());
            }
            catch { }
        }

        private void cmdGlobal_Click(object sender, EventArgs e)
        {
            // The EditValueChanged handler fired by the next line sets BranchID from the null
            // value anyway.
            BranchID = 0;
            cmbBranch.EditValue = null;
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            string branchText = cmbBranch.Text;

            // From global (empty text), Next jumps to the first branch.
            if (branchText.Trim() == string.Empty)
            {
                try
                {
                    cmbBranch.EditValue = int.Parse(dtBranches.Rows[0]["idBranch"].ToString());
                }
                catch { }
            }

            // The search still uses the text captured before the jump. From global, nothing
            // matches, curRow becomes Count, Rows[Count + 1] throws, and the selection stays on
            // the first branch.
            int curRow = 0;
            foreach (DataRow dr in dtBranches.Rows)
            {
                if (dr["Detail"].ToString() == branchText)
                {
                    break;
                }
                curRow++;
            }

            try
            {
                // On the last branch, curRow + 1 equals Count and is out of range, so the catch
                // leaves it selected.
                cmbBranch.EditValue = int.Parse(dtBranches.Rows[curRow + 1]["idBranch"].ToString());
            }
            catch { }
        }

        private void cmdLast_Click(object sender, EventArgs e)
        {
            try
            {
                // Selecting a branch here fires EditValueChanged, which reloads the grid.
                cmbBranch.EditValue = int.Parse(dtBranches.Rows[dtBranches.Rows.Count - 1]["idBranch"].ToString());
            }
            catch { }
        }

        private void cmbCreditCurrency_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (dtMain == null)
                return;

            if (dtMain.Rows.Count == 0)
                return;

            // Writes the same "1"/"0" strings that the grid's check editor uses, so the Revalue
            // loop reads both sources alike.
            foreach (DataRow dr in dtMain.Rows)
                dr["Update"] = checkEdit1.Checked ? "1" : "0";
        }

        private void cmdCreditUpdate_Click(object sender, EventArgs e)
        {
            // Only an explicit No stops the run; Yes continues to the checks below.
            DialogResult result = MessageBox.Show("Are you sure you would like to revalue all the selected items?", "Revaluation", MessageBoxButtons.YesNo);
            if (result == DialogResult.No) return;

            int TxCodeID = GetTxCodeID();
            // Nothing is posted without the ADJ transaction code. The message points to where it
            // is maintained.
            if (TxCodeID == 0)
                MessageBox.Show("Please ensure that you have a transaction type 'ADJ' set up\r\nin Accounts Payable->Maintenance->Transaction Types");
            else
            {
                // Each account is required only when its Post box is ticked. A null value and 0
                // both count as unset.
                if ((cmbProfitAccount.EditValue == null || cmbProfitAccount.EditValue.ToString() == "0") && chkPostProfit.Checked)
                {
                    MessageBox.Show("Please ensure that you have setup a profit account for revaluations.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    cmbProfitAccount.Focus();
                }
                else if ((cmbLossAccount.EditValue == null || cmbLossAccount.EditValue.ToString() == "0") && chkPostLoss.Checked)
                {
                    MessageBox.Show("Please ensure that you have setup a loss account for revaluations.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    cmbLossAccount.Focus();
                }
                else
                {
                    DatabaseContext.BeginTran();
                    try
                    {
                        // All ticked rows are posted inside the one transaction begun above. Any
                        // exception jumps to the rollback below.
                        foreach (DataRow dr in dtMain.Rows)
                        {
                            // Unticked rows are skipped and get no document number.
                            if (dr["Update"].ToString() == "0") continue;

                            // The document number is the prefix plus NextRefNo padded to 8 digits.
                            // For example, prefix FCR and NextRefNo 42 give '000000' + '42', which
                            // is FCR00000042.
                            sql = @"SELECT Prefix + LEFT('00000000', 8 - LEN(CAST(NextRefNo AS varchar(50))))  + CAST(NextRefNo AS varchar(50)) FROM ztrewForCurRevalueNextRefNo WHERE ID = 1 ";
                            DataRow dRow = DatabaseContext.ExecuteCommandSingleRow(sql);

                            string DocumentNumber;
                            // When no counter row exists, one is inserted with NextRefNo 2 and
                            // this row takes number 1.
                            if (dRow == null)
                            {
                                sql = @"INSERT INTO ztrewForCurRevalueNextRefNo (Prefix, NextRefNo) VALUES 
                                 ('FCR' , 2        ) ";
                                DatabaseContext.ExecuteCommandNonQuery(sql);

                                DocumentNumber = "FCR00000001";
                            }
                            else
                            {
                                // The current number is read first and then the counter is
                                // incremented, so each ticked row gets its own number.
                                DocumentNumber = dRow[0].ToString();

                                sql = @"UPDATE ztrewForCurRevalueNextRefNo SET NextRefNo = NextRefNo + 1 WHERE ID = 1";
                                DatabaseContext.ExecuteCommandNonQuery(sql);
                            }

                            string Audit = Pastel.Evolution.Defaults.Audit;

                            // The supplier comes from the Id column, which holds Vendor.DCLink in
                            // the load query.
                            Supplier supplier = new Supplier(int.Parse(dr["Id"].ToString()));

                            // get the GL account to post against
                            int ProfitLoss;
                            Int32 ProfitAccount = int.Parse(cmbProfitAccount.EditValue.ToString());
                            Int32 LossAccount = int.Parse(cmbLossAccount.EditValue.ToString());
                            GLAccount controlAccount;

                            // The GL period is taken from the revaluation date, not from today's
                            // date.
                            int GLPeriodID = Pastel.Evolution.Defaults.GetGLPeriod(dtDate.DateTime, false);
                            double Profit = double.Parse(dr["Profit"].ToString());
                            double Loss = double.Parse(dr["Loss"].ToString());

                            // A row with Profit greater than Loss posts to the profit account. Any
                            // other row, including one where both are 0, posts to the loss
                            // account. The control account is the supplier group's account, or a
                            // helper default when there is no group or the group's account has ID
                            // 0.
                            if (Profit > Loss)
                            {
                                ProfitLoss = ProfitAccount;
                                controlAccount = supplier.Group == null ? Helpers.SupplierControlPEX : supplier.Group.ControlAccount;
                                if (controlAccount == null || controlAccount.ID == 0)
                                    controlAccount = Helpers.SupplierControlPEX;
                            }
                            else
                            {
                                ProfitLoss = LossAccount;
                                // The loss path uses the LEX helper default, where the profit path
                                // uses PEX.
                                controlAccount = supplier.Group == null ? Helpers.SupplierControlLEX : supplier.Group.ControlAccount;
                                if (controlAccount == null || controlAccount.ID == 0)
                                    controlAccount = Helpers.SupplierControlLEX;
                            }

                            // create the gl account object
                            GLAccount ProfitLossGLAccount = new GLAccount(ProfitLoss);

                            // post the general ledger document
                            long PostGLID1 = SQLTran.PostGL(
                                dtDate.DateTime,
                                "ADJ",
                                controlAccount.LongID,
                                TxCodeID,
                                Profit,
                                Loss,
                                CurrencyID,
                                ExRate,
                                0,
                                0,
                                "Foreign Currency Revaluation",
                                0,
                                DocumentNumber,
                                DocumentNumber,
                                "",
                                Audit,
                                0,
                                0,
                                0,
                                GLPeriodID,
                                "",
                                0,
                                0,
                                "0.00",
                                DateTime.Now,
                                1,
                                "",
                                0,
                                DocumentNumber,
                                0,
                                BranchID);

                            // post the general ledger document
                            long PostGLID2 = SQLTran.PostGL(
                                dtDate.DateTime,
                                "ADJ",
                                ProfitLoss,
                                TxCodeID,
                                Loss,
                                Profit,
                                CurrencyID,
                                ExRate,
                                0,
                                0,
                                "Foreign Currency Revaluation",
                                0,
                                DocumentNumber,
                                DocumentNumber,
                                "",
                                Audit,
                                0,
                                0,
                                0,
                                GLPeriodID,
                                "",
                                0,
                                0,
                                "0.00",
                                DateTime.Now,
                                1,
                                "",
                                0,
                                DocumentNumber,
                                0,
                                BranchID);

                            // post the ap document
                            long PostAPID = SQLTran.PostAP(
                                dtDate.DateTime,
                                "ADJ",
                                supplier.LongID,
                                TxCodeID,
                                Profit,
                                Loss,
                                "Foreign Currency Revaluation",
                                0,
                                DocumentNumber,
                                DocumentNumber,
                                "",
                                Audit,
                                0,
                                0,
                                Loss - Profit,
                                "",
                                "0.00",
                                DateTime.Now,
                                1,
                                CurrencyID,
                                ExRate,
                                0,
                                0,
                                0,
                                0,
                                "",
                                0,
                                BranchID);

                            // Records the currency, today's date (not the revaluation date) and
                            // the three new posting ids, linking the GL and AP lines of this row.
                            sql = @"INSERT INTO [ztrewForCurRevalue] ( 
                                   [CurrencyID] 
                                 , [TxDate] 
                                    , [PostAPID], [PostGLID1], [PostGLID2]) VALUES 
                                (" + CurrencyID.ToString() + ", '" + DateTime.Now.ToString("dd MMM yyyy", CultureInfo.InvariantCulture) + "', " + PostAPID.ToString() + ", " + PostGLID1.ToString() + ", " + PostGLID2.ToString() + ") ";
                            DatabaseContext.ExecuteCommandNonQuery(sql);
                        }

                        // The commit is reached only after every ticked row has posted without an
                        // exception.
                        DatabaseContext.CommitTran();
                    }
                    catch (Exception ex)
                    {
                        // On any failure the whole batch is rolled back, and the method returns
                        // before the completion message.
                        DatabaseContext.RollbackTran();
                        MessageBox.Show("Failed to revalue suppliers\r\nError: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    MessageBox.Show("Revaluations Complete", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
