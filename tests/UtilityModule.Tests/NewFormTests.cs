using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace UtilityModule.Tests
{
    /// <summary>The forms that were missing (issues 8 and 9), each opened from its menu item.</summary>
    [Collection("App")]
    public class NewFormTests
    {
        readonly App app;

        public NewFormTests(App app)
        {
            this.app = app;
        }

        /// <summary>Inserts a row and answers its new identity.</summary>
        int Insert(string sql)
        {
            return System.Convert.ToInt32(app.Scalar(sql + "; SELECT SCOPE_IDENTITY()"));
        }

        static void Pick(Form frm, string lookUp, object value)
        {
            Ui.Run(() => Ui.Field<LookUpEdit>(frm, lookUp).EditValue = value);
        }

        static System.Collections.Generic.List<string> Click(Form frm, string button)
        {
            return Ui.Messages(() => Ui.Field<Button>(frm, button).PerformClick());
        }

        [Fact]
        public void ChangeGLAccountTypeSetsTheAccountsType()
        {
            int link = Insert("INSERT INTO Accounts (Account, Master_Sub_Account, Description, iAccountType) VALUES ('T100', 'T100', 'Type test', 2)");
            var frm = app.Open<Utility_Module.GUI.frmChangeGLAccountType>("bbiGLAccountType_ItemClick");
            Pick(frm, "cmbGLAccounts", link);
            Assert.Equal("Type test", Ui.Run(() => Ui.Field<TextBox>(frm, "txtAccDescription").Text));
            Assert.Equal("Expense", Ui.Run(() => Ui.Field<LookUpEdit>(frm, "cmbAccountType").Text));
            Pick(frm, "cmbAccountType", 9);
            Assert.Equal(new[] { "Account Type Successfully updated" }, Click(frm, "cmdChangeType"));
            Assert.Equal("9", app.Scalar("SELECT iAccountType FROM Accounts WHERE AccountLink = " + link).ToString());
            Ui.Run(() => frm.Close());
        }

        [Fact]
        public void ChangeGLAccountTypeRefusesWhenNoAccountIsPicked()
        {
            var frm = app.Open<Utility_Module.GUI.frmChangeGLAccountType>("bbiGLAccountType_ItemClick");
            Assert.Equal(new[] { "Please select an Account Code" }, Click(frm, "cmdChangeType"));
            Ui.Run(() => frm.Close());
        }
    }
}
