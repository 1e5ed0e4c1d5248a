using System;
using System.Windows.Forms;

namespace ValvoVan
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, so every control in the form uses GDI+ text
            // rendering.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormINFInstaller32());
        }
    }
}
