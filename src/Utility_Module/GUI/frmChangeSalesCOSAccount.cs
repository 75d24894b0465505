/*
 * Lets a user move one general-ledger posting line from one sales or cost-of-sales account to
 * another, using the lookups built in InitializeComponent. Load sets the thread culture and a
 * two-month date range, then ReloadInfo fills the reference list and the new-account list.
 * Choosing a reference fills the AutoIdx list, choosing an AutoIdx fills and selects the posting's
 * current account, and choosing either account shows its description. Update checks all four
 * selections, rewrites the posting's AccountLink in a transaction, then re-runs the AutoIdx
 * handler. Every query is built as text in the shared sql field and run through DatabaseContext.
 */
using DevExpress.XtraEditors;
using Pastel.Evolution;
using System;
using System.Data;
using System.Windows.Forms;

namespace Utility_Module.GUI
{
    public partial class frmChangeSalesCOSAccount : Form
    {
        /// <summary>
        /// Scratch text shared by all handlers; each one overwrites it, so it only ever holds the
        /// most recent query.
        /// </summary>
        private string sql;
        private Label label31;
        private Label label30;
        private Label label29;
        private Label label27;
        private LookUpEdit cmbSalesNewAccountGL;
        private LookUpEdit cmbSalesReferenceGL;
        private LookUpEdit cmbSalesAutoIdxGL;
        private LookUpEdit cmbSalesAccounttoChangeGL;
        private TextBox lblNewCOSDescription;
        private TextBox lblCOSDescription;
        private Button cmdChangeAccount;
        private GroupControl groupControl1;
        private Label lblTo;
        private System.Windows.Forms.DateTimePicker dateStart;
        private System.Windows.Forms.DateTimePicker dateEnd;
        private Label lblFrom;
        private SimpleButton btnRefresh;

        public frmChangeSalesCOSAccount()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The reference list gets distinct non-blank references posted within the inclusive date
        /// range to sales or cost-of-sales accounts. The new-account list ignores dates and lists
        /// every matching account. AccountCode joins the parent account's code with the account's
        /// own code, and the parent part is empty when there is no parent, through the LEFT JOIN
        /// and IsNull. The other two lookups are left as they are.
        /// </summary>
        private void ReloadInfo()
        {
            this.sql = string.Format("SELECT DISTINCT G.Reference \r\n                     FROM PostGL G INNER JOIN Accounts A\r\n                                           ON G.AccountLink = A.AccountLink\r\n                     WHERE IsNull(G.Reference,'') <> '' \r\n                       AND G.TxDate >= '{0:dd MMM yyyy}'\r\n                       AND G.TxDate <= '{1:dd MMM yyyy}' \r\n                       AND A.iAccountType IN (9, 10) -- 9 = Sales, 10 = COS\r\n                     ORDER BY G.Reference ", this.dateStart.Value, this.dateEnd.Value);
            this.cmbSalesReferenceGL.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(this.sql);
            this.sql = "SELECT M.AccountLink, IsNull(S.Master_Sub_Account, '') + '' + M.Master_Sub_Account AS AccountCode\r\n                    FROM Accounts M LEFT JOIN Accounts S\r\n                                           ON M.SubAccOfLink = S.AccountLink\r\n                    WHERE IsNull(M.Master_Sub_Account,'') <> ''                        \r\n                      AND M.iAccountType IN (9, 10) -- 9 = Sales, 10 = COS\r\n                      AND M.AccountLevel IN (0, 2)\r\n                    ORDER BY M.Master_Sub_Account ";
            this.cmbSalesNewAccountGL.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(this.sql);
        }

        /// <summary>
        /// The culture is replaced before any query text is formatted, so every later string.Format
        /// of dates and numbers that gives no culture of its own follows these patterns and the '.'
        /// decimal separator.
        /// </summary>
        private void frmChangeSalesCOSAccount_Load(object sender, EventArgs e)
        {
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("en-ZA");
            cultureInfo.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            cultureInfo.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            cultureInfo.NumberFormat.NumberDecimalSeparator = ".";
            cultureInfo.NumberFormat.CurrencyDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;
            // Sets a default window from two months ago up to the current moment, before the first
            // load reads the pickers.
            dateStart.Value = DateTime.Now.AddMonths(-2);
            dateEnd.Value = DateTime.Now;
            DatabaseContext.DefaultCommandTimeout = 0;
            ReloadInfo();
        }

        /// <summary>
        /// Lists the AutoIdx values of that reference's sales or cost-of-sales postings within the
        /// date range. Doubling single quotes keeps a reference that contains a quote inside the
        /// SQL string literal.
        /// </summary>
        private void cmbSalesReferenceGL_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                sql = string.Format("SELECT G.AutoIdx \r\n                         FROM PostGL G INNER JOIN Accounts A\r\n                                           ON G.AccountLink = A.AccountLink\r\n                         WHERE G.Reference = '{0}' \r\n                           AND G.TxDate >= '{1:dd MMM yyyy}'\r\n                           AND G.TxDate <= '{2:dd MMM yyyy}' \r\n                           AND A.iAccountType IN (9, 10) -- 9 = Sales, 10 = COS\r\n                         ORDER BY G.AutoIdx ", this.cmbSalesReferenceGL.Text.Replace("'", "''"), this.dateStart.Value, this.dateEnd.Value);
                DataTable dataTable = DatabaseContext.ExecuteCommandDataTable(sql);
                // With no matching postings the AutoIdx lookup is disabled, so no index can be
                // picked for a reference outside the range.
                this.cmbSalesAutoIdxGL.Enabled = dataTable.Rows.Count != 0;
                this.cmbSalesAutoIdxGL.Properties.DataSource = dataTable;
                this.cmbSalesAccounttoChangeGL.Enabled = true;
                // Clears the accounts left over from the previously chosen reference, so a stale
                // account cannot be sent to Update.
                this.cmbSalesAccounttoChangeGL.Properties.DataSource = null;
            }
            catch (NullReferenceException ex)
            {
                this.cmbSalesAutoIdxGL.Enabled = false;
            }
        }

        /// <summary>
        /// Finds the accounts of the PostGL rows that have both the chosen reference and the chosen
        /// AutoIdx. This filter uses neither the dates nor the account type. A
        /// NullReferenceException in these steps empties the list.
        /// </summary>
        private void cmbSalesAutoIdxGL_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.sql = "SELECT M.AccountLink, IsNull(S.Master_Sub_Account, '') + '' + M.Master_Sub_Account AS AccountCode\r\n                         FROM Accounts M LEFT JOIN Accounts S\r\n                                                ON M.SubAccOfLink = S.AccountLink\r\n                         WHERE M.AccountLink IN (SELECT AccountLink \r\n                                                 FROM PostGL \r\n                                                 WHERE Reference = '" + this.cmbSalesReferenceGL.Text.Replace("'", "''") + "' \r\n                                                   AND AutoIdx   = '" + this.cmbSalesAutoIdxGL.Text.Replace("'", "''") + "'  )";
                this.cmbSalesAccounttoChangeGL.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(this.sql);
                DataRow dataRow = DatabaseContext.ExecuteCommandSingleRow(this.sql);
                // Setting EditValue raises cmbSalesAccounttoChangeGL_EditValueChanged, which fills
                // the current-account description. The value comes from the first row the query
                // returns.
                this.cmbSalesAccounttoChangeGL.EditValue = int.Parse(dataRow["AccountLink"].ToString());
            }
            catch (NullReferenceException ex)
            {
                this.cmbSalesAccounttoChangeGL.Properties.DataSource = null;
            }
        }

        private void cmbSalesAccounttoChangeGL_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A null EditValue formats as an empty string, which gives the literal ''.
                this.sql = string.Format("SELECT Description FROM Accounts WHERE AccountLink = '{0}'", this.cmbSalesAccounttoChangeGL.EditValue);
                // If the lookup throws a NullReferenceException, the description is blanked
                // instead.
                this.lblCOSDescription.Text = DatabaseContext.ExecuteCommandScalar(this.sql).ToString();
            }
            catch (NullReferenceException ex)
            {
                this.lblCOSDescription.Text = "";
            }
        }

        private void cmbSalesNewAccountGL_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The same lookup as for the current account, writing to the new-account
                // description.
                this.sql = string.Format("SELECT Description FROM Accounts WHERE AccountLink = '{0}'", this.cmbSalesNewAccountGL.EditValue);
                this.lblNewCOSDescription.Text = DatabaseContext.ExecuteCommandScalar(this.sql).ToString();
            }
            catch (NullReferenceException ex)
            {
                this.lblNewCOSDescription.Text = "";
            }
        }

        /// <summary>
        /// The checks run in screen order, and only the first empty field is reported. The update
        /// runs only when all four selections have text.
        /// </summary>
        private void cmdChangeAccount_Click(object sender, EventArgs e)
        {
            if (this.cmbSalesReferenceGL.Text == "")
            {
                MessageBox.Show("Please select Reference No.");
            }
            else if (this.cmbSalesAutoIdxGL.Text == "")
            {
                MessageBox.Show("Please select Autoindex No.");
            }
            else if (this.cmbSalesAccounttoChangeGL.Text == "")
            {
                MessageBox.Show("Please select Sales/COS Account No.");
            }
            else if (this.cmbSalesNewAccountGL.Text == "")
            {
                MessageBox.Show("Please select New Sales/COS Account No.");
            }
            else
            {
                DatabaseContext.BeginTran();
                try
                {
                    // These values are parsed inside the try after BeginTran, so a bad value is
                    // rolled back and reported like a failed update. InvariantCulture keeps the
                    // numbers as plain digits whatever thread culture Load set.
                    int newAccountLink = Convert.ToInt32(this.cmbSalesNewAccountGL.EditValue, System.Globalization.CultureInfo.InvariantCulture);
                    long autoIdx = long.Parse(this.cmbSalesAutoIdxGL.Text.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture);
                    int oldAccountLink = Convert.ToInt32(this.cmbSalesAccounttoChangeGL.EditValue, System.Globalization.CultureInfo.InvariantCulture);
                    // Matching on reference, AutoIdx and the old AccountLink together limits the
                    // change to that one posting line, and only while it still sits on the old
                    // account.
                    sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, "UPDATE PostGL \r\n                         SET AccountLink   = {0}\r\n                         WHERE Reference   = '{1}' \r\n                           AND AutoIdx     = {2} \r\n                           AND AccountLink = {3} ", newAccountLink, this.cmbSalesReferenceGL.Text.Replace("'", "''"), autoIdx, oldAccountLink);
                    DatabaseContext.ExecuteCommandNonQuery(this.sql);
                    DatabaseContext.CommitTran();
                    MessageBox.Show("Account Successfully updated");
                    // Re-running the AutoIdx handler reloads the account list, so the current
                    // account and its description now show the new account.
                    this.cmbSalesAutoIdxGL_EditValueChanged(sender, e);
                }
                catch (Exception ex)
                {
                    DatabaseContext.RollbackTran();
                    MessageBox.Show("Failed to update account\r\nError: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Changing the date pickers reloads nothing by itself; this button runs the reload with
        /// the current range.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ReloadInfo();
        }
    }
}
