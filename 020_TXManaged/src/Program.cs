/*
 * Starts the application: it makes the process DPI aware where the system supports the call,
 * enables visual styles, and runs FormMain as the main window until that window closes.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TXManaged
{
    static class Program
    {
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // this method is only available on Windows Vista or newer operating system
            try
            {	
                SetProcessDPIAware();
            }
            catch {}

            // These rendering settings must be applied before the first window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain(args));
        }
    }
}
