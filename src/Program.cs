/*
 * Starts the Windows Forms application with visual styles and GDI-based text rendering, then runs
 * MainForm until that form closes.
 */
using System;
using System.Windows.Forms;

namespace WelteLin
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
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
