/*
 * Lets the user pick a module and then one of its records, shows that record's user-defined fields
 * in a grid, and writes the edits back. Load sets the thread culture and fills the module lookup.
 * Choosing a module binds the record lookup to an Id/Reference query and then calls the record
 * handler. The record handler resolves the module's table, name prefix and key column, reads the
 * field definitions from _rtblUserDict and the current values, and adds one typed grid row per
 * field. Save walks the grid inside one transaction: InvNum fields get history rows appended, and
 * other tables get an UPDATE. The sql and containsItems fields are shared by these methods, and
 * the virtual members let a derived form redirect table, key and handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using Pastel.Evolution;

namespace Utility_Module.GUI
{
    public partial class frmUDFUpdate : Form
    {
        /// <summary>
        /// Only builds the designer controls; the module list is filled later in Load, so
        /// cmbModuleUDFs has no data source until the form loads.
        /// </summary>
        public frmUDFUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Scratch query text shared by every method; each step overwrites it before running, so
        /// after a method it holds whichever query ran last.
        /// </summary>
        String sql;
        /// <summary>
        /// Starts false and is set true once a module's record list has been bound; until then the
        /// record handler and Refresh build nothing.
        /// </summary>
        bool containsItems = false;

        #region Populate Comboboxes
        /// <summary>
        /// Builds the module list in memory; the ModuleId values are the numbers every if-chain in
        /// this form branches on, and the designer binds them as ValueMember with Module as
        /// DisplayMember.
        /// </summary>
        private void PopulateDefaults()
        {
            DataTable dtModules = new DataTable();
            dtModules.Columns.Add("ModuleId", typeof(int));
            dtModules.Columns.Add("Module", typeof(string));

            dtModules.Rows.Add(0, "Contracts");
            dtModules.Rows.Add(1, "Customers");
            dtModules.Rows.Add(3, "Fixed Assets");
            dtModules.Rows.Add(4, "General Ledger");
            dtModules.Rows.Add(5, "Incidents");
            dtModules.Rows.Add(6, "ID Credit Note");
            dtModules.Rows.Add(7, "ID Goods Received Note");
            dtModules.Rows.Add(8, "ID Invoice");
            dtModules.Rows.Add(9, "ID JC Invoice");
            dtModules.Rows.Add(10, "ID POS Credit Note");
            dtModules.Rows.Add(11, "ID POS Invoice");
            dtModules.Rows.Add(12, "ID Purchase Order");
            dtModules.Rows.Add(13, "ID RTS");
            dtModules.Rows.Add(14, "ID Sales Order");
            dtModules.Rows.Add(15, "Inventory Rows");
            dtModules.Rows.Add(16, "Job Cards");
            dtModules.Rows.Add(17, "Knowledge Base Articles");
            dtModules.Rows.Add(18, "People");
            dtModules.Rows.Add(19, "Prospective Customers");
            dtModules.Rows.Add(20, "Sales Opportunity");
            dtModules.Rows.Add(21, "Suppliers");

            // Sorting the view only changes the order modules appear in the lookup; each ModuleId
            // stays attached to its name, so the branch numbers are unaffected.
            dtModules.DefaultView.Sort = "Module ASC";
            cmbModuleUDFs.Properties.DataSource = dtModules;
        }
        #endregion
        private void FrmUDFUpdate_Load(object sender, EventArgs e)
        {
            var cultureInfo = new CultureInfo("en-ZA");
            // These patterns shape later parsing and formatting on this thread: dates in the grid
            // are shown as yyyy/MM/dd and Save's DateTime.Parse reads them back with the same
            // culture, with '.' as the decimal separator.
            cultureInfo.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            cultureInfo.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            cultureInfo.NumberFormat.NumberDecimalSeparator = ".";
            cultureInfo.NumberFormat.CurrencyDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
            // The culture is set before the lookups are filled, so everything loaded afterwards
            // uses it.
            PopulateDefaults();
        }

        /// <summary>
        /// Maps the chosen ModuleId to a query returning Id and Reference columns, whose aliases
        /// match the ValueMember and DisplayMember set on cmbUDFsInvNo, and relabels the record
        /// caption to suit the module.
        /// </summary>
        private void CmbModuleUDFs_EditValueChanged(object sender, EventArgs e)
        {
            sql = string.Empty;
            // EditValue holds the selected row's ModuleId; it is converted to text and parsed
            // again in every branch.
            if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 0)
            {
                sql = "SELECT idContracts AS Id, cContractNumber AS [Reference] FROM _rtblContracts WHERE cContractNumber <> '' AND cContractNumber IS NOT NULL ORDER BY cContractNumber ";
                lblInvoiceNumber.Text = "Contract No:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 1)
            {
                sql = "SELECT DCLink AS Id, Account AS [Reference] FROM Client WHERE Account <> '' AND Account IS NOT NULL ORDER BY Account";
                lblInvoiceNumber.Text = "Account No:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 2)
            {
                lblInvoiceNumber.Text = "Emply Code:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 3)
            {
                sql = "SELECT idAssetNo AS Id, cAssetCode AS [Reference] FROM _btblFAAsset WHERE cAssetCode <> '' AND cAssetCode IS NOT NULL ORDER BY cAssetCode";
                lblInvoiceNumber.Text = "Code:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 4)
            {
                // Besides empty and null accounts, this also leaves out accounts whose
                // Master_Sub_Account starts with '>'.
                sql = "SELECT AccountLink AS Id, Master_Sub_Account AS [Reference] FROM Accounts WHERE Master_Sub_Account <> '' AND Master_Sub_Account IS NOT NULL AND Master_Sub_Account NOT LIKE '>%' ORDER BY Master_Sub_Account";
                lblInvoiceNumber.Text = "Account:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 5)
            {
                sql = "SELECT idIncidents AS Id, cYourRef AS [Reference] FROM _rtblIncidents WHERE cYourRef <> '' AND cYourRef IS NOT NULL ORDER BY cYourRef";
                lblInvoiceNumber.Text = "Reference:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 6)
            {
                // Modules 6 to 14 all read InvNum and differ only in the DocType filter; for
                // example module 8 (ID Invoice) lists DocType 0 and module 6 (ID Credit Note)
                // lists DocType 1.
                sql = "SELECT AutoIndex AS Id, InvNumber AS [Reference] FROM InvNum WHERE DocType = 1 AND InvNumber <> '' AND InvNumber IS NOT NULL ORDER BY InvNumber";
                lblInvoiceNumber.Text = "Inv No:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 7)
            {
                sql = "SELECT AutoIndex AS Id, InvNumber AS [Reference] FROM InvNum WHERE DocType = 2 AND InvNumber <> '' AND InvNumber IS NOT NULL ORDER BY InvNumber";
                lblInvoiceNumber.Text = "Inv No:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 8)
            {
                sql = "SELECT AutoIndex AS Id, InvNumber AS [Reference] FROM InvNum WHERE DocType = 0 AND InvNumber <> '' AND InvNumber IS NOT NULL ORDER BY InvNumber";
                lblInvoiceNumber.Text = "Inv No:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 9)
            {
                sql = "SELECT AutoIndex AS Id, InvNumber AS [Reference] FROM InvNum WHERE DocType = 8 AND InvNumber <> '' AND InvNumber IS NOT NULL ORDER BY InvNumber";
                lblInvoiceNumber.Text = "Inv No:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 10)
            {
                sql = "SELECT AutoIndex AS Id, InvNumber AS [Reference] FROM InvNum WHERE DocType = 7 AND InvNumber <> '' AND InvNumber IS NOT NULL ORDER BY InvNumber";
                lblInvoiceNumber.Text = "Inv No:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 11)
            {
                sql = "SELECT AutoIndex AS Id, InvNumber AS [Reference] FROM InvNum WHERE DocType = 6 AND InvNumber <> '' AND InvNumber IS NOT NULL ORDER BY InvNumber";
                lblInvoiceNumber.Text = "Inv No:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 12)
            {
                sql = "SELECT AutoIndex AS Id, InvNumber AS [Reference] FROM InvNum WHERE DocType = 5 AND InvNumber <> '' AND InvNumber IS NOT NULL ORDER BY InvNumber";
                lblInvoiceNumber.Text = "Inv No:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 13)
            {
                sql = "SELECT AutoIndex AS Id, InvNumber AS [Reference] FROM InvNum WHERE DocType = 3 AND InvNumber <> '' AND InvNumber IS NOT NULL ORDER BY InvNumber";
                lblInvoiceNumber.Text = "Inv No:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 14)
            {
                sql = "SELECT AutoIndex AS Id, InvNumber AS [Reference] FROM InvNum WHERE DocType = 4 AND InvNumber <> '' AND InvNumber IS NOT NULL ORDER BY InvNumber";
                lblInvoiceNumber.Text = "Inv No:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 15)
            {
                // Inventory Rows lists stock items by Code, keyed on StockLink.
                sql = "SELECT StockLink AS Id, Code AS [Reference] FROM StkItem WHERE Code <> '' AND Code IS NOT NULL ORDER BY Code";
                lblInvoiceNumber.Text = "Stock Code:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 16)
            {
                sql = "SELECT IdJCMaster AS Id, cJobCode AS [Reference] FROM _btblJCMaster WHERE cJobCode <> '' AND cJobCode IS NOT NULL ORDER BY cJobCode";
                lblInvoiceNumber.Text = "Job Code:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 17)
            {
                sql = "SELECT idKnowledgeBase AS Id, cArticleNumber AS [Reference] FROM _rtblKnowledgeBase WHERE cArticleNumber <> '' AND cArticleNumber IS NOT NULL ORDER BY cArticleNumber";
                lblInvoiceNumber.Text = "Article No:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 18)
            {
                sql = "SELECT idPeople AS Id, cFirstName AS [Reference] FROM _rtblPeople WHERE cFirstName <> '' AND cFirstName IS NOT NULL ORDER BY cFirstName";
                lblInvoiceNumber.Text = "First Name:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 19)
            {
                sql = "SELECT IDProspect AS Id, cCompanyName AS [Reference] FROM _rtblProspect WHERE cCompanyName <> '' AND cCompanyName IS NOT NULL ORDER BY cCompanyName";
                lblInvoiceNumber.Text = "Company Name:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 20)
            {
                sql = "SELECT IDOpportunity AS Id, cOpportunityNumber AS [Reference] FROM _rtblOpportunity WHERE cOpportunityNumber <> '' AND cOpportunityNumber IS NOT NULL ORDER BY cOpportunityNumber";
                lblInvoiceNumber.Text = "Opp Num:";
            }
            else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 21)
            {
                sql = "SELECT DCLink AS Id, Account AS [Reference] FROM Vendor WHERE Account <> '' AND Account IS NOT NULL ORDER BY Account";
                lblInvoiceNumber.Text = "Account No:";
            }

            // Binding a new data source replaces the previous module's records in the lookup.
            cmbUDFsInvNo.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
            try
            {
                // A non-null data source is taken to mean records are available; the flag is not
                // set back to false when a later module returns none.
                if (cmbUDFsInvNo.Properties.DataSource != null)
                    containsItems = true;
            }
            catch (Exception)
            {
                containsItems = false;
            }

            // Rebuilding the grid right away keeps it in step with the new module even though the
            // record selection itself has not changed.
            CmbUDFsInvNo_EditValueChanged(sender, e);
        }

        /// <summary>
        /// Rebuilds the grid for the selected module and record. Column 0 holds the field name
        /// (hidden), 1 the description (read-only), 2 the editable value, and 3, 4 and 5 the hidden
        /// table, key column and field type that Save reads back.
        /// </summary>
        protected virtual void CmbUDFsInvNo_EditValueChanged(object sender, EventArgs e)
        {
            if (containsItems)
            {
                // Grid settings are reapplied on every call, so a refresh always starts from the
                // same six-column layout.
                dgvUDFHeader.EditMode = DataGridViewEditMode.EditOnEnter;
                dgvUDFHeader.AllowUserToAddRows = false;
                dgvUDFHeader.ColumnCount = 6;

                dgvUDFHeader.Columns[0].ReadOnly = true;
                dgvUDFHeader.Columns[1].ReadOnly = true;

                //Defines the columns and properties of the data grid
                dgvUDFHeader.RowCount = 0;

                dgvUDFHeader.Columns[0].Visible = false;
                dgvUDFHeader.Columns[3].Visible = false;
                dgvUDFHeader.Columns[4].Visible = false;
                dgvUDFHeader.Columns[5].Visible = false;

                // The two visible columns each take half the grid's width.
                dgvUDFHeader.Columns[1].Width = dgvUDFHeader.Width / 2;
                dgvUDFHeader.Columns[1].HeaderText = "UDF";

                dgvUDFHeader.Columns[2].Width = dgvUDFHeader.Width / 2;
                dgvUDFHeader.Columns[2].HeaderText = "Value";

                dgvUDFHeader.ScrollBars = ScrollBars.Vertical;

                String table = "";
                String prefix = "";
                String keyColumn = "";

                // Picks the base table, the UDF name prefix and the column that identifies one
                // record, using the same ModuleId numbers as the module handler.
                if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 0)
                {
                    table = "_rtblContracts";
                    prefix = "CTC";
                    keyColumn = "cContractNumber";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 1)
                {
                    table = "Client";
                    prefix = "AR";
                    keyColumn = "Account";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 2)
                {
                    table = "EmplMain";
                    prefix = "EM";
                    keyColumn = "Code";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 3)
                {
                    table = "_btblFAAsset";
                    prefix = "FA";
                    keyColumn = "cAssetCode";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 4)
                {
                    table = "Accounts";
                    prefix = "GL";
                    keyColumn = "Master_Sub_Account";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 5)
                {
                    table = "_rtblIncidents";
                    prefix = "INC";
                    keyColumn = "cYourRef";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 6)
                {
                    table = "InvNum";
                    prefix = "IDCrn";
                    keyColumn = "InvNumber";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 7)
                {
                    table = "InvNum";
                    prefix = "IDGrv";
                    keyColumn = "InvNumber";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 8)
                {
                    table = "InvNum";
                    prefix = "IDInv";
                    keyColumn = "InvNumber";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 9)
                {
                    table = "InvNum";
                    prefix = "IDJCInv";
                    keyColumn = "InvNumber";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 10)
                {
                    table = "InvNum";
                    prefix = "IDPOSCrn";
                    keyColumn = "InvNumber";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 11)
                {
                    table = "InvNum";
                    prefix = "IDPOSInv";
                    keyColumn = "InvNumber";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 12)
                {
                    table = "InvNum";
                    prefix = "IDPOrd";
                    keyColumn = "InvNumber";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 13)
                {
                    table = "InvNum";
                    prefix = "IDRts";
                    keyColumn = "InvNumber";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 14)
                {
                    table = "InvNum";
                    prefix = "IDSOrd";
                    keyColumn = "InvNumber";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 15)
                {
                    table = "StkItem";
                    prefix = "II";
                    keyColumn = "Code";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 16)
                {
                    table = "_btblJCMaster";
                    prefix = "JC";
                    keyColumn = "cJobCode";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 17)
                {
                    table = "_rtblKnowledgeBase";
                    prefix = "KB";
                    keyColumn = "cArticleNumber";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 18)
                {
                    table = "_rtblPeople";
                    prefix = "PPL";
                    keyColumn = "cFirstName";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 19)
                {
                    table = "_rtblProspect";
                    prefix = "PRO";
                    keyColumn = "cCompanyName";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 20)
                {
                    table = "_rtblOpportunity";
                    prefix = "SFAOpp";
                    keyColumn = "cOpportunityNumber";
                }
                else if (int.Parse(cmbModuleUDFs.EditValue.ToString()) == 21)
                {
                    table = "Vendor";
                    prefix = "AP";
                    keyColumn = "Account";
                }

                // Runs after the defaults are chosen, so an override sees the base values and may
                // replace any of them; the base implementation leaves them unchanged.
                UDFTable(ref table, ref prefix, ref keyColumn);

                // A field qualifies when its name is a two-letter marker followed by the prefix;
                // for prefix "AR" the list is 'ucAR', 'uiAR', 'ufAR', 'udAR', 'ubAR', 'ulAR'.
                String fieldNamePrefixes = "'uc" + prefix + "', 'ui" + prefix + "', 'uf" + prefix + "', 'ud" + prefix + "', 'ub" + prefix + "', 'ul" + prefix + "'";

                // LEFT(cFieldName, n) must cover the marker plus the prefix: for "AR", n = 2 + 2 =
                // 4, so a field named ucARxyz is compared as "ucAR".
                int prefixLength = prefix.Length + 2;
                sql = string.Format("SELECT cFieldName, cFieldDescription FROM _rtblUserDict WHERE cTableName = '{0}' AND LEFT(cFieldName, {1}) IN ({2})  ", table, prefixLength, fieldNamePrefixes);

                string concatenatedFieldNames = "";
                DataTable dataTable = DatabaseContext.ExecuteCommandDataTable(sql);

                // With no definitions the grid keeps the zero rows set above, so a later Save
                // reports there is nothing to update.
                if (dataTable.Rows.Count == 0)
                {
                    MessageBox.Show("There are no UDFs for " + cmbModuleUDFs.Text + " document type", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    foreach (DataRow row in dataTable.Rows)
                    {
                        // Joins the names with ", " and no leading comma, e.g. "ucARa" then
                        // "ucARa, uiARb"; the result is used as a SELECT list and as the filter
                        // for stored-procedure columns.
                        concatenatedFieldNames = concatenatedFieldNames == string.Empty ? concatenatedFieldNames + row["cFieldName"] : concatenatedFieldNames + ", " + row["cFieldName"];
                    }

                    if (concatenatedFieldNames == "")
                        return;

                    try
                    {
                        // Reads at most one record whose key column equals RecordKey; single
                        // quotes are doubled so the key sits inside a SQL string literal.
                        sql = "SELECT TOP 1 " + concatenatedFieldNames + " FROM " + table + " WHERE " + keyColumn + " = '" + RecordKey.Replace("'", "''") + "'";
                        if (table == "InvNum")
                        {
                            // For InvNum the stored procedure is called instead, with the
                            // AutoIndex found for the selected InvNumber; if that AutoIndex is not
                            // a whole number, the query text is left empty.
                            string autoIndex = DatabaseContext.ExecuteCommandScalar("SELECT AutoIndex FROM InvNum WHERE InvNumber = '" + cmbUDFsInvNo.Text.Replace("'", "''") + "'").ToString();
                            long autoIndexId;
                            if (long.TryParse(autoIndex, out autoIndexId))
                            {
                                sql = string.Format("EXEC zspthymeGetInvNumUDFs @AutoIndex = {0}", autoIndexId);
                            }
                            else
                            {
                                sql = "";
                            }
                        }

                        DataTable dt = DatabaseContext.ExecuteCommandDataTable(sql);

                        if (table == "InvNum")
                        {
                            // Loop over the columns, stepping backwards
                            for (int col = dt.Columns.Count - 1; col >= 0; col--)
                            {
                                //If the Inventory Column doesn't exist in the fields we queried via _rtblUserDict, remove it from the table.
                                if (!concatenatedFieldNames.Contains(dt.Columns[col].ColumnName))
                                {
                                    // RemoveAt shifts every later column down by one, which is why
                                    // the loop runs from the last column back. The test is a
                                    // substring check against the joined name list.
                                    dt.Columns.RemoveAt(col);
                                }
                            }
                        }

                        // When no record matches, dr is null; rows are still added, but the value
                        // cells are left blank.
                        DataRow dr = dt.Rows.Count > 0 ? dt.Rows[0] : null;

                        // Builds one grid row per remaining result column and pairs result column
                        // i with definition row i of dataTable and with grid row i, so all three
                        // are read by the same index.
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            // Each field's type code comes from _rtblUserDict by name. Codes 0 to
                            // 2 become text rows, 3 a date row, 4 a check box and 5 a drop-down.
                            sql = string.Format("SELECT iFieldType FROM _rtblUserDict WHERE cFieldName = '{0}'", dataTable.Rows[i][0]);
                            int fieldType = int.Parse(DatabaseContext.ExecuteCommandScalar(sql).ToString());
                            try
                            {
                                // Types 0, 1 and 2 are handled the same way: a text row showing
                                // the stored value as a string.
                                if (fieldType == 0)
                                {
                                    dgvUDFHeader.Rows.Add(GetTextRow());
                                    if(dr != null)
                                        dgvUDFHeader[2, i].Value = dr[i].ToString();
                                }
                                if (fieldType == 1)
                                {
                                    dgvUDFHeader.Rows.Add(GetTextRow());
                                    if (dr != null)
                                        dgvUDFHeader[2, i].Value = dr[i].ToString();
                                }
                                if (fieldType == 2)
                                {
                                    dgvUDFHeader.Rows.Add(GetTextRow());
                                    if (dr != null)
                                        dgvUDFHeader[2, i].Value = dr[i].ToString();
                                }                             
                                // A date value is shown as yyyy/MM/dd when it parses; an
                                // unparseable value or a missing record gives an empty cell.
                                if (fieldType == 3)
                                {
                                    dgvUDFHeader.Rows.Add(GetDateRow());
                                    
                                    DateTime dt2;
                                    if (dr != null && DateTime.TryParse(dr[i].ToString(), out dt2))
                                        dgvUDFHeader[2, i].Value = dt2.ToString("yyyy/MM/dd");
                                    else
                                        dgvUDFHeader[2, i].Value ="";
                                }
                                // The check-box row converts the stored value itself; see
                                // GetCheckBoxRow for the mapping.
                                if (fieldType == 4)
                                {
                                    dgvUDFHeader.Rows.Add(GetCheckBoxRow( dr != null ?  dr[i].ToString() : ""));
                                }
                                if (fieldType == 5)
                                {
                                    // Drop-down options are stored as one ';'-separated string.
                                    // "A;B;C" gives three items, and IsNull turns a null into "",
                                    // which Split yields as a single empty item.
                                    sql = "SELECT IsNull(cLookupOptions, '') FROM _rtblUserDict WHERE cFieldName = '" + dataTable.Rows[i][0] + "' ";
                                    string lookupOptions = DatabaseContext.ExecuteCommandScalar(sql).ToString();
                                    dgvUDFHeader.Rows.Add(GetComboBoxRow(lookupOptions.Split(';'), dr != null ? dr[i].ToString() : "" ));
                                }

                                // Storing table, key column, field name and type in the hidden
                                // cells lets Save build each statement from the row alone, without
                                // repeating the module branches.
                                dgvUDFHeader[3, i].Value = table;
                                dgvUDFHeader[4, i].Value = keyColumn;
                                dgvUDFHeader[0, i].Value = dataTable.Rows[i][0].ToString();
                                dgvUDFHeader[5, i].Value = fieldType;

                                // The description shown in column 1 is fetched again per field by
                                // name.
                                sql = "SELECT cFieldDescription FROM _rtblUserDict WHERE cFieldName = '" + dataTable.Rows[i][0] + "'";
                                dgvUDFHeader[1, i].Value = DatabaseContext.ExecuteCommandScalar(sql).ToString();
                            }
                            catch (Exception ex)
                            {
                                // A failure on one field is shown and the loop moves on to the
                                // next field.
                                MessageBox.Show(ex.Message);
                            }
                        }
                    }
                    catch (NullReferenceException)
                    {
                        // A null reference anywhere in loading empties the grid instead of leaving
                        // it partly filled.
                        dgvUDFHeader.RowCount = 0;
                    }
                    
                    dgvUDFHeader.Refresh();
                }
            }
        }

        /// <summary>
        /// The table whose UDFs are listed, their name prefix and the key column; a derived form
        /// (frmUDFLineUpdate) points them at another table.
        /// </summary>
        protected virtual void UDFTable(ref string table, ref string prefix, ref string keyColumn)
        {
        }

        /// <summary>
        /// The key value of the record whose UDFs are listed and saved.
        /// </summary>
        protected virtual string RecordKey
        {
            // By default the key is the lookup's display text, its Reference value; both the load
            // query and the non-InvNum UPDATE compare the key column with it.
            get { return cmbUDFsInvNo.Text; }
        }

        /// <summary>
        /// Returns a six-cell row with a check box at index 2. "1" becomes true, "" and "0" become
        /// false, and "True"/"False" parse normally; any other text ends in the catch and gives
        /// false.
        /// </summary>
        private DataGridViewRow GetCheckBoxRow(object value)
        {
            DataGridViewRow dataGridViewRow = new DataGridViewRow();

            DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();

            DataGridViewCheckBoxCell cell2 = new DataGridViewCheckBoxCell();
            try
            {
                if (value.ToString() == "1")
                    value = "True";
                else if (value.ToString() == "" || value.ToString() == "0")
                    value = "False";

                cell2.Value = bool.Parse(value.ToString());
            }
            catch (Exception)
            {
                cell2.Value = false;
            }

            DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
            var cell4 = new DataGridViewTextBoxCell();
            var cell5 = new DataGridViewTextBoxCell();
            var cell6 = new DataGridViewTextBoxCell();

            // Cells are added as cell1, cell3, cell2 so the check box lands in column 2, the Value
            // column, while cell3 becomes the description column.
            dataGridViewRow.Cells.Add(cell1);
            dataGridViewRow.Cells.Add(cell3);
            dataGridViewRow.Cells.Add(cell2);
            dataGridViewRow.Cells.Add(cell4);
            dataGridViewRow.Cells.Add(cell5);
            dataGridViewRow.Cells.Add(cell6);
            return dataGridViewRow;
        }

        /// <summary>
        /// Returns a six-cell row with a CalendarCell at index 2; the caller sets its value after
        /// the row is added.
        /// </summary>
        private DataGridViewRow GetDateRow()
        {
            DataGridViewRow dataGridViewRow = new DataGridViewRow();

            DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();

            var cell2 = new CalendarCell();
            DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
            var cell4 = new DataGridViewTextBoxCell();
            var cell5 = new DataGridViewTextBoxCell();
            var cell6 = new DataGridViewTextBoxCell();

            dataGridViewRow.Cells.Add(cell1);
            dataGridViewRow.Cells.Add(cell3);
            dataGridViewRow.Cells.Add(cell2);
            dataGridViewRow.Cells.Add(cell4);
            dataGridViewRow.Cells.Add(cell5);
            dataGridViewRow.Cells.Add(cell6);
            return dataGridViewRow;
        }

        /// <summary>
        /// Returns a six-cell row with a combo box at index 2 filled from values; the current value
        /// is assigned only after all cells are added.
        /// </summary>
        private DataGridViewRow GetComboBoxRow(string[] values, string defaultValueToSelect)
        {
            DataGridViewRow dataGridViewRow1 = new DataGridViewRow();

            DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();

            DataGridViewComboBoxCell cell2 = new DataGridViewComboBoxCell();
            cell2.Items.AddRange(values);

            DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
            var cell4 = new DataGridViewTextBoxCell();
            var cell5 = new DataGridViewTextBoxCell();
            var cell6 = new DataGridViewTextBoxCell();

            dataGridViewRow1.Cells.Add(cell1);
            dataGridViewRow1.Cells.Add(cell3);
            dataGridViewRow1.Cells.Add(cell2);
            dataGridViewRow1.Cells.Add(cell4);
            dataGridViewRow1.Cells.Add(cell5);
            dataGridViewRow1.Cells.Add(cell6);

            cell2.Value = defaultValueToSelect;
            return dataGridViewRow1;
        }

        /// <summary>
        /// Returns a six-cell row made only of text cells, used for field types 0 to 2.
        /// </summary>
        private DataGridViewRow GetTextRow()
        {
            DataGridViewRow dataGridViewRow = new DataGridViewRow();

            DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();

            var cell2 = new DataGridViewTextBoxCell();
            var cell3 = new DataGridViewTextBoxCell();
            var cell4 = new DataGridViewTextBoxCell();
            var cell5 = new DataGridViewTextBoxCell();
            var cell6 = new DataGridViewTextBoxCell();

            dataGridViewRow.Cells.Add(cell1);
            dataGridViewRow.Cells.Add(cell2);
            dataGridViewRow.Cells.Add(cell3);
            dataGridViewRow.Cells.Add(cell4);
            dataGridViewRow.Cells.Add(cell5);
            dataGridViewRow.Cells.Add(cell6);          
            return dataGridViewRow;
        }

        /// <summary>
        /// Rebuilds the grid for the current module and record, so any unsaved edits in the grid
        /// are discarded.
        /// </summary>
        private void CmdRefresh_Click(object sender, EventArgs e)
        {
            CmbUDFsInvNo_EditValueChanged(sender, e);
        }

        /// <summary>
        /// Checks the module, then the record, then that the grid has rows, showing the first
        /// message that applies. It then writes each row inside one transaction.
        /// </summary>
        protected virtual void CmdSaveAllChangesUDFields_Click(object sender, EventArgs e)
        {
            if (cmbModuleUDFs.Text == "")
            {
                MessageBox.Show("Please select Module", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (cmbUDFsInvNo.Text == "")
            {
                MessageBox.Show("Please select " + lblInvoiceNumber.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (dgvUDFHeader.RowCount == 0)
            {
                MessageBox.Show("No Data to update");
            }
            else
            {
                // A single transaction covers every row: the first failing row rolls back whatever
                // this save already wrote and returns, and the commit happens only after every row
                // succeeds.
                DatabaseContext.BeginTran();
                for (int i = 0; i < dgvUDFHeader.RowCount; i++)
                {
                    try
                    {
                        // Rows whose value cell was never set are skipped rather than blanked; a
                        // text row for a missing record starts out this way.
                        if (dgvUDFHeader[2, i].Value == null)
                            continue;

                        string table = dgvUDFHeader[3, i].Value.ToString();
                        string cFieldName = dgvUDFHeader[0, i].Value.ToString();
                        string cFieldValue = dgvUDFHeader[2, i].Value.ToString();
                        string keyColumn = dgvUDFHeader[4, i].Value.ToString();

                        string type = dgvUDFHeader[5, i].Value.ToString();
                        // Check-box values are stored as "1" when ticked and "0" in every other
                        // case.
                        if (type == "4")
                        {
                            if (cFieldValue == "True")
                                cFieldValue = "1";
                            else
                                cFieldValue = "0";
                        }
                        if (type == "3")
                        {
                            // Non-blank dates are parsed with the culture set in Load and
                            // rewritten as yyyy-MM-dd; a blank date is written as an empty string.
                            if (!string.IsNullOrEmpty(cFieldValue.Trim()))
                                cFieldValue = DateTime.Parse(cFieldValue).ToString("yyyy-MM-dd");
                        }

                        // InvNum values are not updated in place. A row is appended to
                        // _etblUserHistLink, keyed by the field's idUserDict and the invoice's
                        // AutoIndex, but only when the trimmed value differs from the newest
                        // stored value. For example, a newest value of "ABC " and an entered "ABC"
                        // add nothing.
                        if (table.ToLower() == "invnum")
                        {
                            var idUserDict = Helpers.ExecuteCommand<int>("SELECT idUserDict From _rtblUserDict WHERE cFieldName = '" + cFieldName + "'");
                            // The AutoIndex is found from the lookup's text through the row's key
                            // column, not through RecordKey.
                            var tableID = Helpers.ExecuteCommand<long>("SELECT AutoIndex FROM InvNum WHERE " + keyColumn + " = '" + cmbUDFsInvNo.Text.Replace("'", "''") + "' ");

                            DataTable dt1 = DatabaseContext.ExecuteCommandDataTable($"SELECT TOP 1 UserValue From _etblUserHistLink WHERE UserDictID = {idUserDict} AND TableID = {tableID} ORDER BY LastModifiedDate DESC");
                            string currentValue = dt1.Rows.Count == 0 ? "" : dt1.Rows[0][0].ToString();
                            if (cFieldValue.Trim() != currentValue.Trim())
                            {
                                string sqlStatement = $@"INSERT INTO _etblUserHistLink (UserDictID, TableID, UserValue, LastModifiedDate, _etblUserHistLink_iBranchID, _etblUserHistLink_iCreatedBranchID) 
                                     VALUES ({idUserDict}, {tableID}, '{cFieldValue.Replace("'", "''")}', GETDATE(), 0, 0) ";
                                DatabaseContext.ExecuteCommandNonQuery(sqlStatement);
                            }
                        }
                        else
                        {
                            // Other tables get a direct UPDATE of one column on every record whose
                            // key column equals RecordKey, with quotes doubled in both the value
                            // and the key.
                            string sqlStatement = @"UPDATE " + table + @" 
                                           SET " + cFieldName + @" = '" + cFieldValue.Replace("'", "''") + @"' 
                                           WHERE " + keyColumn + @" = '" + RecordKey.Replace("'", "''") + @"' ";
                            DatabaseContext.ExecuteCommandNonQuery(sqlStatement);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The rollback runs only while a transaction is still open, then the
                        // failing field's description and error are shown and the save stops.
                        if (DatabaseContext.IsTransactionPending)
                        {
                            DatabaseContext.RollbackTran();
                        }
                        MessageBox.Show(string.Format("Failed to update the field: {0}\nError: {1}", dgvUDFHeader[1, i].Value, ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Reached only when no row threw, so every change from this save is committed
                // together.
                DatabaseContext.CommitTran();
                MessageBox.Show("Changes Saved", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
