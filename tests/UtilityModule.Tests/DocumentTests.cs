using System.Windows.Forms;
using DevExpress.XtraEditors;
using Utility_Module.GUI;
using Xunit;

namespace UtilityModule.Tests
{
    [Collection("App")]
    public class DocumentTests
    {
        readonly App app;

        public DocumentTests(App app)
        {
            this.app = app;
        }

        int Id(string insert)
        {
            return System.Convert.ToInt32(app.Scalar(insert + "; SELECT @@IDENTITY"));
        }

        [Fact]
        public void ChangeSalesCOSAccountMovesTheGLLine()
        {
            int sales = Id("INSERT INTO Accounts (Account, Master_Sub_Account, Description, iAccountType) VALUES ('DS100', 'DS100', 'Sales A', 9)");
            int cos = Id("INSERT INTO Accounts (Account, Master_Sub_Account, Description, iAccountType) VALUES ('DS200', 'DS200', 'Sales B', 9)");
            long line = System.Convert.ToInt64(app.Scalar("INSERT INTO PostGL (TxDate, AccountLink, Credit, Reference) VALUES ('" + System.DateTime.Today.ToString("yyyy-MM-dd") + "', " + sales + ", 100, 'DSC1'); SELECT @@IDENTITY"));
            var frm = app.Open<frmChangeSalesCOSAccount>("bbi_Sales_Or_COS_Account_ItemClick");
            Assert.Equal(new[] { "Please select Reference No." }, Ui.Messages(() => Ui.Field<Button>(frm, "cmdChangeAccount").PerformClick()));
            Ui.Run(() =>
            {
                Ui.Field<LookUpEdit>(frm, "cmbSalesReferenceGL").EditValue = "DSC1";
                Ui.Field<LookUpEdit>(frm, "cmbSalesAuditNoGL").EditValue = line;
                Ui.Field<LookUpEdit>(frm, "cmbSalesNewAccountGL").EditValue = cos;
            });
            Assert.Equal("Sales A", Ui.Run(() => Ui.Field<TextBox>(frm, "lblCOSDescription").Text));
            Assert.Equal(new[] { "Account Successfully updated" }, Ui.Messages(() => Ui.Field<Button>(frm, "cmdChangeAccount").PerformClick()));
            Assert.Equal(cos, System.Convert.ToInt32(app.Scalar("SELECT AccountLink FROM PostGL WHERE AutoIdx = " + line)));
            Assert.Equal("Sales B", Ui.Run(() => Ui.Field<TextBox>(frm, "lblCOSDescription").Text));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ChangeGLAccountCodeRenamesTheSubAccount()
        {
            int parent = Id("INSERT INTO Accounts (Account, Master_Sub_Account, Description) VALUES ('DG100', 'DG100', 'Parent')");
            int sub = Id("INSERT INTO Accounts (Account, Master_Sub_Account, Description, SubAccOfLink) VALUES ('>001', '>001', 'Sub of DG100', " + parent + ")");
            var frm = app.Open<frmChangeGLAccountCode>("bbiGLAccountNumber_ItemClick");
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbGLAccounts").EditValue = sub);
            Assert.Equal("Sub of DG100", Ui.Run(() => Ui.Field<TextBox>(frm, "lblAccDescription_17").Text));
            Ui.Run(() => Ui.Field<TextBox>(frm, "txtNewAccountCode").Text = "002");
            Assert.Equal(new[] { "New Account Code must start with a > like the old account code did as this is a sub account" },
                Ui.Messages(() => Ui.Field<Button>(frm, "cmdChangeAccCode").PerformClick()));
            Ui.Run(() => Ui.Field<TextBox>(frm, "txtNewAccountCode").Text = ">002");
            Assert.Equal(new[] { "Account Code Successfully updated" }, Ui.Messages(() => Ui.Field<Button>(frm, "cmdChangeAccCode").PerformClick()));
            Assert.Equal(">002|>002", app.Scalar("SELECT Account + '|' + Master_Sub_Account FROM Accounts WHERE AccountLink = " + sub));
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ChangeFixedAssetCodeRenamesTheAsset()
        {
            int asset = Id("INSERT INTO _btblFAAsset (cAssetCode, cAssetDesc) VALUES ('DFA1', 'Forklift')");
            var frm = app.Open<frmChangeFixedAssetCode>("bbiFixedAssetsAssetCode_ItemClick");
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbAssetCode").EditValue = asset);
            Assert.Equal("Forklift", Ui.Run(() => Ui.Field<TextBox>(frm, "lblChangeAssetCode_16").Text));
            Assert.Equal(new[] { "Please enter in a valid (new) asset code " }, Ui.Messages(() => Ui.Field<Button>(frm, "cmbUpdateAssetCode").PerformClick()));
            Ui.Run(() => Ui.Field<TextBox>(frm, "txtNewAssetCode").Text = "DFA2");
            Assert.Equal(new[] { "Asset Code has been changed" }, Ui.Messages(() => Ui.Field<Button>(frm, "cmbUpdateAssetCode").PerformClick()));
            Assert.Equal("DFA2", app.Scalar("SELECT cAssetCode FROM _btblFAAsset WHERE idAssetNo = " + asset));
            Ui.Run(() => frm.Close());
        }
    }
}
