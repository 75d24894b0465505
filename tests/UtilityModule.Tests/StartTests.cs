/*
 * Tests share one App fixture and check the program's startup state, its menus and its database
 * setup. Startup must not connect and must leave one message that mentions registration. The table
 * check must report nothing on both runs. The invoice field procedure must return only the newest
 * value for each field.
 */
using System.Linq;
using System.Windows.Forms;
using Pastel.Evolution;
using Xunit;

namespace UtilityModule.Tests
{
    /// <summary>
    /// Every test class in the "App" collection gets the same fixture instance, so state such as
    /// StartMessages comes from a single startup.
    /// </summary>
    [Collection("App")]
    public class StartTests
    {
        readonly App app;

        public StartTests(App app)
        {
            this.app = app;
        }

        [Fact]
        public void StartShowsTheMenuAndTheRegistrationRefusalWithoutConnecting()
        {
            Assert.False(app.ConnectedAtStart);
            Assert.Single(app.StartMessages);
            Assert.Contains("registration", app.StartMessages[0].ToLower());
            var menu = Ui.Run(() => app.Main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            Assert.Equal(new[] { "File", "Documents", "General Ledger", "Inventory", "Fixed Assets", "Currency Revaluation", "Help" }, menu);
            // Items[1] is assumed to be Documents, matching the expected top-level order above.
            var documents = Ui.Run(() => ((ToolStripMenuItem)app.Main.MainMenuStrip.Items[1]).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            Assert.Equal(new[] { "Bulk Qty Update on Sales Order", "Change Job Rep Code", "Change Job External Order Number", "Change Project Codes Per Line", "Change Sales / COS Account", "Processed Document Details Update", "Reset Print Status of Invoice", "User Defined Fields", "User Defined Fields (Document Lines)" }, documents);
        }

        [Fact]
        public void TableCheckRunsTwiceWithoutErrorAndCreatesTheProgramsObjects()
        {
            Assert.Empty(app.StartCheck);
            // Running the check a second time must also return nothing, so it has to accept
            // objects it created before.
            Assert.Empty(app.CheckTables());
            foreach (var name in new[] { "ztrewForCurRevalue", "ztrewForCurRevalueDetails", "ztrewForCurRevalueNextRefNo", "ztrewMergeLog", "ztrewUMDefault", "zfthymeLatestUDFValue", "zspthymeGetInvNumUDFs" })
                Assert.Equal("1", app.Scalar("select count(*) from sysobjects where name = '" + name + "'").ToString());
        }

        [Fact]
        public void InvoiceUdfProcedureAnswersTheLatestValuePerField()
        {
            // Invoice 9001 gets two values for the field, and Green has the later
            // LastModifiedDate. The Blue row belongs to invoice 9002 and must not appear.
            app.Sql(@"insert into _rtblUserDict (cTableName, cFieldName, iFieldType) values ('InvNum', 'ucIDStartColour', 0)
                      insert into _etblUserHistLink (UserDictID, TableID, UserValue, LastModifiedDate)
                      select idUserDict, 9001, 'Red', '2026-01-01' from _rtblUserDict where cFieldName = 'ucIDStartColour'
                      insert into _etblUserHistLink (UserDictID, TableID, UserValue, LastModifiedDate)
                      select idUserDict, 9001, 'Green', '2026-02-01' from _rtblUserDict where cFieldName = 'ucIDStartColour'
                      insert into _etblUserHistLink (UserDictID, TableID, UserValue, LastModifiedDate)
                      select idUserDict, 9002, 'Blue', '2026-02-01' from _rtblUserDict where cFieldName = 'ucIDStartColour'");
            var rows = app.Sql("EXEC zspthymeGetInvNumUDFs @AutoIndex = 9001");
            // Only one row may come back: the older Red value must not produce a second row.
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal("Green", rows.Rows[0]["ucIDStartColour"]);
        }
    }
}
