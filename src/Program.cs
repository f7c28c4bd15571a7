/*
 * Starts the application with visual styles and GDI+ text rendering turned off by default, running
 * the VendingMachine form as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Vending_Machine
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new VendingMachine());
        }
    }
}
