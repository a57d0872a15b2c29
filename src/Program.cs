/*
 * Sets up visual styles and text rendering, which must happen before any window exists, then runs
 * MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace MultiPointMonitor
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
