/*
 * Shows the update dialog for the first command-line argument and turns the dialog result into the
 * process exit code.
 */
using System;
using System.Windows.Forms;

namespace Updater
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // Stays -1 when no argument is given, and then no dialog is shown.
            int iReturn = -1;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (0 != args.Length)
            {
                AutoUpdateDlg dlg = new AutoUpdateDlg(args[0]);
                DialogResult dr = dlg.ShowDialog();
                // OK maps to 0, Abort to -2, and any other result, such as Cancel, to 1.
                if (DialogResult.OK == dr)
                    iReturn = 0;
                else if (DialogResult.Abort == dr)
                    iReturn = -2;
                else
                    iReturn = 1;
            }
            return iReturn;
        }
    }
}
