/*
 * Starts the application: sets up visual styles and text rendering, then runs Form1's message loop
 * until the form closes.
 */
using System;
using System.Windows.Forms;

namespace fulltextsearch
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
            // This call has to come before any window is created, so it runs before
            // Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
