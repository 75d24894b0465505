/*
 * Tests two single-item tools and two line editors through their forms. The lot tracking tests
 * pick an item and check the Off button and the bLotItem flag. The bulk sales order tests put
 * quantities to process in the grid. They check that Save stores them, and that Save keeps the
 * stored value when one is above the line's ordered quantity. The UDF line tests add two
 * user-defined columns to _btblInvoiceLines once, open the line editor on a new invoice and save a
 * value through its grid. They reach private controls of the base class by reflection.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Utility_Module;
using Utility_Module.GUI;
using Xunit;

namespace UtilityModule.Tests
{
    [Collection("App")]
    public class ItemAndLineTests
    {
        /// <summary>
        /// Shared fixture of the "App" collection, used to open forms and run SQL.
        /// </summary>
        readonly App app;

        public ItemAndLineTests(App app)
        {
            this.app = app;
        }


        [Fact]
        public void TurnLotTrackingOnSetsTheItemsLotFlag()
        {
            int item = app.Id("INSERT INTO StkItem (Code, Description_1) VALUES ('LOT1', 'Seed bag')");
            var frm = app.Open<frmTurnLotTrackingOnOrOff>("bbiInventoryLotItems_ItemClick");
            // Setting EditValue to the StockLink picks the item and enables the buttons that fit
            // its current flag.
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbItemCode").EditValue = item);
            // The item starts with lot tracking off, so Off is disabled.
            Assert.False(Ui.Run(() => Ui.Field<Button>(frm, "cmdLotTrackingOff").Enabled));
            Assert.Equal(new[] { "Lot tracking has been turned on for item code: LOT1" }, Ui.Messages(() => Ui.Field<Button>(frm, "cmdLotTrackingOn").PerformClick()));
            // The flag is stored as 1 in StkItem, and the Off button is enabled from then on.
            Assert.Equal("1", app.Scalar("SELECT bLotItem FROM StkItem WHERE StockLink = " + item).ToString());
            Assert.True(Ui.Run(() => Ui.Field<Button>(frm, "cmdLotTrackingOff").Enabled));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void TurnLotTrackingIsRefusedWithNoItemPicked()
        {
            var frm = app.Open<frmTurnLotTrackingOnOrOff>("bbiInventoryLotItems_ItemClick");
            // Both buttons stay disabled until an item is picked; the handler refuses as well.
            Assert.False(Ui.Run(() => Ui.Field<Button>(frm, "cmdLotTrackingOn").Enabled));
            // A disabled button ignores PerformClick, so the Click handler is called directly to
            // reach its own check.
            Assert.Equal(new[] { "Please select an item code" }, Ui.Messages(() => Ui.Call(frm, "cmdLotTrackingOn_Click", null, System.EventArgs.Empty)));
            Ui.Run(() => frm.Close());
        }

        /// <summary>Types a quantity to process into the grid row of that line.</summary>
        static void SetQtyToProcess(DataGridView grid, int line, double qty)
        {
            Ui.Run(() =>
            {
                // Grid rows are matched by idInvoiceLines in colLineId, not by row order; no row
                // is changed if no row has that id.
                foreach (DataGridViewRow row in grid.Rows)
                    if (System.Convert.ToInt32(row.Cells["colLineId"].Value) == line)
                        row.Cells["colQtyToProcess"].Value = qty;
            });
        }

        [Fact]
        public void BulkSOQtyUpdateSavesTheQuantitiesToProcess()
        {
            int item = app.Id("INSERT INTO StkItem (Code, Description_1) VALUES ('BSO1', 'Bolt')");
            // A sales order header with two lines of 10 and 4 ordered, both with nothing to
            // process yet.
            int order = app.Id("INSERT INTO InvNum (DocType, DocState, InvNumber) VALUES (4, 1, 'BSO0001')");
            int line1 = app.Id("INSERT INTO _btblInvoiceLines (iInvoiceID, iLineID, iStockCodeID, cDescription, fQuantity, fQtyToProcess) VALUES (" + order + ", 1, " + item + ", 'Bolt', 10, 0)");
            int line2 = app.Id("INSERT INTO _btblInvoiceLines (iInvoiceID, iLineID, iStockCodeID, cDescription, fQuantity, fQtyToProcess) VALUES (" + order + ", 2, " + item + ", 'Bolt', 4, 0)");
            var frm = app.Open<frmBulkSOQtyUpdate>("bbiBulkQtyUpdateOnSO_ItemClick");
            var grid = Ui.Run(() => Ui.Field<DataGridView>(frm, "grdLines"));
            // Picking the order fills grdLines with its lines.
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbSalesOrder").EditValue = order);
            // 6.5 sits inside 0..10; 4.0 equals the ordered 4, the top of the allowed range.
            SetQtyToProcess(grid, line1, 6.5);
            SetQtyToProcess(grid, line2, 4.0);
            Assert.Equal(new[] { "Sales order [BSO0001] successfully updated." }, Ui.Messages(() => Ui.Field<Button>(frm, "cmdSave").PerformClick()));
            Assert.Equal(6.5, System.Convert.ToDouble(app.Scalar("SELECT fQtyToProcess FROM _btblInvoiceLines WHERE idInvoiceLines = " + line1)));
            Assert.Equal(4.0, System.Convert.ToDouble(app.Scalar("SELECT fQtyToProcess FROM _btblInvoiceLines WHERE idInvoiceLines = " + line2)));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void BulkSOQtyUpdateRefusesMoreThanTheOrderedQuantity()
        {
            int item = app.Id("INSERT INTO StkItem (Code, Description_1) VALUES ('BSO2', 'Nut')");
            int order = app.Id("INSERT INTO InvNum (DocType, DocState, InvNumber) VALUES (4, 1, 'BSO0002')");
            // One line with 3 ordered and 1 already to process; 5 is above 3, so Save is refused.
            int line = app.Id("INSERT INTO _btblInvoiceLines (iInvoiceID, iLineID, iStockCodeID, cDescription, fQuantity, fQtyToProcess) VALUES (" + order + ", 1, " + item + ", 'Nut', 3, 1)");
            var frm = app.Open<frmBulkSOQtyUpdate>("bbiBulkQtyUpdateOnSO_ItemClick");
            var grid = Ui.Run(() => Ui.Field<DataGridView>(frm, "grdLines"));
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbSalesOrder").EditValue = order);
            SetQtyToProcess(grid, line, 5.0);
            Assert.Equal(new[] { "The quantity to process of item BSO2 must be between 0 and its ordered quantity" }, Ui.Messages(() => Ui.Field<Button>(frm, "cmdSave").PerformClick()));
            // The refused save leaves the stored 1 in place.
            Assert.Equal("1", app.Scalar("SELECT fQtyToProcess FROM _btblInvoiceLines WHERE idInvoiceLines = " + line).ToString());
            Ui.Run(() => frm.Close());
        }

        /// <summary>A control of frmUDFUpdate (private there) on its derived line form.</summary>
        static T UdfField<T>(frmUDFLineUpdate frm, string name)
        {
            // The field is looked up on frmUDFUpdate, because reflection on the derived type does
            // not return private fields that its base class declares.
            return (T)typeof(frmUDFUpdate).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
        }

        /// <summary>
        /// Adds two UDF columns if they are missing, makes an invoice with one line, and opens the
        /// line UDF editor set to module 8 and that invoice; line returns the new idInvoiceLines.
        /// </summary>
        frmUDFLineUpdate OpenInvoiceLineUdfs(string invoiceNumber, out int line)
        {
            // The database is shared by the collection, so the columns are added only when no
            // dictionary row for them exists; running ALTER TABLE a second time would fail.
            if (app.Scalar("SELECT COUNT(*) FROM _rtblUserDict WHERE cFieldName = 'ucIDInvLnColour'").ToString() == "0")
            {
                app.Sql("ALTER TABLE _btblInvoiceLines ADD ucIDInvLnColour varchar(50) NULL, udIDInvLnDue datetime NULL");
                // The dictionary rows give each column a description and a field type, 0 for the
                // text column and 3 for the date.
                app.Sql("INSERT INTO _rtblUserDict (cTableName, cFieldName, cFieldDescription, iFieldType) VALUES ('_btblInvoiceLines', 'ucIDInvLnColour', 'Colour', 0), ('_btblInvoiceLines', 'udIDInvLnDue', 'Due', 3)");
            }
            int invoice = app.Id("INSERT INTO InvNum (DocType, DocState, InvNumber) VALUES (0, 4, '" + invoiceNumber + "')");
            line = app.Id("INSERT INTO _btblInvoiceLines (iInvoiceID, iLineID, cDescription) VALUES (" + invoice + ", 1, 'Paint')");
            var frm = app.Open<frmUDFLineUpdate>("BbiUDFDocLines_ItemClick");
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbModuleUDFs").EditValue = 8);
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbUDFsInvNo").EditValue = invoice);
            return frm;
        }

        [Fact]
        public void UDFLineUpdateSavesTheLinesUDF()
        {
            int line;
            var frm = OpenInvoiceLineUdfs("ULN0001", out line);
            // Picking the line raises no message and loads one grid row per UDF.
            Assert.Empty(Ui.Messages(() => Ui.Field<LookUpEdit>(frm, "cmbLineNo").EditValue = line));
            var grid = Ui.Field<DataGridView>(frm, "dgvUDFHeader");
            // Column 1 of the grid holds the field description and column 2 the value.
            Assert.Equal("Colour", Ui.Run(() => grid[1, 0].Value));
            Ui.Run(() => grid[2, 0].Value = "Red");
            // The blank date is saved as '', which SQL Server stores as 1900-01-01.
            Assert.Equal(new[] { "Changes Saved" }, Ui.Messages(() => UdfField<Button>(frm, "cmdSaveAllChangesUDFields").PerformClick()));
            Assert.Equal("Red|1900-01-01", app.Scalar("SELECT ucIDInvLnColour + '|' + CONVERT(varchar(10), udIDInvLnDue, 120) FROM _btblInvoiceLines WHERE idInvoiceLines = " + line));
            // Refresh reloads the grid from the database, so the rows below show what was stored.
            Ui.Run(() => UdfField<Button>(frm, "cmdRefresh").PerformClick());
            // The stored default date is shown in yyyy/MM/dd form.
            Assert.Equal(new[] { "Colour=Red", "Due=1900/01/01" }, Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "=" + r.Cells[2].Value).ToArray()));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void UDFLineUpdateRefusesToSaveWithoutALine()
        {
            int line;
            var frm = OpenInvoiceLineUdfs("ULN0002", out line);
            // The invoice is chosen but no line is, so Save is refused.
            Assert.Equal(new[] { "Please select a line" }, Ui.Messages(() => UdfField<Button>(frm, "cmdSaveAllChangesUDFields").PerformClick()));
            Ui.Run(() => frm.Close());
        }
    }
}
