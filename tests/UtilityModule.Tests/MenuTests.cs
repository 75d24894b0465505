/*
 * Runs main menu commands of the shared program and checks the result of each: Register shows one
 * refusal, Exit disposes the main window with its MDI children, and About opens as an MDI child.
 */
using System.Linq;
using System.Windows.Forms;
using Pastel.Evolution;
using Xunit;

namespace UtilityModule.Tests
{
    [Collection("App")]
    public class MenuTests
    {
        readonly App app;

        public MenuTests(App app)
        {
            this.app = app;
        }

        [Fact]
        public void RegisterIsRefused()
        {
            // app.Click picks a menu item by its top menu and item text; Register shows exactly
            // one message, which mentions a refusal.
            var messages = Ui.Messages(() => app.Click("File", "Register"));
            Assert.Single(messages);
            Assert.Contains("refused", messages[0]);
        }

        [Fact]
        public void ExitClosesTheProgramWithItsToolWindows()
        {
            var main = app.Main;
            // Opens one tool window as the only MDI child, so Exit has a child window to close.
            app.Click("Fixed Assets", "Change Asset Code");
            var tool = Ui.Run(() => main.MdiChildren.Single());
            app.Click("File", "Exit");
            // Pumping messages lets the close and dispose work queued by Exit finish before the
            // check.
            Ui.Run(() => Ui.Pump());
            Assert.True(Ui.Run(() => main.IsDisposed && tool.IsDisposed && Application.OpenForms.Count == 0));
            // After Exit, app.Main gives a main window other than the disposed one.
            Assert.NotSame(main, app.Main);
        }

        [Fact]
        public void AboutOpensInsideTheMainWindowWithTheDaysLeft()
        {
            app.Click("Help", "About");
            var texts = Ui.Run(() => app.Main.MdiChildren.OfType<ThymeTech.frmAbout>().Single().Controls.Cast<Control>().Select(c => c.Text).ToList());
            Assert.Contains("Utility Module", texts);
            // One label shows the compatible database version, and one ends in ": 0", the days
            // left.
            Assert.Contains(texts, t => t.Contains(DatabaseContext.CompatibleDatabaseVersion));
            Assert.Contains(texts, t => t.EndsWith(": 0"));
        }
    }
}
