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
            // The process runs until this main form closes; nothing follows this call.
            Application.Run(new FrmEvleTra());
        }
    }
}
