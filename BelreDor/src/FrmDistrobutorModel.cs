/*
 * Edits a working copy of the project's distributor port modes and commits it to CParaLow_Data
 * only when OK is pressed. The constructor copies each mode into m_listMode, whose positions match
 * the list box items. Each add, delete, reorder or import changes m_listMode first and then the
 * list box, and selecting an item loads that mode into the editing controls. Load reads the stored
 * selection and port count, and it locks deleting, importing and the port count when the caller
 * set m_bWindowIsNull to false before showing the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using BelreDor.DAL.UI.UIClassData;
using BelreDor.UControl.BaseForm;

namespace BelreDor
{
    /// <summary>
    /// 产品（分配器端口）模式：模式列表的添加、删除、选择，箱体排序（FrmDistrobutorOrder），
    /// 导入导出，以及分配器端口数。确定后写回 CParaLow_Data 的 portMode / SelectIndex /
    /// m_nDisPortNum。屏上还有窗口时（m_bWindowIsNull 为 false）端口数不能修改，模式不能删除或导入。
    /// </summary>
    public class FrmDistrobutorModel : FrmDialog
    {
        /// <summary>
        /// Project data. btnOK_Click writes portMode, SelectIndex and m_nDisPortNum, while
        /// btnImport_Click sets m_bDistrobutorPortModeIsDefault as soon as a file is loaded.
        /// </summary>
        private CParaLow_Data m_para;
        /// <summary>
        /// Working list: index i here is item i of lboxMode, which every handler relies on when it
        /// indexes by SelectedIndex.
        /// </summary>
        private List<CDistrobutorPortMode> m_listMode = new List<CDistrobutorPortMode>();
        private ComponentResourceManager _resources;
        private ListBox lboxMode;
        private TextBox tboxName;
        private NumericUpDown numSizeX, numSizeY, numNumX, numNumY;
        private ComboBox cboxDisPortNum;
        private Label lblFileName;
        private Button btnDel, btnImport;

        /// <summary>
        /// Set by the caller between construction and showing; it is read only in the Load handler.
        /// </summary>
        public bool m_bWindowIsNull { get; set; }

        public FrmDistrobutorModel(CParaLow_Data para)
        {
            m_para = para;
            m_bWindowIsNull = true;
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            // The dialog edits copies; the project data changes only on OK.
            foreach (CDistrobutorPortMode mode in para.portMode)
            {
                CDistrobutorPortMode copy = new CDistrobutorPortMode();
                copy.copyMode(mode);
                m_listMode.Add(copy);
            }
            this.Text = Application.ProductName;
            this.ClientSize = new Size(520, 340);
            lboxMode = new ListBox() { Location = new Point(15, 15), Size = new Size(220, 250), ForeColor = Color.Black };
            lblFileName = new Label() { Location = new Point(15, 270), Size = new Size(220, 20) };
            tboxName = new TextBox() { Location = new Point(350, 15), Width = 150 };
            this.Controls.AddRange(new Control[] { lboxMode, lblFileName, tboxName,
                new Label() { Text = "名称:", Location = new Point(250, 18), AutoSize = true },
                new Label() { Text = "箱体尺寸 X/Y:", Location = new Point(250, 50), AutoSize = true },
                new Label() { Text = "箱体数量 X/Y:", Location = new Point(250, 82), AutoSize = true },
                new Label() { Text = "分配器端口数:", Location = new Point(250, 150), AutoSize = true } });
            // Defaults for a new mode are a 64 x 64 unit size and a 1 x 2 unit layout. Sizes go up
            // to 1024 and counts up to 64, all starting from 1.
            numSizeX = AddNum(350, 47, 1024, 64);
            numSizeY = AddNum(428, 47, 1024, 64);
            numNumX = AddNum(350, 79, 64, 1);
            numNumY = AddNum(428, 79, 64, 2);
            cboxDisPortNum = new ComboBox() { Location = new Point(350, 147), Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
            // Item i shows 8 - i. Out-of-range counts are clamped on load: a stored 0 lands on
            // index 7 and shows 1, and a stored 9 lands on index 0 and shows 8.
            for (int i = 8; i >= 1; i--)
            {
                cboxDisPortNum.Items.Add(i.ToString());
            }
            this.Controls.Add(cboxDisPortNum);
            this.Controls.AddRange(new Control[] {
                NewButton("添加", 250, 112, btnAdd_Click), btnDel = NewButton("删除", 330, 112, btnDel_Click), NewButton("箱体排序", 410, 112, btnOrder_Click),
                btnImport = NewButton("导入", 250, 190, btnImport_Click), NewButton("导出", 330, 190, btnExport_Click),
                NewButton("确定", 330, 295, btnOK_Click), NewButton("取消", 420, 295, btnCancel_Click) });
            lboxMode.SelectedIndexChanged += lboxMode_SelectedIndexChanged;
            this.Load += FrmDistrobutorModel_Load;
        }

        private NumericUpDown AddNum(int x, int y, int max, int value)
        {
            NumericUpDown num = new NumericUpDown() { Location = new Point(x, y), Width = 72, Minimum = 1, Maximum = max, Value = value };
            this.Controls.Add(num);
            return num;
        }

        private Button NewButton(string text, int x, int y, EventHandler click)
        {
            Button btn = new Button() { Text = text, Location = new Point(x, y), Size = new Size(75, 28), ForeColor = SystemColors.ControlText };
            btn.Click += click;
            return btn;
        }

        private void FrmDistrobutorModel_Load(object sender, EventArgs e)
        {
            // The combo lists 8 down to 1, so the port count picks index 8 - n, as in the mapping wizard.
            cboxDisPortNum.SelectedIndex = Math.Max(0, Math.Min(7, 8 - m_para.m_nDisPortNum));
            // Windows keep the index of their mode (T10DisMode), so the list may only shrink or be
            // replaced while the screen has no window.
            cboxDisPortNum.Enabled = m_bWindowIsNull;
            btnDel.Enabled = m_bWindowIsNull;
            btnImport.Enabled = m_bWindowIsNull;
            ListInit();
            // A stored SelectIndex past the end leaves nothing selected, so the fields keep their
            // defaults and OK then stores index 0.
            if (m_para.SelectIndex < lboxMode.Items.Count)
            {
                lboxMode.SelectedIndex = m_para.SelectIndex;
            }
        }

        private void ListInit()
        {
            lboxMode.Items.Clear();
            foreach (CDistrobutorPortMode mode in m_listMode)
            {
                lboxMode.Items.Add(mode.ModeName);
            }
        }

        private void lboxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items in ListInit can raise this handler with -1; nothing is loaded
            // then.
            if (lboxMode.SelectedIndex < 0)
            {
                return;
            }
            CDistrobutorPortMode mode = m_listMode[lboxMode.SelectedIndex];
            tboxName.Text = mode.ModeName;
            // Stored values are clamped into each control's range, since NumericUpDown throws when
            // Value is set outside Minimum..Maximum.
            numSizeX.Value = Math.Max(1, Math.Min(numSizeX.Maximum, mode.ScanSize.X));
            numSizeY.Value = Math.Max(1, Math.Min(numSizeY.Maximum, mode.ScanSize.Y));
            numNumX.Value = Math.Max(1, Math.Min(numNumX.Maximum, mode.ScanNumber.X));
            numNumY.Value = Math.Max(1, Math.Min(numNumY.Maximum, mode.ScanNumber.Y));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The trimmed name must be non-empty and unique in the working list; the comparison is
            // case-sensitive.
            if (tboxName.Text.Trim().Equals(""))
            {
                MessageBox.Show(_resources.GetString("String54"), _resources.GetString("String55"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (m_listMode.Exists(m => m.ModeName == tboxName.Text.Trim()))
            {
                MessageBox.Show(_resources.GetString("String57"), _resources.GetString("String55"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A new mode is wired in plain row order with no rotation, as the mapping wizard builds its modes.
            CDistrobutorPortMode mode = new CDistrobutorPortMode();
            mode.ModeName = tboxName.Text.Trim();
            mode.ScanSize = new Point((int)numSizeX.Value, (int)numSizeY.Value);
            mode.ScanNumber = new Point((int)numNumX.Value, (int)numNumY.Value);
            // Mode size is unit size times unit count: 64 x 64 units in a 1 x 2 layout give 64 x
            // 128.
            mode.m_szModeSize = new Size(mode.ScanSize.X * mode.ScanNumber.X, mode.ScanSize.Y * mode.ScanNumber.Y);
            Size size;
            C_CaculateForWindow calculate = new C_CaculateForWindow();
            // The mode is refused when JudgeMode returns false for that size; the size it outputs
            // is not used.
            if (!calculate.JudgeMode(mode.m_szModeSize, 0, out size))
            {
                MessageBox.Show("端口带载已经越界，请重新输入", _resources.GetString("String55"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Physical addresses start as the identity 0..n-1 and every rotation byte starts as 0.
            // With 1 x 2 units n is 2, giving phyAddress {0, 1}.
            int n = mode.ScanNumber.X * mode.ScanNumber.Y;
            mode.phyAddress = new int[n];
            for (int i = 0; i < n; i++)
            {
                mode.phyAddress[i] = i;
            }
            mode.Rotation = new byte[n];
            mode.CellPoint = calculate.ConnectMode2AddressArray(mode.ScanNumber.X, mode.ScanNumber.Y, 0);
            mode.viewAddress = calculate.GetViewAddress(mode.ScanNumber, 0, mode.ScanSize);
            m_listMode.Add(mode);
            lboxMode.Items.Add(mode.ModeName);
            // Selecting the new entry raises SelectedIndexChanged, which reloads the fields from
            // the mode just added.
            lboxMode.SelectedIndex = lboxMode.Items.Count - 1;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // At least one mode stays, since the editor builds new windows from the selected one.
            if (lboxMode.SelectedIndex < 0 || m_listMode.Count <= 1)
            {
                return;
            }
            // After removal the list box is rebuilt from m_listMode and the first mode is
            // selected, whichever one was removed.
            m_listMode.RemoveAt(lboxMode.SelectedIndex);
            ListInit();
            lboxMode.SelectedIndex = 0;
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
            int n = lboxMode.SelectedIndex;
            if (n < 0)
            {
                return;
            }
            // The order dialog receives the working copy. On OK its ModeData replaces the entry at
            // the same index and the name is refreshed in the list box.
            FrmDistrobutorOrder frm = new FrmDistrobutorOrder(m_listMode[n]);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                m_listMode[n] = frm.ModeData;
                lboxMode.Items[n] = frm.ModeData.ModeName;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog() { Filter = "xml(*.xml*)|*.xml*" };
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // A file that does not load, or holds no modes, changes nothing. A good file replaces
            // the whole working list rather than adding to it, and the first mode is then
            // selected.
            CDistrobutorInfo info = CUtilities.LoadFromXml(dlg.FileName, typeof(CDistrobutorInfo)) as CDistrobutorInfo;
            if (info == null || info.pdList == null || info.pdList.Count == 0)
            {
                MessageBox.Show("文件错误,导入失败!", Application.ProductName);
                return;
            }
            m_listMode = info.pdList;
            // As with the product list: only default.xml counts as the default mode list.
            m_para.m_bDistrobutorPortModeIsDefault = dlg.SafeFileName.ToLower() == "default.xml";
            lblFileName.Text = System.IO.Path.GetFileNameWithoutExtension(dlg.SafeFileName);
            ListInit();
            lboxMode.SelectedIndex = 0;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog() { Filter = "xml(*.xml*)|*.xml*", DefaultExt = "xml" };
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Exports the working list, including unsaved edits, together with the project's
            // lightmode.
            CDistrobutorInfo info = new CDistrobutorInfo() { pdList = m_listMode, modedata = m_para.lightmode };
            if (!CUtilities.SaveToXml(dlg.FileName, info))
            {
                MessageBox.Show("文件错误,导出失败!", Application.ProductName);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Import refuses empty files and delete keeps one mode, so the list can only be empty
            // here when the project had no modes to begin with. OK is then ignored and the dialog
            // stays open.
            if (m_listMode.Count == 0)
            {
                return;
            }
            // The working list itself becomes the project's list, so the copies made in the
            // constructor are what the project keeps.
            m_para.portMode = m_listMode;
            m_para.SelectIndex = Math.Max(0, lboxMode.SelectedIndex);
            // Index 3 shows 5 and stores 8 - 3 = 5.
            m_para.m_nDisPortNum = 8 - cboxDisPortNum.SelectedIndex;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
