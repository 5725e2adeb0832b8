using System;
using System.Windows.Forms;

namespace IxriTro
{
    static class Program
    {
        /// <summary>
        /// The program's start: the main window on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SDM_Form());
        }
    }
}
