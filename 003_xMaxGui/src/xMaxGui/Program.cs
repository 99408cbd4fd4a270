/*
 * Starts the WinForms app, setting visual styles and text rendering before any window exists, then
 * runs ProjectWin's message loop until that window closes.
 */
using System;
using System.Windows.Forms;

namespace xMaxGui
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
            Application.Run(new ProjectWin());
        }
    }
}
