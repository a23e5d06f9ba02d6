using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace BelreDor.Tests
{
    /// <summary>
    /// What the tests share to drive the programs' forms as a user does: private fields and
    /// handlers by name, modal dialogs answered from a timer, Mono's file dialogs, and a new
    /// project made by the wizard. Forms need a display (xvfb-run).
    /// </summary>
    static class Ui
    {
        static readonly List<Timer> s_answers = new List<Timer>();
        static readonly HashSet<Form> s_seen = new HashSet<Form>();

        public static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK;
        public static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Calls a private handler (sender null, EventArgs.Empty unless given).</summary>
        public static void Invoke(object o, string handler, EventArgs e = null)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(o, new object[] { null, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Answers the modal dialogs opened from now on, one step per dialog in order (a step gets
        /// the dialog and closes it, e.g. by setting its DialogResult), and cancels any dialog
        /// beyond the steps. A dialog is answered one tick after it shows, once it has been drawn.
        /// Wait boxes (FrmWorkProgress and its FrmSendProcess, Calculation's FrmSendProcess) close
        /// themselves. After the time limit every dialog still open is cancelled, so a stuck job
        /// fails instead of hanging. Returns the steps not yet taken.
        /// </summary>
        public static Queue<Action<Form>> Answer(int seconds, params Action<Form>[] steps)
        {
            s_answers.ForEach(t => t.Stop());
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            HashSet<Form> answered = new HashSet<Form>();
            Form shown = null;
            DateTime deadline = DateTime.Now.AddSeconds(seconds);
            Timer timer = new Timer() { Interval = 200 };
            s_answers.Add(timer);
            timer.Tick += (s, e) =>
            {
                s_seen.UnionWith(Application.OpenForms.Cast<Form>());
                if (DateTime.Now > deadline)
                {
                    foreach (Form stuck in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        stuck.DialogResult = DialogResult.Cancel;
                    return;
                }
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible
                    && !(f is FrmWorkProgress) && !(f is Calculation.FrmSendProcess) && !answered.Contains(f));
                if (dialog == null || dialog != shown)
                {
                    shown = dialog;
                    return;
                }
                answered.Add(dialog);
                if (queue.Count == 0) dialog.DialogResult = DialogResult.Cancel;
                else queue.Dequeue()(dialog);
            };
            timer.Start();
            return queue;
        }

        public static Queue<Action<Form>> Answer(params Action<Form>[] steps)
        {
            return Answer(30, steps);
        }

        /// <summary>Types a file name into Mono's open / save dialog (its form holds the FileDialog) and clicks Open / Save.</summary>
        public static Action<Form> Pick(string file)
        {
            return f =>
            {
                FileDialog dialog = f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(x => x.GetValue(f)).OfType<FileDialog>().First();
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
            };
        }
        /// <summary>Types into a number box's text as a user does, leaving its Value to the box (Mono takes it on Enter in the box).</summary>
        public static void Type(NumericUpDown num, int value)
        {
            num.Controls.OfType<TextBox>().Single().Text = value.ToString();
        }

        /// <summary>The lines the GaldefenControl stand-in logs (GALDEFEN_LOG) while body runs.</summary>
        public static string[] GaldefenLog(Action body)
        {
            string log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("GALDEFEN_LOG", log);
            try { body(); }
            finally { Environment.SetEnvironmentVariable("GALDEFEN_LOG", null); }
            string[] lines = File.ReadAllLines(log);
            File.Delete(log);
            return lines;
        }


        /// <summary>
        /// Ends a test that showed forms: stops its answers, disposes the forms left open and the
        /// dialogs seen while answering that the code closed but did not dispose, and collects
        /// them here (forms left for the finalizer would free their GDI+ objects on its thread,
        /// which can deadlock Mono's drawing on the main thread, or lay out an owner whose fonts
        /// are already freed, which ends the run).
        /// </summary>
        public static void Cleanup()
        {
            s_answers.ForEach(t => t.Dispose());
            s_answers.Clear();
            foreach (Form left in Application.OpenForms.Cast<Form>().Concat(s_seen).Distinct().ToList())
                if (!left.IsDisposed)
                    Dispose(left);
            s_seen.Clear();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Disposes a form with the dialogs it owns (Mono makes a dialog shown by ShowDialog() the
        /// active form's own), the owned first, while the owner can still lay itself out.
        /// </summary>
        static void Dispose(Form form)
        {
            foreach (Form owned in form.OwnedForms)
                Dispose(owned);
            form.Dispose();
        }

        /// <summary>The program's shipped Config\Language.ini (language, start type, serial link, recent list).</summary>
        public static void Settings()
        {
            string root = Path.GetDirectoryName(typeof(Ui).Assembly.Location);
            while (!File.Exists(Path.Combine(root, "BelreDor", "Config", "Language.ini")))
                root = Path.GetDirectoryName(root);
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Config"));
            File.Copy(Path.Combine(root, "BelreDor", "Config", "Language.ini"), Path.Combine(Application.StartupPath, "Config", "Language.ini"), true);
        }

        /// <summary>
        /// A new project as FrmGuideBase.lblNew_Click makes it: the wizard with the given main
        /// type (cBoxMainType index: 0 C5C, 2 C5M, ...) and, where given, cabinet count; OK computes the
        /// mapping and writes SetData\Device.xml, which the editors open. Config\Language.ini
        /// gets the program's shipped settings.
        /// </summary>
        public static void NewProject(int mainType, int cabinetsX = 0, int cabinetsY = 0)
        {
            Settings();
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "SetData"));
            CParaLow_Data para = new CParaLow_Data();
            para.ScreenPara = Enumerable.Range(0, 4).Select(i => new CMainPortData()).ToArray();
            using (FrmGuideSetting wizard = new FrmGuideSetting(para))
            {
                wizard.Show();
                Field<ComboBox>(wizard, "cBoxMainType").SelectedIndex = mainType;
                if (cabinetsX > 0)
                {
                    Field<NumericUpDown>(wizard, "numX").Value = cabinetsX;
                    Field<NumericUpDown>(wizard, "numY").Value = cabinetsY;
                }
                Invoke(wizard, "btnOK_Click");
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
            }
        }
    }
}
