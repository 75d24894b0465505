/*
 * Starts the Windows Forms application under one fixed culture and opens Form1 with two connection
 * strings taken from the command line. The arguments are joined back into one string and split on
 * '|'. With no arguments, the form opens only under a debugger, and then with nulls; otherwise an
 * error box is shown. Exceptions from startup, and any that escape Form1 while it runs, are shown
 * as a message box.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace Utility_Program
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main( string[] args )
        {
            try
            {
                Application.EnableVisualStyles( );
                Application.SetCompatibleTextRenderingDefault( false );

                // The en-US copy is changed and then set on the current thread and as the default
                // for new threads. Numbers then always use '.' and short dates come out as
                // year/month/day, whatever the machine's regional settings.
                CultureInfo ci = new CultureInfo( "en-US" );

                ci.NumberFormat.NumberDecimalSeparator = ".";
                ci.NumberFormat.CurrencyDecimalSeparator = ".";
                ci.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
                ci.DateTimeFormat.LongDatePattern = "dd MMM yyyy";


                Thread.CurrentThread.CurrentCulture = ci;
                Thread.CurrentThread.CurrentUICulture = ci;
                CultureInfo.DefaultThreadCurrentCulture = ci;
                CultureInfo.DefaultThreadCurrentUICulture = ci;

                if ( args.Length == 0 )
                {
                    // The null strings reach Form1 only when a debugger is attached. In a normal
                    // launch no message loop has started, so Main simply returns after the box.
                    if ( System.Diagnostics.Debugger.IsAttached )
                        Application.Run( new Form1( null, null ) );
                    else
                    {
                        MessageBox.Show( "Please launch the application from the shortcut on the desktop.", "", MessageBoxButtons.OK, MessageBoxIcon.Error );
                        Application.Exit( );
                    }
                }
                else
                {
                    string cmdLine = "";

                    // The shell splits the command line on spaces, so the pieces are joined again
                    // with single spaces. For example, args "Server=x;Db=a" and "b|Db=c" become
                    // "Server=x;Db=a b|Db=c" after the trim.
                    foreach ( string item in args )
                    {
                        cmdLine = cmdLine + " " + item;
                    } // foreach
                    cmdLine = cmdLine.Trim( );

                    string evolutionConnectionString = cmdLine.Split( new Char[] { '|' } )[0];
                    // Text before the first '|' is the company database's connection string and text
                    // after it is the common database's. Anything after a second '|' is dropped. With no '|', index 1
                    // throws and the catch below reports it.
                    string commonConnectionString = cmdLine.Split( new Char[] { '|' } )[1];

                    // Call the application.
                    Application.Run( new Form1( evolutionConnectionString, commonConnectionString) );
                }// if
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message, "Utility Module", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
    }
}
