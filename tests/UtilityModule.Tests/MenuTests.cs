using System;
using System.IO;
using System.Linq;
using System.Threading;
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
            var messages = Ui.Messages(() => app.Click("File", "Register"));
            Assert.Single(messages);
            Assert.Contains("refused", messages[0]);
        }

        [Fact]
        public void ExitClosesTheProgramWithItsToolWindows()
        {
            var main = app.Main;
            app.Click("Fixed Assets", "Change Asset Code");
            var tool = Ui.Run(() => main.MdiChildren.Single());
            app.Click("File", "Exit");
            Ui.Run(() => Ui.Pump());
            Assert.True(Ui.Run(() => main.IsDisposed && tool.IsDisposed && Application.OpenForms.Count == 0));
        }

        [Fact]
        public void AboutOpensInsideTheMainWindowWithTheDaysLeft()
        {
            app.Click("Help", "About");
            var texts = Ui.Run(() => app.Main.MdiChildren.OfType<ThymeTech.frmAbout>().Single().Controls.Cast<Control>().Select(c => c.Text).ToList());
            Assert.Contains("Utility Module", texts);
            Assert.Contains(texts, t => t.Contains(DatabaseContext.CompatibleDatabaseVersion));
            Assert.Contains(texts, t => t.EndsWith(": 0"));
        }

        [Fact]
        public void BrowseWebsiteHandsTheAddressToTheUrlHandler()
        {
            // A recording xdg-open first on the PATH: nothing leaves the machine.
            string dir = Path.Combine(Path.GetTempPath(), "um-xdg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string record = Path.Combine(dir, "address");
            string script = Path.Combine(dir, "xdg-open");
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" > '" + record + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                app.Click("Help", "Browse website...");
                for (int i = 0; i < 100 && !File.Exists(record); i++)
                    Thread.Sleep(50);
                Assert.Equal("http://www.utility-vendor.example", File.ReadAllText(record).Trim());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
