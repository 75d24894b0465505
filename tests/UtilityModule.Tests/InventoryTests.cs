/*
 * Drives two inventory forms end to end against the shared test database. The merge test puts rows
 * in StkItem, _btblInvoiceLines and BomComp. It lists codes in frmMergeItemCodes and merges them
 * into one destination, then reads the tables back to check what was moved, deleted and logged.
 * The segmented-item test builds segment types, groups, values, a warehouse, a supplier link and a
 * price for one shirt item. It then creates a sibling item with another colour and checks which of
 * those rows were copied. Each test opens its form through app.Open and closes it at the end.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Utility_Module.GUI;
using Utility_Program;
using Xunit;

namespace UtilityModule.Tests
{
    [Collection("App")]
    public class InventoryTests
    {
        /// <summary>
        /// Shared fixture of the "App" collection: it runs the program, opens forms by their menu
        /// handler name and runs SQL against its database.
        /// </summary>
        readonly App app;

        public InventoryTests(App app)
        {
            this.app = app;
        }


        [Fact]
        public void MergeItemCodesMovesReferencesLogsAndDeletesTheOldItem()
        {
            // The old code, which will be merged away, and the destination it is merged into.
            int old = app.Id("INSERT INTO StkItem (Code, Description_1) VALUES ('MI-OLD', 'Old bolt')");
            int dest = app.Id("INSERT INTO StkItem (Code, Description_1) VALUES ('MI-NEW', 'New bolt')");
            // Same kind of item but with 5 on hand, used only to show that a code with stock is
            // refused.
            app.Id("INSERT INTO StkItem (Code, Description_1, fQtyOnHand) VALUES ('MI-STOCK', 'Bolt in stock', 5)");
            // Rows in other tables that point at the old code's StockLink, so the merge has
            // references to move.
            int line = app.Id("INSERT INTO _btblInvoiceLines (iInvoiceID, iStockCodeID) VALUES (1, " + old + ")");
            app.Id("INSERT INTO BomComp (ComponentStockLink) VALUES (" + old + ")");
            var frm = app.Open<frmMergeItemCodes>("bbiInventoryMergeItemCodes_ItemClick");
            // The list box holding the codes picked for merging; later steps read its items.
            var list = Ui.Run(() => Ui.Field<ListBox>(frm, "lstMergeCodes"));

            // Typing a code into the lookup picks that item before Add is clicked.
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbOldMergeItemCode").Text = "MI-STOCK");
            Assert.Equal(new[] { "Item codes with quantity greater than 0 are not allowed to be merged" },
                Ui.Messages(() => Ui.Field<Button>(frm, "cmdAdd").PerformClick()));
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbOldMergeItemCode").Text = "MI-OLD");
            // Picking a code fills in its description beside the lookup.
            Assert.Equal("Old bolt", Ui.Run(() => Ui.Field<TextBox>(frm, "lblOldCodeDescription").Text));
            // An accepted Add shows no message and puts the code at the top of the list.
            Assert.Empty(Ui.Messages(() => Ui.Field<Button>(frm, "cmdAdd").PerformClick()));
            Assert.Equal("MI-OLD", Ui.Run(() => (string)list.Items[0]));
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbOldMergeItemCode").Text = "MI-NEW");   // the destination listed too
            Assert.Empty(Ui.Messages(() => Ui.Field<Button>(frm, "cmdAdd").PerformClick()));

            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbDestMergeItemCode").Text = "MI-NEW");
            Assert.Equal(new[] { "All item codes have been successfully merged into code: MI-NEW" },
                Ui.Messages(() => Ui.Field<Button>(frm, "cmdMerge").PerformClick()));
            // After the merge the old item row is gone and the destination row is kept.
            Assert.Equal("0", app.Scalar("SELECT COUNT(*) FROM StkItem WHERE StockLink = " + old).ToString());
            Assert.Equal("1", app.Scalar("SELECT COUNT(*) FROM StkItem WHERE StockLink = " + dest).ToString());
            // The invoice line and the BOM component now carry the destination's StockLink in
            // place of the old one.
            Assert.Equal(dest.ToString(), app.Scalar("SELECT iStockCodeID FROM _btblInvoiceLines WHERE idInvoiceLines = " + line).ToString());
            Assert.Equal(dest.ToString(), app.Scalar("SELECT MAX(ComponentStockLink) FROM BomComp").ToString());
            // One merge log row holds ids, codes and descriptions of both items, joined here with
            // '|' so a single scalar can be compared.
            Assert.Equal(old + "|MI-OLD|Old bolt|" + dest + "|MI-NEW|New bolt",
                app.Scalar("SELECT OldCodeID + '|' + OldCode + '|' + OldCodeDescription + '|' + NewCodeID + '|' + NewCode + '|' + NewCodeDescription FROM ztrewMergeLog"));
            // The merge empties the pick list, and the deleted code can no longer be picked:
            // setting its text leaves the lookup blank.
            Assert.Equal(0, Ui.Run(() => list.Items.Count));
            Assert.Equal("", Ui.Run(() => { var cmb = Ui.Field<LookUpEdit>(frm, "cmbOldMergeItemCode"); cmb.Text = "MI-OLD"; return cmb.Text; }));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void CreateSegmentedItemCopiesTheItemWithNewSegmentsWarehousesAndPrices()
        {
            // All seven segment types are made, but only Colour and Size get groups and values, so
            // the item uses two segments.
            app.Sql("INSERT INTO _etblInvSegType (idInvSegType, cDescription) VALUES (1, 'Colour'), (2, 'Size'), (3, 'T3'), (4, 'T4'), (5, 'T5'), (6, 'T6'), (7, 'T7')");
            int colours = app.Id("INSERT INTO _etblInvSegGroup (iInvSegTypeID, cDescription) VALUES (1, 'Colours')");
            int sizes = app.Id("INSERT INTO _etblInvSegGroup (iInvSegTypeID, cDescription) VALUES (2, 'Sizes')");
            int red = app.Id("INSERT INTO _etblInvSegValue (iInvSegGroupID, cValue, cDescription) VALUES (" + colours + ", 'RED', 'Red')");
            int blue = app.Id("INSERT INTO _etblInvSegValue (iInvSegGroupID, cValue, cDescription) VALUES (" + colours + ", 'BLU', 'Blue')");
            int large = app.Id("INSERT INTO _etblInvSegValue (iInvSegGroupID, cValue, cDescription) VALUES (" + sizes + ", 'L', 'Large')");
            int whse = app.Id("INSERT INTO WhseMst (Code, Name) VALUES ('SGW', 'Main')");
            app.Sql("INSERT INTO StkGroup (cGroupCode, cDescription) VALUES ('SGGRP', 'Shirts')");
            // Source item whose code already carries the Red and Large segment values, with rows
            // in the warehouse, supplier link and price tables.
            int source = app.Id("INSERT INTO StkItem (Code, Description_1, ItemGroup, WhseItem, iInvSegValue1ID, iInvSegValue2ID) VALUES ('SG-SHIRT/RED/L', 'Shirt', 'SGGRP', 1, " + red + ", " + large + ")");
            app.Sql("INSERT INTO WhseStk (WHWhseID, WHStockLink, WHStockGroup) VALUES (" + whse + ", " + source + ", 'SGGRP')");
            app.Sql("INSERT INTO _rtblStockLinks (iStockID, cSupInvCode, iDCLink) VALUES (" + source + ", 'SUP-SHIRT', 3)");
            app.Sql("INSERT INTO _etblPriceListPrices (iStockID, iWarehouseID, fExclPrice, fInclPrice) VALUES (" + source + ", " + whse + ", 100, 115)");
            var frm = app.Open<frmCreateNewSegmentedInventoryItem>("barButtonItem1_ItemClick");
            // The caption of the first segment box is the description of segment type 1, in upper
            // case.
            Assert.Equal("COLOUR", Ui.Run(() => Ui.Field<Control>(frm, "grpSegmentType1").Text));

            // Typing the base code shows the full code, the base joined by '/' to the segment
            // values; here that is the source's own code, so Create is refused.
            Ui.Run(() => Ui.Field<TextBox>(frm, "txtItemCode").Text = "SG-SHIRT");
            Assert.Equal("SG-SHIRT/RED/L", Ui.Run(() => Ui.Field<TextBox>(frm, "txtNewSegmentedCode").Text));
            Assert.Equal(new[] { "The selected segmented item already exists" },
                Ui.Messages(() => Ui.Field<Button>(frm, "cmdCreate").PerformClick()));

            // Picking Blue for segment 1 rebuilds the code with BLU and leaves L, giving a code
            // that does not yet exist.
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbSegmentType1Value").EditValue = blue);
            Assert.Equal("SG-SHIRT/BLU/L", Ui.Run(() => Ui.Field<TextBox>(frm, "txtNewSegmentedCode").Text));
            Assert.Equal(new[] { "Segmented item successfully created" },
                Ui.Messages(() => Ui.Field<Button>(frm, "cmdCreate").PerformClick()));
            var item = app.Sql("SELECT * FROM StkItem WHERE Code = 'SG-SHIRT/BLU/L'").Rows[0];
            int created = System.Convert.ToInt32(item["StockLink"]);
            // The new item stores the base code apart, keeps the description, item group and
            // warehouse flag, and gets an extended description made from the segment descriptions
            // joined by '/'.
            Assert.Equal("SG-SHIRT|Shirt|Shirt/Blue/Large|SGGRP|1", item["cSimpleCode"] + "|" + item["Description_1"] + "|" + item["cExtDescription"] + "|" + item["ItemGroup"] + "|" + item["WhseItem"]);
            // Segment ids follow the picks; the unused third segment is stored as 0.
            Assert.Equal(blue + "|" + large + "|0", item["iInvSegValue1ID"] + "|" + item["iInvSegValue2ID"] + "|" + item["iInvSegValue3ID"]);
            // Warehouse link with its stock group, supplier code and inclusive price are copied
            // over to the new StockLink.
            Assert.Equal(whse + "|SGGRP", app.Scalar("SELECT CAST(WHWhseID AS varchar(10)) + '|' + WHStockGroup FROM WhseStk WHERE WHStockLink = " + created));
            Assert.Equal("SUP-SHIRT", app.Scalar("SELECT cSupInvCode FROM _rtblStockLinks WHERE iStockID = " + created));
            Assert.Equal("115", app.Scalar("SELECT fInclPrice FROM _etblPriceListPrices WHERE iStockID = " + created).ToString());
            Ui.Run(() => frm.Close());
        }
    }
}
