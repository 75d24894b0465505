using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Pastel.Evolution;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UtilityModule.Tests
{
    /// <summary>
    /// Runs all WinForms work on one UI thread, and answers the message boxes that the forms show.
    /// </summary>
    public static class Ui
    {
        static Control marshal;
        static readonly object gate = new object();

        static void Start()
        {
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                // The culture Program.Main sets.
                var ci = new CultureInfo("en-US");
                ci.NumberFormat.NumberDecimalSeparator = ".";
                ci.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
                ci.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
                Thread.CurrentThread.CurrentCulture = ci;
                Thread.CurrentThread.CurrentUICulture = ci;
                CultureInfo.DefaultThreadCurrentCulture = ci;
                marshal = new Control();
                marshal.CreateControl();
                var handle = marshal.Handle;
                ready.Set();
                // File > Exit ends the message loop; the next test starts the program again.
                while (true)
                    Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
        }

        public static void Run(Action action)
        {
            Run<object>(() => { action(); return null; });
        }

        public static T Run<T>(Func<T> func)
        {
            lock (gate)
            {
                if (marshal == null)
                    Start();
            }
            T result = default(T);
            ExceptionDispatchInfo error = null;
            marshal.Invoke((MethodInvoker)(() =>
            {
                try { result = func(); }
                catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
            }));
            error?.Throw();
            return result;
        }

        /// <summary>
        /// Runs <paramref name="action"/> on the UI thread, answers each message box it shows with
        /// <paramref name="answer"/> (given the box's text), and returns the texts in order.
        /// </summary>
        public static List<string> Messages(Action action, Func<string, DialogResult> answer = null)
        {
            var texts = new List<string>();
            Run(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        var field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        string text = (string)field.GetValue(box);
                        texts.Add(text);
                        box.DialogResult = answer == null ? DialogResult.OK : answer(text);
                        box.Close();
                    }
                };
                timer.Start();
                try
                {
                    action();
                    Pump();
                }
                finally
                {
                    timer.Stop();
                    timer.Dispose();
                }
            });
            return texts;
        }

        /// <summary>Lets posted events (Shown, timers) run for a moment.</summary>
        public static void Pump(int milliseconds = 200)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }
    }

    /// <summary>
    /// The started program: Form1 made as Program.Main makes it and shown (the registration check
    /// refuses, so it connects nothing), then, behind that check, what Form1_Shown does once the
    /// licence is valid: connections to a fresh company database and the table check.
    /// </summary>
    public class App : IDisposable
    {
        public static readonly string CompanyDb = Environment.GetEnvironmentVariable("UM_TEST_DB") ?? "um_test";
        public static readonly string CommonDb = CompanyDb + "_common";

        public static readonly string Root = FindRoot();

        Utility_Program.Form1 main;
        public List<string> StartMessages;
        public bool ConnectedAtStart;
        public string CompanyConnection = Connection(CompanyDb);
        public string CommonConnection = Connection(CommonDb);

        public App()
        {
            Script("stubs/db/start-db.sh", CompanyDb + " " + CommonDb);
            Start();
            ConnectedAtStart = DatabaseContext.IsConnectionOpen;
            Ui.Run(() =>
            {
                DatabaseContext.CreateCommonDBConnection(CommonConnection);
                DatabaseContext.CreateConnection(CompanyConnection);
                DatabaseContext.DefaultCommandTimeout = 0;
            });
            StartCheck = CheckTables();
        }

        public List<string> StartCheck;

        /// <summary>The main window; started again when a test has closed it (File > Exit).</summary>
        public Utility_Program.Form1 Main
        {
            get
            {
                if (main == null || main.IsDisposed)
                    Start();
                return main;
            }
        }

        void Start()
        {
            Ui.Run(() =>
            {
                main = new Utility_Program.Form1(CompanyConnection, CommonConnection);
                main.WindowState = FormWindowState.Normal;
            });
            var messages = Ui.Messages(() => { main.Show(); Ui.Pump(500); });
            if (StartMessages == null)
                StartMessages = messages;
        }

        /// <summary>Clicks the main menu item at the end of <paramref name="path"/>, as a user would.</summary>
        public void Click(params string[] path)
        {
            Ui.Run(() =>
            {
                ToolStripItemCollection items = Main.MainMenuStrip.Items;
                ToolStripMenuItem item = null;
                foreach (string caption in path)
                {
                    item = items.OfType<ToolStripMenuItem>().First(i => i.Text == caption);
                    items = item.DropDownItems;
                }
                item.PerformClick();
            });
        }

        public static string Connection(string database)
        {
            return (Environment.GetEnvironmentVariable("UM_PG") ?? "Host=127.0.0.1;Port=5433;Username=postgres") + ";Database=" + database;
        }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "stubs", "db")))
                dir = dir.Parent;
            return dir.FullName;
        }

        public static void Script(string path, string args)
        {
            var psi = new ProcessStartInfo("bash", Path.Combine(Root, path) + " " + args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new Exception(path + " failed: " + output);
            }
        }

        /// <summary>Runs Form1.CheckIfTablesHaveBeenCreated, as Form1_Shown does; answers its message boxes.</summary>
        public List<string> CheckTables()
        {
            return Ui.Messages(() => Ui.Call(Main, "CheckIfTablesHaveBeenCreated"));
        }

        /// <summary>Clicks a menu handler of Form1 and answers the form that it opens.</summary>
        public T Open<T>(string handler) where T : Form
        {
            return Ui.Run(() =>
            {
                Ui.Call(Main, handler, null, null);
                Ui.Pump(100);
                return Main.MdiChildren.OfType<T>().Last();
            });
        }

        /// <summary>Plain SQL on the company database, outside the program (test rows, checks).</summary>
        public DataTable Sql(string sql)
        {
            return Ui.Run(() => DatabaseContext.ExecuteCommandDataTable(sql));
        }

        /// <summary>Inserts a test row and answers its new identity.</summary>
        public int Id(string insert)
        {
            return Convert.ToInt32(Scalar(insert + "; SELECT @@IDENTITY"));
        }

        public object Scalar(string sql)
        {
            return Ui.Run(() => DatabaseContext.ExecuteCommandScalar(sql));
        }

        public void Dispose()
        {
            Ui.Run(() => main.Dispose());
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<App>
    {
    }
}
