/*
 * Builds a list of old stock item codes and merges each of them into one destination code. The
 * Load handler binds both lookups to a single table of items with WhseItem = 0. The change
 * handlers show the chosen item's description, and Add lists an old code only if it is neither
 * warehouse tracked nor holding free quantity. Merge opens one DatabaseContext transaction and
 * runs one SQL batch per listed code, then commits and reloads the lookups. The string field sql
 * is reused by the merge batches and by the reload query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using Pastel.Evolution;

namespace Utility_Module.GUI
{
    public partial class frmMergeItemCodes : System.Windows.Forms.Form
    {
        #region Constructor

        /// <summary>
        /// Only builds the controls; item data is bound later in frmMergeItemCodes_Load.
        /// </summary>
        public frmMergeItemCodes()
        {
            InitializeComponent();
        }
        #endregion

        #region Events

        #region Form Handling Events



        private void frmMergeItemCodes_Load(object sender, EventArgs e)
        {
            // Ensure all dates are formatted correctly
            CultureInfo newCulture = new CultureInfo("en-ZA");
            // Set on the current thread, so formatting after this point ignores machine settings:
            // a short date shows as yyyy/MM/dd, and 1234.5 formats with "." as its decimal
            // separator.
            newCulture.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            newCulture.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            newCulture.NumberFormat.NumberDecimalSeparator = ".";
            newCulture.NumberFormat.CurrencyDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = newCulture;
            Thread.CurrentThread.CurrentUICulture = newCulture;

            #region Combobox Data Bindings end sources 

            // Both data sources are reset before the new table is assigned.
            cmbDestMergeItemCode.Properties.DataSource = null;
            cmbOldMergeItemCode.Properties.DataSource = null;

            // One DataTable feeds both lookups, each showing Code with StockLink as its value. The
            // same filter and sort order are used again when the lists reload after a merge.
            DataTable dataTable = InventoryItem.List("WhseItem = 0", "Code");
            cmbOldMergeItemCode.Properties.DataSource = dataTable;
            cmbDestMergeItemCode.Properties.DataSource = dataTable;
            lblOldCodeDescription.Text = "";
            lblDestDescription.Text = "";
            #endregion
        }

        #endregion

        #region Merge Item codes

        /// <summary>
        /// The description is looked up from the displayed code text. Any exception, such as
        /// cleared text or text that matches no item, leaves the description blank instead of
        /// showing an error.
        /// </summary>
        private void cmbOldMergeItemCode_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                lblOldCodeDescription.Text = InventoryItem.GetByCode(cmbOldMergeItemCode.Text).Description;
            }
            catch
            {
                lblOldCodeDescription.Text = "";
            }
        }

        /// <summary>
        /// Unlike the old-code handler, a failed lookup here puts the exception message into the
        /// description box.
        /// </summary>
        private void cmbDestMergeItemCode_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbDestMergeItemCode == null)
            {
                lblDestDescription.Text = "";
                return;
            }

            try
            {
                InventoryItem item = new InventoryItem(cmbDestMergeItemCode.Text);
                lblDestDescription.Text = item.Description;
            }
            catch (Exception ex)
            {
                lblDestDescription.Text = ex.Message;
            }
        }

        /// <summary>
        /// The list stores plain code strings, not StockLinks; a code already listed is added again
        /// if Add is clicked twice.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                InventoryItem inventoryItem = new InventoryItem(cmbOldMergeItemCode.Text);

                if (inventoryItem.IsWarehouseTracked)
                {
                    MessageBox.Show("Items which are warehouse items are not allowed to be merged");
                    return;
                }

                // Any nonzero free quantity stops the add, negative values included; for example,
                // -2 is rejected just like 5.
                if (inventoryItem.QtyFree != 0)
                {
                    MessageBox.Show("Item codes with quantity greater than 0 are not allowed to be merged");
                    return; 
                }                

                lstMergeCodes.Items.Add(cmbOldMergeItemCode.Text);
            }
            catch
            {
                // Reached when the item cannot be built from the current text, which includes a
                // blank selection.
                MessageBox.Show("Please select an item code from the list");
                return;
            }
        }

        private void cmdRemoveCode_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the currently selected entry is removed, one per click.
                lstMergeCodes.Items.Remove(lstMergeCodes.SelectedItem);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to remove the item from the list of item codes to merge" + Environment.NewLine + "Error: " + ex.Message);
                return;
            }
        }

        private void cmdMerge_Click(object sender, EventArgs e)
        {
            if (cmbDestMergeItemCode.Text == "")
            {
                MessageBox.Show("You must select a destination item code for the merge", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Both checks run before the transaction opens, so an incomplete form never starts
            // one.
            if (lstMergeCodes.Items.Count <= 0)
            {
                MessageBox.Show("You need to add item codes to the list before you can merge them", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #region Get StockLink values by Code values

            // Every per-code batch runs inside this single transaction, so the whole merge commits
            // together or the catch block rolls all of it back.
            DatabaseContext.BeginTran();

            try
            {                
                // The destination is resolved once and reused for every listed code.
                InventoryItem iiDestItem = new InventoryItem(cmbDestMergeItemCode.Text);
                   
                foreach (string item in lstMergeCodes.Items)
                {
                    // Each listed code is resolved again at merge time, so the ID used is the
                    // item's current LongID.
                    InventoryItem iiSrcItem = new InventoryItem(item);
                    // The destination itself, listed too, has nothing to move and must not be deleted.
                    if (iiSrcItem.LongID == iiDestItem.LongID)
                        continue;

                    // For each table column that refers to a stock item, rows holding the old ID
                    // are switched to the destination ID. The batch then reads both codes and
                    // descriptions from StkItem, writes one ztrewMergeLog row, and deletes the old
                    // StkItem row last, because the log values are read from that row. Example:
                    // old 17 into 42 means every iStockID of 17 becomes 42, the log records 17 and
                    // 42, and StkItem row 17 is removed.
                    sql = string.Format(@"DECLARE @OldCodeID         varchar(50) = '{0}',
                                     @DestinationCodeID varchar(50) = '{1}',
		                             @ErrorNo           int,
		                             @OldCode			varchar(50),
		                             @NewCode			varchar(50),
		                             @OldDescription	varchar(500),
		                             @NewDescription	varchar(500)

                             SELECT TOP 1 @OldDescription = Description_1 FROM StkItem WHERE StockLink = @OldCodeID

                             -- Update the tables                            

                             UPDATE _btblInvCountLines SET iStockID = @DestinationCodeID WHERE iStockID = @OldCodeID
                             UPDATE _btblInvoiceLines SET iStockCodeID = @DestinationCodeID WHERE iStockCodeID = @OldCodeID
                             UPDATE _btblJCInvoiceLines SET iStockID = @DestinationCodeID WHERE iStockID = @OldCodeID
                             UPDATE _btblJCTxLines SET iStockID = @DestinationCodeID WHERE iStockID = @OldCodeID
                             UPDATE _etblInvImages SET iStockLink = @DestinationCodeID WHERE iStockLink = @OldCodeID
                             UPDATE _etblLotTracking SET iStockID = @DestinationCodeID WHERE iStockID = @OldCodeID
                             UPDATE _etblLotTracking SET iStockID = @DestinationCodeID WHERE iStockID = @OldCodeID
                             --UPDATE _etblPriceListPrices SET iStockID = @DestinationCodeID WHERE iStockID = @OldCodeID
                             UPDATE _etblVDLnAP SET iStockID = @DestinationCodeID WHERE iStockID = @OldCodeID
                             UPDATE _etblVDLnAR SET iStockID = @DestinationCodeID WHERE iStockID = @OldCodeID
                             UPDATE _etblWhseIBTLines SET iStockID = @DestinationCodeID WHERE iStockID = @OldCodeID
                             UPDATE _etblWhseTransferBatchLines SET iStockID = @DestinationCodeID WHERE iStockID = @OldCodeID
                             UPDATE _rtblIncidents_Archive SET iStockID = @DestinationCodeID WHERE iStockID = @OldCodeID
                             UPDATE _rtblIncidents SET iStockID = @DestinationCodeID WHERE iStockID = @OldCodeID
                             UPDATE _rtblKnowledgeBase SET iStockID = @DestinationCodeID WHERE iStockID = @OldCodeID
                             UPDATE _rtblStockLinks SET iStockID = @DestinationCodeID WHERE iStockID = @OldCodeID
                             UPDATE BomComp SET ComponentStockLink = @DestinationCodeID WHERE ComponentStockLink = @OldCodeID
                             UPDATE BomMast SET BomStockLink = @DestinationCodeID WHERE BomStockLink = @OldCodeID
                             UPDATE JobStock SET StockItemLink = @DestinationCodeID WHERE StockItemLink = @OldCodeID
                             UPDATE PostST SET AccountLink = @DestinationCodeID WHERE AccountLink = @OldCodeID
                             UPDATE SerialMF SET SNStockLink = @DestinationCodeID WHERE SNStockLink = @OldCodeID
                             UPDATE WhseStk SET WHStockLink = @DestinationCodeID WHERE WHStockLink = @OldCodeID
	
                             SELECT TOP 1 @OldCode = Code FROM StkItem WHERE StockLink = @OldCodeID
                             SELECT TOP 1 @NewCode = Code FROM StkItem WHERE StockLink = @DestinationCodeID                             
                             SELECT TOP 1 @NewDescription = Description_1 FROM StkItem WHERE StockLink = @DestinationCodeID

                             INSERT INTO ztrewMergeLog (Date,     OldCodeID ,OldCode,OldCodeDescription,NewCodeID,NewCode,NewCodeDescription)
                             VALUES	                  (GetDate(),@OldCodeID,@OldCode,@OldDescription,@DestinationCodeID,@NewCode,@NewDescription)

                             DELETE FROM StkItem WHERE StockLink = @OldCodeID ",
                             iiSrcItem.LongID, iiDestItem.LongID);

                    DatabaseContext.ExecuteCommandNonQuery(sql);
                }

                // Commit happens only after every listed code has been processed; a failure on the
                // third code also undoes the first two.
                DatabaseContext.CommitTran();

                cmbOldMergeItemCode.Text = "";
                cmbOldMergeItemCode.Text = "";

                #region Update Code list

                // The reload reads straight from StkItem with the same filter as Load, so the
                // deleted codes drop out of both lookups.
                sql = @"SELECT StockLink, Code FROM StkItem WHERE WhseItem = 0 ORDER BY Code";

                DataTable dataTable = DatabaseContext.ExecuteCommandDataTable(sql);
                cmbOldMergeItemCode.Properties.DataSource = dataTable;
                cmbDestMergeItemCode.Properties.DataSource = dataTable;
                // Clearing the list means a second Merge click does not reprocess codes that were
                // already merged.
                lstMergeCodes.Items.Clear();
                lblOldCodeDescription.Text = "";
                lblDestDescription.Text = "";

                #endregion

                // The destination lookup text is not cleared above, so this still names the code
                // that was merged into.
                MessageBox.Show("All item codes have been successfully merged into code: " + cmbDestMergeItemCode.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // If the exception comes after CommitTran, for example during the reload, no
                // transaction is pending and the committed merge stays in place while the failure
                // message is still shown.
                if (DatabaseContext.IsTransactionPending)
                    DatabaseContext.RollbackTran();

                MessageBox.Show("Failure to merge item codes" + Environment.NewLine + "Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #endregion
        }

        #endregion

        #endregion

        #region Private Properties

        /// <summary>
        /// Holds only the most recent command text, overwritten by each merge batch and then by the
        /// reload query.
        /// </summary>
        private string sql;

        #endregion
    }
}
