using System;
using System.Windows.Forms;

namespace Scheduler
{
    static class Program
    {
        /// <summary>
        /// The calendar runs as one form; it shows its own background window and tray icon.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
