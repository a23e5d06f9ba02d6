using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BelreDor
{
    /// <summary>
    /// 关于：程序名、版本、版权、公司和说明，取自程序集的特性。
    /// </summary>
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            this.Text = "关于 " + Application.ProductName;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(360, 200);
            // The version comes from the assembly name; the last three lines come from assembly
            // attributes through Attr.
            string[] lines = {
                Application.ProductName,
                "版本 " + asm.GetName().Version,
                Attr<AssemblyCopyrightAttribute>(asm, a => a.Copyright),
                Attr<AssemblyCompanyAttribute>(asm, a => a.Company),
                Attr<AssemblyDescriptionAttribute>(asm, a => a.Description) };
            for (int i = 0; i < lines.Length; i++)
            {
                // One fixed-size label per line, 25 pixels apart, starting at y = 15.
                this.Controls.Add(new Label() { Text = lines[i], Location = new Point(20, 15 + i * 25), Size = new Size(320, 22) });
            }
            Button btnOK = new Button() { Text = "确定", Location = new Point(260, 160), Size = new Size(80, 26), DialogResult = DialogResult.OK };
            this.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
            // Enter and Esc both close through the same button, so the dialog returns OK either
            // way.
            this.CancelButton = btnOK;
        }

        private static string Attr<T>(Assembly asm, Func<T, string> get) where T : Attribute
        {
            object[] attrs = asm.GetCustomAttributes(typeof(T), false);
            // Returns an empty string when the attribute is absent; otherwise returns the property
            // picked by get from the first one.
            return attrs.Length == 0 ? "" : get((T)attrs[0]);
        }
    }
}
