/*
 * Starts the Windows Forms application with FormLogin as its main form.
 */
using System;
using System.Windows.Forms;

namespace LandeNix
{
    static class Program
    {
        /// <summary>
        /// 해당 애플리케이션의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until FormLogin closes, then the program exits.
            Application.Run(new FormLogin());
        }
    }
}
