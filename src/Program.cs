using System;
using System.Windows.Forms;

namespace JalteRio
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
            Application.SetCompatibleTextRenderingDefault(false);
            // Web-service calls wait on the window's thread: with a WinForms synchronization context
            // Mono's HTTP client posts its completion to that thread and the call times out.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The process runs until this main form closes; nothing follows this call.
            Application.Run(new FrmEvleTra());
        }
    }
}
