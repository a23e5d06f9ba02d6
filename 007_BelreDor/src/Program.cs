using System;
using System.Windows.Forms;

namespace BelreDor
{
    static class Program
    {
        /// <summary>
        /// The program starts on the start screen; the editors open from it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmGuideBase());
        }
    }
}
