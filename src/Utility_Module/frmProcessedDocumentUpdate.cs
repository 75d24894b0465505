/*
 * Lets a user pick a processed document, edit its header details and line notes, and write those
 * changes back to the database. Load fills the document-type lookup. Choosing a type fills the
 * document-number lookup. Choosing a document fills the text boxes and the line-notes grid. Save
 * writes everything inside one transaction. Type Ids 0 to 9 read and write InvNum and
 * _btblInvoiceLines, while any larger Id, here only 99, uses JobNum and _btblJCInvoiceLines. The
 * handlers assume this order: type first, then number, then Save, because each step reads the
 * lookup values set by the step before it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Pastel.Evolution;
using System.Threading;
using System.Globalization;
using ThymeTech.MyControls;

namespace Utility_Module
{
    public partial class frmProcessedDocumentUpdate : Form
    {
        /// <summary>
        /// Builds the designer controls. No data is loaded until the Load event fires.
        /// </summary>
        public frmProcessedDocumentUpdate()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Scratch buffer shared by all handlers for the SQL text they build. Each handler
        /// overwrites it before executing, so it holds only the last statement built.
        /// </summary>
        string sql;

        /// <summary>
        /// Sets the thread culture and binds the fixed document-type list. The list's Id values are
        /// later placed straight into SQL, so they must match the codes the queries expect.
        /// </summary>
        private void frmProcessedDocumentUpdate_Load(object sender, EventArgs e)
        {
            // Starts from the en-ZA culture but forces "." as the decimal separator and sets fixed
            // date patterns, so formatted values do not depend on the machine's regional settings.
            CultureInfo c = new CultureInfo("en-ZA");
            c.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            c.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            c.NumberFormat.NumberDecimalSeparator = ".";
            c.NumberFormat.CurrencyDecimalSeparator = ".";
            // Sets the culture on the current thread, the UI thread that raised Load, so the
            // setting stays in effect for that thread after this form closes.
            Thread.CurrentThread.CurrentCulture = c;
            Thread.CurrentThread.CurrentUICulture = c;

            // An in-memory lookup source with two columns. Id is the value the lookup returns and
            // Description is the text the user sees.
            DataTable dt = new DataTable();

            dt.Columns.Add("Id", typeof(System.Int32));
            dt.Columns.Add("Description", typeof(System.String));

            // Ids 0 to 9 are used unchanged as InvNum.DocType in the number query. For example,
            // choosing "GRV" gives Id 2, which filters WHERE DocType = 2.
            dt.Rows.Add(0, "Invoice");
            dt.Rows.Add(1, "Credit Note");
            dt.Rows.Add(2, "GRV");
            dt.Rows.Add(3, "RTS");
            dt.Rows.Add(4, "Sales Order");
            dt.Rows.Add(5, "Purchase Order");
            dt.Rows.Add(6, "POS Invoice");
            dt.Rows.Add(7, "POS Credit Note");
            dt.Rows.Add(8, "Job Costing Invoice");
            dt.Rows.Add(9, "Retail Dockets");
            // The only Id above 9. Every type check below uses "type <= 9", so 99 sends all
            // queries to JobNum instead of InvNum.
            dt.Rows.Add(99, "Job Card Invoice");

            // Display and value members are set before DataSource, so the lookup binds using the
            // right columns when the table is attached.
            this.cmbDocumentType.Properties.DisplayMember = "Description";
            this.cmbDocumentType.Properties.ValueMember = "Id";
            this.cmbDocumentType.Properties.DataSource = dt;
        }
        
        /// <summary>
        /// Refills the document-number lookup whenever the type changes. It expects the type lookup
        /// to hold one of the Ids bound in Load, because EditValue is parsed as an int.
        /// </summary>
        private void cmbDocumentType_EditValueChanged(object sender, EventArgs e)
        {
            int type = int.Parse(this.cmbDocumentType.EditValue.ToString());

            // For InvNum types, only documents of the chosen DocType with DocState equal to 4 are
            // listed. The JobNum query has no filter and lists every job card invoice.
            if (type <= 9)
                sql = string.Format("SELECT AutoIndex AS Id, InvNumber AS [Invoice Number]{0}" +
                                    "                         FROM InvNum{0}" +
                                    "                         WHERE DocType = {1}{0}" +
                                    "                           AND DocState = 4{0}" +
                                    "                         ORDER BY InvNumber ", Environment.NewLine,
                                    this.cmbDocumentType.EditValue);
            else
                sql = "SELECT AutoIndex AS [Id], InvNumber AS [Invoice Number]" + Environment.NewLine +
                      "                         FROM JobNum" + Environment.NewLine +
                      "                         ORDER BY InvNumber ";

            // Both branches alias the columns to Id and "Invoice Number", so one pair of display
            // and value members works for either table.
            this.cmbDocumentNumber.Properties.DisplayMember = "Invoice Number";
            this.cmbDocumentNumber.Properties.ValueMember = "Id";
            // The returned table replaces the previous list. The number lookup then holds
            // AutoIndex values from whichever table the chosen type selects.
            this.cmbDocumentNumber.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
        }

        /// <summary>
        /// Loads one document's header into the text boxes and its lines into the grid. Any
        /// failure, including a query built while no number is selected, is caught and shown in a
        /// message box.
        /// </summary>
        private void cmbDocumentNumber_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The type is read again here rather than stored, so the table chosen always
                // follows the current type selection.
                int type = int.Parse(this.cmbDocumentType.EditValue.ToString());

                // Both queries return the same column names. JobNum's cExtOrderNumber is aliased
                // to ExtOrderNum, so the code after the query reads one shape of row. IsNull turns
                // missing address parts into empty text.
                if (type <= 9)
                    sql = string.Format("SELECT I.AutoIndex, " + Environment.NewLine +
                                         "                     	            I.InvNumber, " + Environment.NewLine +
                                         "                     	            I.ExtOrderNum, " + Environment.NewLine +
                                         "                     	            I.cTaxNumber,"  + Environment.NewLine +
                                         "                     	            I.cAccountName, " + Environment.NewLine +
                                         "                     	            IsNull(I.PAddress1, '') AS PAddress1, " + Environment.NewLine +
                                         "                     	            IsNull(I.PAddress2, '') AS PAddress2, " + Environment.NewLine +
                                         "                     	            IsNull(I.PAddress3, '') AS PAddress3," + Environment.NewLine +
                                         "                     	            IsNull(I.PAddress4, '') AS PAddress4, " + Environment.NewLine +
                                         "                     	            IsNull(I.PAddress5, '') AS PAddress5, " + Environment.NewLine +
                                         "                     	            IsNull(I.PAddress6, '') AS PAddress6, 	 " + Environment.NewLine +
                                         "                     	            IsNull(I.Address1, '') AS Address1, " + Environment.NewLine +
                                         "                     	            IsNull(I.Address2, '') AS Address2, " + Environment.NewLine +
                                         "                     	            IsNull(I.Address3, '') AS Address3," + Environment.NewLine +
                                         "                     	            IsNull(I.Address4, '') AS Address4, " + Environment.NewLine +
                                         "                     	            IsNull(I.Address5, '') AS Address5, " + Environment.NewLine +
                                         "                     	            IsNull(I.Address6, '') AS Address6" + Environment.NewLine +                                        
                                         "                             FROM InvNum I " + Environment.NewLine +
                                         "                             WHERE I.AutoIndex = {0} ", this.cmbDocumentNumber.EditValue);
                else
                    sql = string.Format("SELECT I.AutoIndex, " + Environment.NewLine +
                                        "                                    I.InvNumber, " + Environment.NewLine + 
                                        "                                    I.cExtOrderNumber AS ExtOrderNum, " + Environment.NewLine + 
                                        "                                    I.cTaxNumber," + Environment.NewLine + 
                                        "                                    I.cAccountName, " + Environment.NewLine + 
                                        "                                    IsNull(I.PAddress1, '') AS PAddress1, " + Environment.NewLine + 
                                        "                                    IsNull(I.PAddress2, '') AS PAddress2, " + Environment.NewLine + 
                                        "                                    IsNull(I.PAddress3, '') AS PAddress3," + Environment.NewLine + 
                                        "                                    IsNull(I.PAddress4, '') AS PAddress4, " + Environment.NewLine + 
                                        "                                    IsNull(I.PAddress5, '') AS PAddress5, " + Environment.NewLine + 
                                        "                                    IsNull(I.PAddress6, '') AS PAddress6, 	 " + Environment.NewLine + 
                                        "                                    IsNull(I.Address1, '') AS Address1, " + Environment.NewLine + 
                                        "                                    IsNull(I.Address2, '') AS Address2, " + Environment.NewLine + 
                                        "                                    IsNull(I.Address3, '') AS Address3," + Environment.NewLine + 
                                        "                                    IsNull(I.Address4, '') AS Address4, " + Environment.NewLine + 
                                        "                                    IsNull(I.Address5, '') AS Address5, " + Environment.NewLine + 
                                        "                                    IsNull(I.Address6, '') AS Address6" + Environment.NewLine +                                        
                                        "                             FROM JobNum I " + Environment.NewLine +
                                        "                             WHERE I.AutoIndex = {0} ", this.cmbDocumentNumber.EditValue);

                // Expects exactly one header row for the selected AutoIndex. Missing columns or a
                // missing row surface as an exception that the catch block reports.
                DataRow row = DatabaseContext.ExecuteCommandSingleRow(sql);

                this.txtExtOrderNumber.Text = row["ExtOrderNum"].ToString();
                this.txtVatNumber.Text = row["cTaxNumber"].ToString();
                this.txtAccountName.Text = row["cAccountName"].ToString();
                // Joins Address1 to Address6 into six lines separated by newlines. Blank parts
                // still produce a line, so "12 Main Rd", "", "Town", "", "", "" shows as "12 Main
                // Rd", an empty line, "Town" and three more empty lines. Save relies on this line
                // order.
                this.txtDeliveryAddress.Text = string.Format("{0}{1}{2}{1}{3}{1}{4}{1}{5}{1}{6}", row["Address1"], Environment.NewLine, row["Address2"], row["Address3"], row["Address4"], row["Address5"], row["Address6"]);
                // The physical address is built the same way from PAddress1 to PAddress6.
                this.txtPhysicalAddress.Text = string.Format("{0}{1}{2}{1}{3}{1}{4}{1}{5}{1}{6}", row["PAddress1"], Environment.NewLine, row["PAddress2"], row["PAddress3"], row["PAddress4"], row["PAddress5"], row["PAddress6"]);

                // Builds the line query. For InvNum lines, iModule 0 takes the stock code and any
                // other value takes the ledger account. A deleted target shows a fixed placeholder
                // text instead of null.
                if (type <= 9)
                    sql = string.Format("SELECT L.idInvoiceLines," + Environment.NewLine +
                                        "                     	            L.iLineID," + Environment.NewLine +	
                                        "                     	            CASE WHEN L.iModule = 0 THEN IsNull(S.Code, 'ITEM DELETED') ELSE IsNull(A.Account, 'GL ACC DELETED') END AS [Item Code]," + Environment.NewLine +
                                        "                     	            L.cDescription," + Environment.NewLine +
                                        "                     	            L.cLineNotes" + Environment.NewLine +
                                        "                             FROM InvNum I INNER JOIN _btblInvoiceLines L" + Environment.NewLine +
                                        "                             	\t\t\t \t\t   ON I.AutoIndex = L.iInvoiceID" + Environment.NewLine +
                                        "                             	\t\t\t    LEFT JOIN StkItem S" + Environment.NewLine +
                                        "                             	\t\t\t \t       ON S.StockLink = L.iStockCodeID" + Environment.NewLine +
                                        "                             	\t\t\t          AND L.iModule = 0" + Environment.NewLine +
                                        "                             	\t\t\t    LEFT JOIN Accounts A" + Environment.NewLine +
                                        "                             	\t\t\t \t\t   ON A.AccountLink = L.iLedgerAccountID " + Environment.NewLine +
                                        "                             	\t\t\t \t\t  AND L.iModule = 1" + Environment.NewLine +
                                        "                             WHERE I.AutoIndex = {0} ", this.cmbDocumentNumber.EditValue);
                else
                    sql = string.Format("SELECT L.idJCInvoiceLines AS idInvoiceLines," + Environment.NewLine +
                                        "                                    ROW_NUMBER () OVER(PARTITION BY I.AutoIndex ORDER BY L.idJCInvoiceLines) AS iLineID," + Environment.NewLine +	
                                        "                                    CASE WHEN L.iSource = 0 THEN S.Code " + Environment.NewLine +
                                        "                             		     WHEN L.iSource = 1 THEN V.Account" + Environment.NewLine +
                                        "                             	         WHEN L.iSource = 2 THEN A.Account END AS [Item Code]," + Environment.NewLine +
                                        "                                    L.cDescription," + Environment.NewLine +
                                        "                                    L.cLineNotes" + Environment.NewLine +
                                        "                             FROM JobNum I INNER JOIN _btblJCInvoiceLines L" + Environment.NewLine +
                                        "                                                   ON I.AutoIndex = L.iJobNumID" + Environment.NewLine +
                                        "                                            LEFT JOIN StkItem S" + Environment.NewLine +
                                        "                                                   ON S.StockLink = L.iStockID" + Environment.NewLine +
                                        "                                                  AND L.iSource = 0" + Environment.NewLine +
                                        "                             			    LEFT JOIN Vendor V" + Environment.NewLine +
                                        "                             				       ON V.DCLink = L.iSupplierID" + Environment.NewLine +
                                        "                             				      AND L.iSource = 1" + Environment.NewLine +
                                        "                                            LEFT JOIN Accounts A" + Environment.NewLine +
                                        "                                         	       ON A.AccountLink = L.iLedgerID" + Environment.NewLine +
                                        "                                         	      AND L.iSource = 2 " + Environment.NewLine +
                                        "                             WHERE I.AutoIndex = {0} ", this.cmbDocumentNumber.EditValue);

                // The column names returned here must equal the grid columns' DataPropertyName
                // values: idInvoiceLines, iLineID, Item Code, cDescription and cLineNotes.
                DataTable dt = DatabaseContext.ExecuteCommandDataTable(sql);

                // Binding replaces any earlier rows. Only the Line Notes column is editable, and
                // the hidden Id column carries the line key that Save uses.
                this.grdLineNotes.DataSource = dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the edited header fields, the order number on the posting tables, and every line
        /// note. All of this happens in one transaction, which is committed at the end or rolled
        /// back on error.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Appends six line breaks so that Split('\n') below always yields at least six
                // elements. For example, "A\r\nB" plus padding splits into "A\r", "B\r", "\r" and
                // so on, and Trim reduces these to "A", "B" and four empty strings. Lines past the
                // sixth are not saved.
                this.txtDeliveryAddress.Text = this.txtDeliveryAddress.Text + System.Environment.NewLine + System.Environment.NewLine + 
                                               System.Environment.NewLine + System.Environment.NewLine + System.Environment.NewLine + System.Environment.NewLine;

                // The same padding is applied to the physical address, for the same reason.
                this.txtPhysicalAddress.Text = this.txtPhysicalAddress.Text + System.Environment.NewLine + System.Environment.NewLine +
                                               System.Environment.NewLine + System.Environment.NewLine + System.Environment.NewLine + System.Environment.NewLine;

                // Parsing happens before BeginTran, so an empty type selection fails before any
                // transaction is started.
                int type = int.Parse(this.cmbDocumentType.EditValue.ToString());

                // Every statement from here to CommitTran runs in one transaction, so the header,
                // posting and line updates are saved together or not at all.
                DatabaseContext.BeginTran();

                // Reads the document number from InvNum or JobNum using the selected AutoIndex. It
                // is used for the GL match, the job card posting match and the success message.
                string invoiceNumber = DatabaseContext.ExecuteCommandScalar(string.Format("SELECT InvNumber {0}" +
                                                                                          "                                                                               FROM {1}{0}" +
                                                                                          "                                                                               WHERE AutoIndex = {2}",
                                                                                          Environment.NewLine, type <= 9 ? "InvNum" : "JobNum", this.cmbDocumentNumber.EditValue)).ToString();
                // Doubles single quotes so the number can sit inside a quoted SQL literal. For
                // example, JC'01 becomes JC''01. The raw invoiceNumber is kept for the
                // parameterised GL update.
                string invoiceReference = invoiceNumber.Replace("'", "''");
                if (type <= 9)
                    sql = string.Format("UPDATE InvNum " + Environment.NewLine +
                                        "                             SET ExtOrderNum = '{0}'" + Environment.NewLine +
                                        "                                ,cTaxNumber = '{1}'" + Environment.NewLine +
                                        "                                ,cAccountName = '{2}'" + Environment.NewLine +
                                        "                                ,Address1 = '{3}'" + Environment.NewLine +
                                        "                                ,Address2 = '{4}'" + Environment.NewLine +
                                        "                                ,Address3 = '{5}'" + Environment.NewLine +
                                        "                                ,Address4 = '{6}'" + Environment.NewLine +
                                        "                                ,Address5 = '{7}'" + Environment.NewLine +
                                        "                                ,Address6 = '{8}'" + Environment.NewLine +
                                        "                                ,PAddress1 = '{9}'" + Environment.NewLine +
                                        "                                ,PAddress2 = '{10}'" + Environment.NewLine +
                                        "                                ,PAddress3 = '{11}'" + Environment.NewLine +
                                        "                                ,PAddress4 = '{12}'" + Environment.NewLine +
                                        "                                ,PAddress5 = '{13}'" + Environment.NewLine +
                                        "                                ,PAddress6 = '{14}'" + Environment.NewLine +
                                        "                             WHERE AutoIndex = {15} ", this.txtExtOrderNumber.Text.Trim().Replace("'", ""), this.txtVatNumber.Text.Trim().Replace("'", ""), this.txtAccountName.Text.Trim().Replace("'", ""),
                                              this.txtDeliveryAddress.Text.Split('\n')[0].Trim().Replace("'", ""), this.txtDeliveryAddress.Text.Split('\n')[1].Trim().Replace("'", ""), this.txtDeliveryAddress.Text.Split('\n')[2].Trim().Replace("'", ""),
                                              this.txtDeliveryAddress.Text.Split('\n')[3].Trim().Replace("'", ""), this.txtDeliveryAddress.Text.Split('\n')[4].Trim().Replace("'", ""), this.txtDeliveryAddress.Text.Split('\n')[5].Trim().Replace("'", ""), 
                                              this.txtPhysicalAddress.Text.Split('\n')[0].Trim().Replace("'", ""), this.txtPhysicalAddress.Text.Split('\n')[1].Trim().Replace("'", ""), this.txtPhysicalAddress.Text.Split('\n')[2].Trim().Replace("'", ""),
                                              this.txtPhysicalAddress.Text.Split('\n')[3].Trim().Replace("'", ""), this.txtPhysicalAddress.Text.Split('\n')[4].Trim().Replace("'", ""), this.txtPhysicalAddress.Text.Split('\n')[5].Trim().Replace("'", ""),
                                              this.cmbDocumentNumber.EditValue);
                else
                    sql = string.Format("UPDATE JobNum " + Environment.NewLine +
                                        "                             SET cExtOrderNumber = '{0}'" + Environment.NewLine +
                                        "                                ,cTaxNumber = '{1}'" + Environment.NewLine +
                                        "                                ,cAccountName = '{2}'" + Environment.NewLine +
                                        "                                ,Address1 = '{3}'" + Environment.NewLine +
                                        "                                ,Address2 = '{4}'" + Environment.NewLine +
                                        "                                ,Address3 = '{5}'" + Environment.NewLine +
                                        "                                ,Address4 = '{6}'" + Environment.NewLine +
                                        "                                ,Address5 = '{7}'" + Environment.NewLine +
                                        "                                ,Address6 = '{8}'" + Environment.NewLine +
                                        "                                ,PAddress1 = '{9}'" + Environment.NewLine +
                                        "                                ,PAddress2 = '{10}'" + Environment.NewLine +
                                        "                                ,PAddress3 = '{11}'" + Environment.NewLine +
                                        "                                ,PAddress4 = '{12}'" + Environment.NewLine +
                                        "                                ,PAddress5 = '{13}'" + Environment.NewLine +
                                        "                                ,PAddress6 = '{14}'" + Environment.NewLine +
                                        "                             WHERE AutoIndex = {15} ", this.txtExtOrderNumber.Text.Trim().Replace("'", ""), this.txtVatNumber.Text.Trim().Replace("'", ""), this.txtAccountName.Text.Trim().Replace("'", ""),
                                              this.txtDeliveryAddress.Text.Split('\n')[0].Trim().Replace("'", ""), this.txtDeliveryAddress.Text.Split('\n')[1].Trim().Replace("'", ""), this.txtDeliveryAddress.Text.Split('\n')[2].Trim().Replace("'", ""),
                                              this.txtDeliveryAddress.Text.Split('\n')[3].Trim().Replace("'", ""), this.txtDeliveryAddress.Text.Split('\n')[4].Trim().Replace("'", ""), this.txtDeliveryAddress.Text.Split('\n')[5].Trim().Replace("'", ""),
                                              this.txtPhysicalAddress.Text.Split('\n')[0].Trim().Replace("'", ""), this.txtPhysicalAddress.Text.Split('\n')[1].Trim().Replace("'", ""), this.txtPhysicalAddress.Text.Split('\n')[2].Trim().Replace("'", ""),
                                              this.txtPhysicalAddress.Text.Split('\n')[3].Trim().Replace("'", ""), this.txtPhysicalAddress.Text.Split('\n')[4].Trim().Replace("'", ""), this.txtPhysicalAddress.Text.Split('\n')[5].Trim().Replace("'", ""),
                                              this.cmbDocumentNumber.EditValue);

                // The header update runs first. The posting-table updates that follow copy the
                // same cleaned order number.
                DatabaseContext.ExecuteCommandNonQuery(sql);

                // InvNum documents match their AR postings by InvNumKey. Job card invoices match
                // by ID 'JCI' and the quote-doubled document number as Reference.
                if (type <= 9)
                    sql = string.Format("UPDATE PostAR" + Environment.NewLine +
                                        "                             SET ExtOrderNum = '{0}'" + Environment.NewLine +
                                        "                             WHERE InvNumKey = {1} ", this.txtExtOrderNumber.Text.Trim().Replace("'", ""), this.cmbDocumentNumber.EditValue);
                else
                    sql = "UPDATE PostAR" + Environment.NewLine +
                         "                             SET ExtOrderNum = '" + this.txtExtOrderNumber.Text.Trim().Replace("'", "") + "'" + Environment.NewLine +
                         "                             WHERE ID = 'JCI'" + Environment.NewLine +
                         "                               AND Reference = '" + invoiceReference + "' ";

                // Runs the AR update. Zero matching rows is not treated as an error.
                DatabaseContext.ExecuteCommandNonQuery(sql);

                // Applies the same matching rule to the AP postings.
                if (type <= 9)
                    sql = string.Format("UPDATE PostAP" + Environment.NewLine +
                                        "                             SET ExtOrderNum = '{0}'" + Environment.NewLine +
                                        "                             WHERE InvNumKey = {1} ", this.txtExtOrderNumber.Text.Trim().Replace("'", ""), this.cmbDocumentNumber.EditValue);
                else
                    sql = "UPDATE PostAP" + Environment.NewLine +
                          "                             SET ExtOrderNum = '" + this.txtExtOrderNumber.Text.Trim().Replace("'", "") + "'" + Environment.NewLine +
                          "                             WHERE ID = 'JCI'" + Environment.NewLine +
                          "                               AND Reference = '" + invoiceReference + "' ";

                // Runs the AP update, again with no check on the number of rows changed.
                DatabaseContext.ExecuteCommandNonQuery(sql);

                // Applies the same matching rule to the stock postings.
                if (type <= 9)
                    sql = string.Format("UPDATE PostST" + Environment.NewLine +
                                        "                             SET ExtOrderNum = '{0}'" + Environment.NewLine +
                                        "                             WHERE InvNumKey = {1} ", this.txtExtOrderNumber.Text.Trim().Replace("'", ""), this.cmbDocumentNumber.EditValue);
                else
                    sql = "UPDATE PostST" + Environment.NewLine +
                          "                             SET ExtOrderNum = '" + this.txtExtOrderNumber.Text.Trim().Replace("'", "") + "'" + Environment.NewLine +
                          "                             WHERE ID = 'JCI'" + Environment.NewLine +
                          "                               AND Reference = '" + invoiceReference + "' ";

                // Runs the stock update with no check on the number of rows changed.
                DatabaseContext.ExecuteCommandNonQuery(sql);

                // The document's own GL entries: its reference, and the audit number of its customer or supplier posting.
                if (type <= 9)
                    sql = "UPDATE PostGL" + Environment.NewLine +
                         "                             SET ExtOrderNum = @ExtOrderNum" + Environment.NewLine +
                         "                             WHERE Reference = @Reference" + Environment.NewLine +
                         "                               AND cAuditNumber IN (SELECT cAuditNumber FROM PostAR WHERE InvNumKey = @InvNumKey UNION SELECT cAuditNumber FROM PostAP WHERE InvNumKey = @InvNumKey) ";
                else
                    sql = "UPDATE PostGL" + Environment.NewLine +
                          "                             SET ExtOrderNum = '" + this.txtExtOrderNumber.Text.Trim().Replace("'", "") + "'" + Environment.NewLine +
                          "                             WHERE ID = 'JCI'" + Environment.NewLine +
                          "                               AND Reference = '" + invoiceReference + "' ";

                // The same three parameters are passed for both branches. The InvNum branch binds
                // them, matching the raw document number against Reference and the selected
                // AutoIndex as InvNumKey in both sub-selects.
                DatabaseContext.ExecuteCommandNonQuery(sql, new SqlParameter("@ExtOrderNum", this.txtExtOrderNumber.Text.Trim().Replace("'", "")),
                    new SqlParameter("@Reference", invoiceNumber), new SqlParameter("@InvNumKey", this.cmbDocumentNumber.EditValue));

                // Visits every grid row, changed or not. Adding rows is disabled in the grid, so
                // there is no blank new-row placeholder to skip.
                foreach (DataGridViewRow row in grdLineNotes.Rows)
                {
                    // Line notes keep their apostrophes by doubling them, unlike the header
                    // fields, which drop them. Convert.ToString turns an empty cell into empty
                    // text, so clearing a note writes an empty string.
                    if (type <= 9)
                        sql = string.Format("UPDATE _btblInvoiceLines" + Environment.NewLine +
                                            "                                 SET cLineNotes = '{0}' " + Environment.NewLine +
                                            "                                 WHERE idInvoiceLines = {1} ", Convert.ToString(row.Cells["Column5"].Value).Replace("'", "''"), row.Cells["Column1"].Value);
                    else
                        sql = string.Format("UPDATE _btblJCInvoiceLines" + Environment.NewLine +
                                            "                                 SET cLineNotes = '{0}' " + Environment.NewLine +
                                            "                                 WHERE idJCInvoiceLines = {1} ", Convert.ToString(row.Cells["Column5"].Value).Replace("'", "''"), row.Cells["Column1"].Value);

                    // Each line is updated by its key from the hidden Id column. For job card
                    // lines that key is idJCInvoiceLines through the alias.
                    DatabaseContext.ExecuteCommandNonQuery(sql);
                }

                // Committed only after every header, posting and line statement has run without
                // throwing.
                DatabaseContext.CommitTran();

                MessageBox.Show("Document [" + invoiceNumber + "] successfully updated.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Rollback is attempted only when a transaction is reported as pending, because
                // failures before BeginTran, such as the type parse, have none to undo.
                if (DatabaseContext.IsTransactionPending)
                    DatabaseContext.RollbackTran();

                MessageBox.Show("Failed to save changes" + Environment.NewLine + "Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
