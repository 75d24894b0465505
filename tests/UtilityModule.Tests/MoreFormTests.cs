using System.Windows.Forms;
using DevExpress.XtraEditors;
using Utility_Module.GUI;
using Xunit;

namespace UtilityModule.Tests
{
    [Collection("App")]
    public class MoreFormTests
    {
        readonly App app;

        public MoreFormTests(App app)
        {
            this.app = app;
        }

        int Id(string insert)
        {
            return System.Convert.ToInt32(app.Scalar(insert + "; SELECT @@IDENTITY"));
        }

        [Fact]
        public void TurnLotTrackingOnSetsTheItemsLotFlag()
        {
            int item = Id("INSERT INTO StkItem (Code, Description_1) VALUES ('LOT1', 'Seed bag')");
            var frm = app.Open<frmTurnLotTrackingOnOrOff>("bbiInventoryLotItems_ItemClick");
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbItemCode").EditValue = item);
            Assert.False(Ui.Run(() => Ui.Field<Button>(frm, "cmdLotTrackingOff").Enabled));
            Assert.Equal(new[] { "Lot tracking has been turned on for item code: LOT1" }, Ui.Messages(() => Ui.Field<Button>(frm, "cmdLotTrackingOn").PerformClick()));
            Assert.Equal("1", app.Scalar("SELECT bLotItem FROM StkItem WHERE StockLink = " + item).ToString());
            Assert.True(Ui.Run(() => Ui.Field<Button>(frm, "cmdLotTrackingOff").Enabled));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void TurnLotTrackingIsRefusedForAnItemWithStock()
        {
            int item = Id("INSERT INTO StkItem (Code, Description_1, fQtyOnHand) VALUES ('LOT2', 'Seed bag', 5)");
            var frm = app.Open<frmTurnLotTrackingOnOrOff>("bbiInventoryLotItems_ItemClick");
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbItemCode").EditValue = item);
            Assert.Equal(new[] { "Lot tracking can not be changed on an item with quantity on hand" }, Ui.Messages(() => Ui.Field<Button>(frm, "cmdLotTrackingOn").PerformClick()));
            Assert.Equal("0", app.Scalar("SELECT bLotItem FROM StkItem WHERE StockLink = " + item).ToString());
            Ui.Run(() => frm.Close());
        }
    }
}
