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
            // the start screen and the wizard in the language of Config\Language.ini, as the editors
            new BLL.GUI.FileRead.SLanguage();
            FrmGuideBase main = new FrmGuideBase();
            // Under Mono, Application.Exit (and so Restart, for a new language or controller type)
            // called in a dialog ends only that dialog's message loop: the process ends here once
            // the start screen is gone.
            main.Disposed += delegate { new Timer() { Interval = 1, Enabled = true }.Tick += delegate { Environment.Exit(0); }; };
            Application.Run(main);
        }
    }
}
