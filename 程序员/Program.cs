/*
 * Runs the main window in a Windows Forms message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace 程序员
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
