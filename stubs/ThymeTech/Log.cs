// Stand-in for ThymeTech.Log, the vendor's log: time-stamped lines written to a RichTextBox.
using System;
using System.Windows.Forms;

namespace ThymeTech
{
    public static class Log
    {
        private static RichTextBox box;
        private static string timeFormat = "HH:mm:ss";

        /// <summary>
        /// Sets the box that receives the lines and the format of each line's time stamp.
        /// </summary>
        public static void Initialize(RichTextBox logBox, Control logOwner, string logTimeFormat, bool logFlag)
        {
            box = logBox;
            timeFormat = string.IsNullOrEmpty(logTimeFormat) ? "HH:mm:ss" : logTimeFormat;
        }

        /// <summary>
        /// Appends "time [method] message extra" as one line. Before Initialize nothing is written.
        /// </summary>
        public static void Write(string message, string method, string extra)
        {
            if (box == null)
                return;

            string line = DateTime.Now.ToString(timeFormat)
                + (string.IsNullOrEmpty(method) ? "" : " [" + method + "]")
                + " " + message
                + (string.IsNullOrEmpty(extra) ? "" : " " + extra)
                + Environment.NewLine;

            box.AppendText(line);
        }
    }
}
