/*
 * Hosts five correction pages that share one ICorrection instance, and swaps them into a single
 * panel when a toolbar button is clicked. The constructor creates each page once, so a page keeps
 * its state between switches. Each click handler clears panel1 and docks its own page to fill it.
 * It then highlights its own button and resets the other four. Loading the form runs the check
 * button's handler, so that page shows first.
 */
using BelreDor.Interface;
using BelreDor.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelreDor.Correction
{
    /// <summary>
    /// 校正功能窗口
    /// </summary>
    public class FrmCorrection : Form
    {
        /// <summary>
        /// 显示校正子窗口
        /// </summary>
        private UserControl_DisplayCheck _displaycheck;
        /// <summary>
        /// 显示设定子窗口
        /// </summary>
        private UserControl_DisplaySeting _displaysetting;
        /// <summary>
        /// 点校核子窗口
        /// </summary>
        private UserControl_PointCheck _pointcheck;
        /// <summary>
        /// 上传下载子窗口
        /// </summary>
        private UserControl_UpandLoad _upandload;
        /// <summary>
        /// 多机校正子窗口
        /// </summary>
        private UserControl_MultTest _multtest;

        /// <summary>
        /// 接口
        /// </summary>
        private ICorrection _icorrection;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="icorrection"></param>
        public FrmCorrection(ICorrection icorrection)
        {
            // Every page receives this same ICorrection, so all five pages work through one shared
            // object.
            _icorrection = icorrection;
            InitializeComponent();
            this.Text = Application.ProductName;
            //加载子窗口
            _displaycheck = new UserControl_DisplayCheck(_icorrection);
            _displaysetting = new UserControl_DisplaySeting(_icorrection);
            _pointcheck = new UserControl_PointCheck(_icorrection);
            _upandload = new UserControl_UpandLoad(_icorrection);
            _multtest = new UserControl_MultTest(_icorrection);
        }

        #region 使用方法

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCorrection_Load(object sender, EventArgs e)
        {
            // Reuses the check button's handler to show that page first; the handler ignores
            // sender and e, so passing the form's load arguments has no effect on it.
            tsbCheck_Click(sender, e);
        }

        /// <summary>
        /// 现实校正窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCheck_Click(object sender, EventArgs e)
        {
            // Controls.Clear only detaches the previous page; its field still references it, so it
            // can be added back later unchanged.
            panel1.Controls.Clear();
            panel1.Controls.Add(_displaycheck);
            _displaycheck.BackColor = Color.White;
            _displaycheck.Dock = DockStyle.Fill;//子窗体自动填满panel1的内容
            // The selected button gets opaque dark blue with white text, and every other button
            // goes back to light gray with black text; all five handlers repeat this pattern for
            // their own button, so adding a page means updating each of them.
            tsbCheck.BackColor = Color.FromArgb(255, 0, 0, 100);
            tsbCheck.ForeColor = Color.White;
            tsbSet.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbSet.ForeColor = Color.Black;
            tsbPoint.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbPoint.ForeColor = Color.Black;
            tsbUpandDown.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbUpandDown.ForeColor = Color.Black;
            tsbMultTest.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbMultTest.ForeColor = Color.Black;
        }

        /// <summary>
        /// 显示设置窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSet_Click(object sender, EventArgs e)
        {
            // Follows the same swap as tsbCheck_Click, but shows _displaysetting and highlights
            // tsbSet.
            panel1.Controls.Clear();
            panel1.Controls.Add(_displaysetting);
            _displaysetting.BackColor = Color.White;
            _displaysetting.Dock = DockStyle.Fill;
            tsbSet.BackColor = Color.FromArgb(255, 0, 0, 100);
            tsbSet.ForeColor = Color.White;
            tsbPoint.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbPoint.ForeColor = Color.Black;
            tsbUpandDown.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbUpandDown.ForeColor = Color.Black;
            tsbCheck.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbCheck.ForeColor = Color.Black;
            tsbMultTest.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbMultTest.ForeColor = Color.Black;
        }

        /// <summary>
        /// 显示点校核窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPoint_Click(object sender, EventArgs e)
        {
            // Follows the same swap as tsbCheck_Click, but shows _pointcheck and highlights
            // tsbPoint.
            panel1.Controls.Clear();
            panel1.Controls.Add(_pointcheck);
            _pointcheck.BackColor = Color.White;
            _pointcheck.Dock = DockStyle.Fill;
            tsbPoint.BackColor = Color.FromArgb(255, 0, 0, 100);
            tsbPoint.ForeColor = Color.White;
            tsbSet.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbSet.ForeColor = Color.Black;
            tsbUpandDown.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbUpandDown.ForeColor = Color.Black;
            tsbCheck.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbCheck.ForeColor = Color.Black;
            tsbMultTest.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbMultTest.ForeColor = Color.Black;
        }

        /// <summary>
        /// 显示上传下载窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbUpandDown_Click(object sender, EventArgs e)
        {
            // Follows the same swap as tsbCheck_Click, but shows _upandload and highlights
            // tsbUpandDown.
            panel1.Controls.Clear();
            panel1.Controls.Add(_upandload);
            _upandload.BackColor = Color.White;
            _upandload.Dock = DockStyle.Fill;
            tsbUpandDown.BackColor = Color.FromArgb(255, 0, 0, 100);
            tsbUpandDown.ForeColor = Color.White;
            tsbPoint.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbPoint.ForeColor = Color.Black;
            tsbSet.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbSet.ForeColor = Color.Black;
            tsbCheck.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbCheck.ForeColor = Color.Black;
            tsbMultTest.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbMultTest.ForeColor = Color.Black;
        }

        /// <summary>
        /// 显示多机校正窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbMultTest_Click(object sender, EventArgs e)
        {
            // Follows the same swap as tsbCheck_Click, but shows _multtest and highlights
            // tsbMultTest.
            panel1.Controls.Clear();
            panel1.Controls.Add(_multtest);
            _multtest.BackColor = Color.White;
            _multtest.Dock = DockStyle.Fill;
            tsbMultTest.BackColor = Color.FromArgb(255, 0, 0, 100);
            tsbMultTest.ForeColor = Color.White;
            tsbSet.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbSet.ForeColor = Color.Black;
            tsbPoint.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbPoint.ForeColor = Color.Black;
            tsbUpandDown.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbUpandDown.ForeColor = Color.Black;
            tsbCheck.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbCheck.ForeColor = Color.Black;
        }

        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The toolbar shows its buttons in the order check, set, multi-test, up and down, point,
        /// and each button's Click is wired to the handler of the same name.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton tsbCheck;
        private ToolStripButton tsbSet;
        private ToolStripButton tsbPoint;
        private ToolStripButton tsbUpandDown;
        /// <summary>
        /// This panel holds whichever page is selected, and each click handler empties it before
        /// adding one page.
        /// </summary>
        private Panel panel1;
        private ToolStripPanel BottomToolStripPanel;
        private ToolStripPanel TopToolStripPanel;
        private ToolStripPanel RightToolStripPanel;
        private ToolStripPanel LeftToolStripPanel;
        private ToolStripContentPanel ContentPanel;
        private StatusStrip statusStrip1;
        private ToolStripButton tsbMultTest;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCorrection));
            this.BottomToolStripPanel = new ToolStripPanel();
            this.TopToolStripPanel = new ToolStripPanel();
            this.toolStrip1 = new ToolStrip();
            this.tsbCheck = new ToolStripButton();
            this.tsbSet = new ToolStripButton();
            this.tsbMultTest = new ToolStripButton();
            this.tsbUpandDown = new ToolStripButton();
            this.tsbPoint = new ToolStripButton();
            this.RightToolStripPanel = new ToolStripPanel();
            this.LeftToolStripPanel = new ToolStripPanel();
            this.ContentPanel = new ToolStripContentPanel();
            this.panel1 = new Panel();
            this.statusStrip1 = new StatusStrip();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BottomToolStripPanel
            // 
            resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            // 
            // TopToolStripPanel
            // 
            resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbCheck,
            this.tsbSet,
            this.tsbMultTest,
            this.tsbUpandDown,
            this.tsbPoint});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            // 
            // tsbCheck
            // 
            resources.ApplyResources(this.tsbCheck, "tsbCheck");
            this.tsbCheck.Image = Resources._72;
            this.tsbCheck.Name = "tsbCheck";
            this.tsbCheck.Click += new EventHandler(this.tsbCheck_Click);
            // 
            // tsbSet
            // 
            resources.ApplyResources(this.tsbSet, "tsbSet");
            this.tsbSet.Image = Resources._42;
            this.tsbSet.Name = "tsbSet";
            this.tsbSet.Click += new EventHandler(this.tsbSet_Click);
            // 
            // tsbMultTest
            // 
            resources.ApplyResources(this.tsbMultTest, "tsbMultTest");
            this.tsbMultTest.Image = Resources._89;
            this.tsbMultTest.Name = "tsbMultTest";
            this.tsbMultTest.Click += new EventHandler(this.tsbMultTest_Click);
            // 
            // tsbUpandDown
            // 
            resources.ApplyResources(this.tsbUpandDown, "tsbUpandDown");
            this.tsbUpandDown.Image = Resources._18;
            this.tsbUpandDown.Name = "tsbUpandDown";
            this.tsbUpandDown.Click += new EventHandler(this.tsbUpandDown_Click);
            // 
            // tsbPoint
            // 
            resources.ApplyResources(this.tsbPoint, "tsbPoint");
            this.tsbPoint.BackColor = SystemColors.Control;
            this.tsbPoint.Image = Resources._65;
            this.tsbPoint.Name = "tsbPoint";
            this.tsbPoint.Click += new EventHandler(this.tsbPoint_Click);
            // 
            // RightToolStripPanel
            // 
            resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            // 
            // LeftToolStripPanel
            // 
            resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.BackColor = Color.White;
            this.statusStrip1.Name = "statusStrip1";
            // 
            // FrmCorrection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 92, 157);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmCorrection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.FrmCorrection_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
