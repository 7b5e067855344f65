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
            Application.Run(new PCIPED_HASim_Form());
        }
    }
}
