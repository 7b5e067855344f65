using System;
using System.Windows.Forms;

namespace PCIPED_HASim_Sample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // As Windows does, and Mono does not: an exception that a handler leaves uncaught is
            // shown in its dialog, and the user goes on or ends the program (Abort, Quit on Windows).
            Application.ThreadException += (sender, e) =>
            {
                using (ThreadExceptionDialog dialog = new ThreadExceptionDialog(e.Exception))
                    if (dialog.ShowDialog() == DialogResult.Abort)
                        Application.Exit();
            };
            Application.Run(new PCIPED_HASim_Form());
        }
    }
}
