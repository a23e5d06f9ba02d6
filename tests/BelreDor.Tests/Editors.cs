using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using SP.SerialPort;

namespace BelreDor.Tests
{
    /// <summary>
    /// What the editor job tests (jobs 13 to 18) share: an editor on a new project, clicks on its
    /// controls, the working file and the frames the device stand-in logged.
    /// </summary>
    static class Editors
    {
        public const int Colour = 0;       // wizard type C5C, opens FrmContainerC
        public const int ColourMdea = 1;   // C5C-Mdea (video source menu), FrmContainerC
        public const int Micro = 2;        // wizard type C5M, opens FrmContainerM
        public const int MicroMdea = 3;    // C5M-Mdea (video source menu), FrmContainerM

        public static readonly string Device = Path.Combine(Application.StartupPath, "SetData", "Device.xml");

        /// <summary>Sends to the device stand-in's serial port, as Config\sp.xml would set it.</summary>
        public static void Serial()
        {
            CConstant.SPorNet = 0;
            CSPAbstract.SetProperty(DeviceStubFixture.Port, 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
        }

        /// <summary>
        /// A new project of 4 x 3 cabinets of 32 x 32 made by the wizard, opened in the editor
        /// FrmGuideBase opens for its type.
        /// </summary>
        public static Form Open(int type)
        {
            Ui.NewProject(type, 4, 3);
            // the start screen's recent list, which Save adds to
            CConstant.m_listLastFiles = new System.Collections.Generic.List<string>();
            Form editor = type == Micro || type == MicroMdea ? (Form)new FrmContainerM() : new FrmContainerC();
            editor.Show();
            Application.DoEvents();
            return editor;
        }

        /// <summary>A mouse press (or click) on a control of the form, handled by its handler.</summary>
        public static void Click(Form f, string handler, string control = null, MouseButtons button = MouseButtons.Left, int x = 0, int y = 0)
        {
            object sender = control == null ? null : f.GetType().GetField(control, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(f, new object[] { sender, new MouseEventArgs(button, 1, x, y, 0) });
            Application.DoEvents();
        }

        /// <summary>The windows (cabinet groups) of one port, in their order.</summary>
        public static Control[] Windows(Form f, int port)
        {
            return ((System.Collections.IList)Ui.Field<Array>(f, "WinGroup").GetValue(port)).Cast<Control>().ToArray();
        }

        /// <summary>The editor's data of one port (what it saves and sends).</summary>
        public static CMainPortData Port(Form f, int port)
        {
            return Ui.Field<CMainPortData[]>(f, "mainPortData")[port];
        }

        public static CParaLow_Data Saved(string path)
        {
            return (CParaLow_Data)CUtilities.LoadFromXml(path, typeof(CParaLow_Data));
        }

        /// <summary>The data bytes of the frames that start with head (e.g. "serial 55 CA A1").</summary>
        public static byte[][] Frames(DeviceStubFixture device, string head)
        {
            return device.Frames().Where(l => l.StartsWith(head + " ")).Select(l =>
                l.Substring(head.Length + 1).Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray()).ToArray();
        }
    }
}
