namespace BelreDor.VCS {
    public class FrmVcsAdvancedSettingNew : BelreDor.UControl.BaseForm.FrmDialog
    {
        private BelreDor.DAL.UI.CVcsAdvancedData m_cScanAdvancedData;

        private System.ComponentModel.ComponentResourceManager _resources;

        private bool m_bInitEnd;

        private SelectScanData m_cSelectScanData;

        private string m_strReadFileName;

        private int My_PassCount;

        private BelreDor.VCS.FrmVcsDebug m_frmVcsDebug;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.ComboBox cboxFrame;

        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.ComboBox cboxRgbOrder;

        private System.Windows.Forms.Button btnGamma;

        private System.Windows.Forms.Button btnCurrentGain;

        private System.Windows.Forms.GroupBox groupBox1;

        private System.Windows.Forms.Label lblConfigInfo;

        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.LinkLabel linkLblFileName;

        private System.Windows.Forms.Label label7;

        private System.Windows.Forms.GroupBox groupBox2;

        private System.Windows.Forms.Button btnAptitude;

        private System.Windows.Forms.Button btnBackRead;

        private System.Windows.Forms.Button btnSaveScan;

        private System.Windows.Forms.Button btnSendScan;

        private System.Windows.Forms.Button btnImport;

        private System.Windows.Forms.Button btnSaveFile;

        private System.ComponentModel.BackgroundWorker bwSend;

        private System.ComponentModel.BackgroundWorker bwRead;

        private System.Windows.Forms.GroupBox groupBox3;

        private System.Windows.Forms.Label lblRefreshRate;

        private System.Windows.Forms.Label label15;

        private System.Windows.Forms.Label lblErrorTip;

        private System.Windows.Forms.ComboBox cBoxRotation;

        private System.Windows.Forms.Label label20;

        private System.Windows.Forms.ComboBox cBoxNoSign;

        private System.Windows.Forms.Label label21;

        private System.Windows.Forms.Label lblICType;

        private System.Windows.Forms.ComboBox cboxShowMode;

        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Label label8;

        private System.Windows.Forms.ContextMenuStrip ctmsChipType;

        private System.Windows.Forms.ToolStripMenuItem NormalSingleLine;

        private System.Windows.Forms.ToolStripMenuItem DifferentialSingleLine;

        private System.Windows.Forms.ToolStripMenuItem NormalDoubleLine;

        private System.Windows.Forms.ToolStripMenuItem DifferentialDoubleLine;

        private System.Windows.Forms.ToolStripMenuItem GW6202b;

        private System.Windows.Forms.ToolStripMenuItem GW6205;

        private System.Windows.Forms.ToolStripMenuItem UCS1903B;

        private System.Windows.Forms.ToolStripMenuItem UCS2903;

        private System.Windows.Forms.ToolStripMenuItem UCS1909B;

        private System.Windows.Forms.ToolStripMenuItem UCS8903;

        private System.Windows.Forms.ToolStripMenuItem UCS9809;

        private System.Windows.Forms.ToolStripMenuItem UCS9812;

        private System.Windows.Forms.ToolStripMenuItem UCS2909;

        private System.Windows.Forms.ToolStripMenuItem UCS1912B;

        private System.Windows.Forms.ToolStripMenuItem UCS2912;

        private System.Windows.Forms.ToolStripMenuItem UCS9806;

        private System.Windows.Forms.ToolStripMenuItem SM16703P;

        private System.Windows.Forms.ToolStripMenuItem SM16803P;

        private System.Windows.Forms.ToolStripMenuItem XT1511;

        private System.Windows.Forms.ToolStripMenuItem UCS5603;

        private System.Windows.Forms.ToolStripMenuItem TM1914;

        private System.Windows.Forms.ToolStripMenuItem WS2811;

        private System.Windows.Forms.ToolStripMenuItem WS2813;

        private System.Windows.Forms.ToolStripMenuItem SK6812;

        private System.Windows.Forms.ToolStripMenuItem UCS512B;

        private System.Windows.Forms.ToolStripMenuItem UCS512B3;

        private System.Windows.Forms.ToolStripMenuItem UCS512B4;

        private System.Windows.Forms.ToolStripMenuItem UCS512C1;

        private System.Windows.Forms.ToolStripMenuItem UCS512C;

        private System.Windows.Forms.ToolStripMenuItem UCS512T;

        private System.Windows.Forms.ToolStripMenuItem MY9933;

        private System.Windows.Forms.ToolStripMenuItem MY9221;

        private System.Windows.Forms.ToolStripMenuItem MY9231;

        private System.Windows.Forms.ToolStripMenuItem MBI6203;

        private System.Windows.Forms.ComboBox cbxGraybit;

        private System.Windows.Forms.Label lblGraybit;

        private System.Windows.Forms.ToolStripMenuItem UCS512A1;

        private System.Windows.Forms.ToolStripMenuItem UCS512A2;

        private System.Windows.Forms.ToolStripMenuItem UCS512C0;

        private System.Windows.Forms.ToolStripMenuItem MBI6033;

        private System.Windows.Forms.ToolStripMenuItem ICND2110;

        private System.Windows.Forms.ToolStripMenuItem SM16813P;

        public FrmVcsAdvancedSettingNew() {
            this.InitializeComponent();
            this._resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBoxLanguage));
            this.m_bInitEnd = false;
        }

        private void FrmVcsAdvancedSetting_Load(object sender, System.EventArgs e) {
            this.Text = System.Windows.Forms.Application.ProductName;
            this.m_cScanAdvancedData = new BelreDor.DAL.UI.CVcsAdvancedData();
            string strName = System.Windows.Forms.Application.StartupPath + "\\SetData\\vcsConfig.ycfg";
            string strText;
            if ((this.m_cScanAdvancedData.LoadFile(strName) == (BelreDor.DAL.UI.CVcsAdvancedData.LOADFILE.LOADFILE_SUCCESS))) {
                this.linkLblFileName.Text = "config.ycfg";
                strText = (BelreDor.BLL.GUI.CVcsTool.InttraslateName(this.m_cScanAdvancedData.m_nChipType) + " ");
                strText = (strText + (this._resources.GetString("String167") + (this.m_cScanAdvancedData.m_nDataGroup.ToString() + (" " + (this._resources.GetString("String239") + ((" X:" + (this.m_cScanAdvancedData.m_nLoadX.ToString() + " Y:")) + (this.m_cScanAdvancedData.m_nLoadY.ToString() + (" " + (this._resources.GetString("String168") + ((this.m_cScanAdvancedData.m_nDotX.ToString() + " Y:") + (this.m_cScanAdvancedData.m_nDotY.ToString() + " ")))))))))));
                this.lblConfigInfo.Text = strText;
            }
            else {
                this.m_cScanAdvancedData.GenDefaultGamma();
            }
            this.lblICType.Text = BelreDor.BLL.GUI.CVcsTool.InttraslateName(this.m_cScanAdvancedData.m_nChipType);
            this.cboxShowMode.SelectedIndex = this.m_cScanAdvancedData.m_nDrivingMode;
            if ((((this.m_cScanAdvancedData.m_nChipType == 0) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 1) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 2) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 3) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 4) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 8) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 9) 
                        || (this.m_cScanAdvancedData.m_nChipType == 10)))))))))) {
                this.cboxShowMode.Enabled = true;
                this.cboxShowMode.SelectedIndex = this.m_cScanAdvancedData.m_nDrivingMode;
            }
            else {
                this.cboxShowMode.Enabled = false;
                this.cboxShowMode.SelectedIndex = 0;
            }
            if ((((this.m_cScanAdvancedData.m_nChipType == 31) 
                        || (this.m_cScanAdvancedData.m_nChipType == 32)))) {
                this.cbxGraybit.DataSource = new string[] {
                        "8",
                        "12",
                        "14",
                        "16"};
                this.lblGraybit.Visible = true;
                this.cbxGraybit.Visible = true;
                this.cbxGraybit.SelectedItem = this.m_cScanAdvancedData.m_nGrayBit.ToString();
            }
            else if ((this.m_cScanAdvancedData.m_nChipType == 33)) {
                this.cbxGraybit.DataSource = new string[] {
                        "10",
                        "16"};
                this.lblGraybit.Visible = true;
                this.cbxGraybit.Visible = true;
                this.cbxGraybit.SelectedItem = this.m_cScanAdvancedData.m_nGrayBit.ToString();
            }
            else {
                this.lblGraybit.Visible = false;
                this.cbxGraybit.Visible = false;
            }
            if ((((this.m_cScanAdvancedData.m_nChipType == 6) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 7) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 11) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 13) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 20) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 15) 
                        || (this.m_cScanAdvancedData.m_nChipType == 35))))))))) {
                this.btnCurrentGain.Enabled = true;
            }
            else {
                this.btnCurrentGain.Enabled = false;
            }
            if ((this.m_cScanAdvancedData.m_nFrameNum == 60)) {
                this.cboxFrame.SelectedIndex = 0;
            }
            else {
                this.cboxFrame.SelectedIndex = 1;
            }
            this.cBoxRotation.SelectedIndex = this.m_cScanAdvancedData.m_nImageDisplay;
            this.cboxRgbOrder.SelectedIndex = this.m_cScanAdvancedData.m_nRgbOrder;
            this.cBoxNoSign.SelectedIndex = this.m_cScanAdvancedData.m_nNoSign;
            double rate = this.m_cScanAdvancedData.m_nRefreshArray[m_cScanAdvancedData.m_nChipType];
            double num = (16 - this.m_cScanAdvancedData.m_nGrayBit);
            if ((this.m_cScanAdvancedData.m_nChipType == 31)) {
                double Refreshrate = System.Math.Pow(rate, num);
                this.lblRefreshRate.Text = ((Refreshrate * 1000) + "Hz");
            }
            else if ((this.m_cScanAdvancedData.m_nChipType == 32)) {
                double Refreshrate = System.Math.Pow(rate, (num + 1));
                this.lblRefreshRate.Text = ((Refreshrate * 1000) + "Hz");
            }
            else {
                this.lblRefreshRate.Text = ((this.m_cScanAdvancedData.m_nRefreshArray[this.m_cScanAdvancedData.m_nChipType] * 1000) + "Hz");
            }
            if ((!this.m_cScanAdvancedData.CalConfigCoefficient())) {
                this.lblErrorTip.Visible = true;
            }
            else {
                this.lblErrorTip.Visible = false;
            }
            this.m_bInitEnd = true;
        }

        private void cboxFrame_SelectionChangeCommitted(object sender, System.EventArgs e) {
            if ((this.cboxFrame.SelectedIndex == 0)) {
                this.m_cScanAdvancedData.m_nFrameNum = 60;
            }
            else {
                this.m_cScanAdvancedData.m_nFrameNum = 30;
            }
            if ((!this.m_cScanAdvancedData.CalConfigCoefficient())) {
                this.lblErrorTip.Visible = true;
            }
            else {
                this.lblErrorTip.Visible = false;
            }
        }

        private void cboxRgbOrder_SelectionChangeCommitted(object sender, System.EventArgs e) {
            this.m_cScanAdvancedData.m_nRgbOrder = this.cboxRgbOrder.SelectedIndex;
        }

        private void btnCurrentGain_Click(object sender, System.EventArgs e) {
            BelreDor.VCS.FrmCurrentGain frmCurrentGain = null;
            if ((this.m_cScanAdvancedData.m_nChipType == 35)) {
                frmCurrentGain = new FrmCurrentGain(this.m_cScanAdvancedData.m_byRegARed, this.m_cScanAdvancedData.m_byRegAGreen, this.m_cScanAdvancedData.m_byRegABlue, 255);
            }
            else {
                frmCurrentGain = new FrmCurrentGain(this.m_cScanAdvancedData.m_byRegARed, this.m_cScanAdvancedData.m_byRegAGreen, this.m_cScanAdvancedData.m_byRegABlue, 15);
            }
            if ((frmCurrentGain.ShowDialog() == System.Windows.Forms.DialogResult.OK)) {
                this.m_cScanAdvancedData.m_byRegARed = ((byte)(frmCurrentGain.m_nRed));
                this.m_cScanAdvancedData.m_byRegAGreen = ((byte)(frmCurrentGain.m_nGreen));
                this.m_cScanAdvancedData.m_byRegABlue = ((byte)(frmCurrentGain.m_nBlue));
            }
        }

        private void btnAptitude_Click(object sender, System.EventArgs e) {
            BelreDor.DAL.UI.CVcsAdvancedData cVcsAdvancedData = new BelreDor.DAL.UI.CVcsAdvancedData();
            cVcsAdvancedData.CopyAptitude(this.m_cScanAdvancedData);
            BelreDor.VCS.FrmVcsAptitudeBase dlg = new BelreDor.VCS.FrmVcsAptitudeBase(cVcsAdvancedData);
            if ((dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)) {
                this.m_cScanAdvancedData.CopyAptitude(cVcsAdvancedData);
                this.m_cScanAdvancedData.LoadAptitudePriraVia(dlg.GetPriraVia());
                this.refreshWindowFrom(true);
                this.btnSendScan_Click(sender, e);
            }
        }

        private void btnGamma_Click(object sender, System.EventArgs e) {
            BelreDor.VCS.FrmVcsGamma frmGamma = new BelreDor.VCS.FrmVcsGamma(this.m_cScanAdvancedData);
            frmGamma.ShowDialog(this);
        }

        private void btnImport_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = "ycfg files (*.ycfg)|*.ycfg";
            if ((openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)) {
                return;
            }
            if ((this.m_cScanAdvancedData.LoadFile(openFileDialog.FileName) == (BelreDor.DAL.UI.CVcsAdvancedData.LOADFILE.LOADFILE_SUCCESS))) {
                this.linkLblFileName.Text = System.IO.Path.GetFileName(openFileDialog.FileName);
                this.refreshWindowFrom(true);
                return;
            }
            System.Windows.Forms.MessageBox.Show(this._resources.GetString("String171"), this._resources.GetString("String55"));
        }

        private void btnSaveFile_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = "ycfg files (*.ycfg)|*.ycfg";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            if ((saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)) {
                return;
            }
            string strSavePath = saveFileDialog.FileName;
            this.m_cScanAdvancedData.SaveFile(strSavePath);
        }

        private void btnBackRead_Click(object sender, System.EventArgs e) {
            BelreDor.VCS.FrmSelectScanCard1 frmSelectScanCard = new BelreDor.VCS.FrmSelectScanCard1(true);
            if ((frmSelectScanCard.ShowDialog() != System.Windows.Forms.DialogResult.OK)) {
                return;
            }
            this.m_strReadFileName = System.Windows.Forms.Application.StartupPath + "\\SetData\\vcscConfig.ycfg";
            frmSelectScanCard.GetSendCard(ref this.m_cSelectScanData.m_nMode, ref this.m_cSelectScanData.m_nMainPort, ref this.m_cSelectScanData.m_nStartIndex, ref this.m_cSelectScanData.m_nEndIndex);
            if ((this.bwRead.IsBusy != true)) {
                this.bwRead.RunWorkerAsync();
                System.Collections.Generic.List<string> worklist = new System.Collections.Generic.List<string>();
                worklist.Add(this._resources.GetString("String172"));
                worklist.Add(this._resources.GetString("String173"));
                worklist.Add(this._resources.GetString("String174"));
                BelreDor.FrmWorkProgress dlg = new BelreDor.FrmWorkProgress(worklist, bwRead, true, true);
                dlg.ShowDialog();
            }
        }

        private void btnSendScan_Click(object sender, System.EventArgs e) {
            BelreDor.VCS.FrmSelectScanCard1 frmSelectScanCard = new BelreDor.VCS.FrmSelectScanCard1(false);
            if ((frmSelectScanCard.ShowDialog() != System.Windows.Forms.DialogResult.OK)) {
                return;
            }
            frmSelectScanCard.GetSendCard(ref this.m_cSelectScanData.m_nMode, ref this.m_cSelectScanData.m_nMainPort, ref this.m_cSelectScanData.m_nStartIndex, ref this.m_cSelectScanData.m_nEndIndex);
            if ((this.bwSend.IsBusy != true)) {
                this.bwSend.RunWorkerAsync(false);
                System.Collections.Generic.List<string> worklist = new System.Collections.Generic.List<string>();
                worklist.Add(this._resources.GetString("String156"));
                worklist.Add(this._resources.GetString("String24"));
                worklist.Add(this._resources.GetString("String25"));
                BelreDor.FrmWorkProgress dlg = new BelreDor.FrmWorkProgress(worklist, bwSend, true, true);
                dlg.ShowDialog();
            }
        }

        private void btnSaveScan_Click(object sender, System.EventArgs e) {
            BelreDor.VCS.FrmSelectScanCard1 frmSelectScanCard = new BelreDor.VCS.FrmSelectScanCard1(false);
            if ((frmSelectScanCard.ShowDialog() != System.Windows.Forms.DialogResult.OK)) {
                return;
            }
            frmSelectScanCard.GetSendCard(ref this.m_cSelectScanData.m_nMode, ref this.m_cSelectScanData.m_nMainPort, ref this.m_cSelectScanData.m_nStartIndex, ref this.m_cSelectScanData.m_nEndIndex);
            if ((this.bwSend.IsBusy != true)) {
                this.bwSend.RunWorkerAsync(true);
                System.Collections.Generic.List<string> worklist = new System.Collections.Generic.List<string>();
                worklist.Add(this._resources.GetString("String156"));
                worklist.Add(this._resources.GetString("String24"));
                worklist.Add(this._resources.GetString("String25"));
                BelreDor.FrmWorkProgress dlg = new BelreDor.FrmWorkProgress(worklist, bwSend, true, true);
                dlg.ShowDialog();
            }
        }

        private void bwSend_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            bool isAndSave;
            BelreDor.BLL.GUI.CMethodVcsAdvanced dll;
            try {
                isAndSave = ((bool)(e.Argument));
                if ((isAndSave == true)) {
                    dll = new BelreDor.BLL.GUI.CMethodVcsAdvanced();
                    if ((this.m_cSelectScanData.m_nMode == 0)) {
                        if ((dll.SaveToScan(this.m_cScanAdvancedData, 0, 0, 0) == true)) {
                            e.Result = true;
                        }
                        else {
                            e.Result = false;
                        }
                        dll.InitionScan(this.m_cScanAdvancedData);
                    }
                    else {
                        for (int i = this.m_cSelectScanData.m_nStartIndex; (i <= this.m_cSelectScanData.m_nEndIndex); i = (i + 1)) {
                            if ((dll.SaveToScan(this.m_cScanAdvancedData, 1, this.m_cSelectScanData.m_nMainPort, i) != true)) {
                                e.Result = false;
                                return;
                            }
                            e.Result = true;
                        }
                        dll.InitionScan(this.m_cScanAdvancedData);
                    }
                }
                else {
                    dll = new BelreDor.BLL.GUI.CMethodVcsAdvanced();
                    if ((this.m_cSelectScanData.m_nMode == 0)) {
                        if ((dll.SendToScan(this.m_cScanAdvancedData, 0, 0, 0) == true)) {
                            e.Result = true;
                        }
                        else {
                            e.Result = false;
                        }
                    }
                    else {
                        for (int i = this.m_cSelectScanData.m_nStartIndex; (i <= this.m_cSelectScanData.m_nEndIndex); i = (i + 1)) {
                            if ((dll.SendToScan(this.m_cScanAdvancedData, 1, this.m_cSelectScanData.m_nMainPort, i) != true)) {
                                e.Result = false;
                                return;
                            }
                            e.Result = true;
                        }
                    }
                }
            }
            catch (System.Exception) {
                e.Result = false;
            }
        }

        private void bwRead_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            BelreDor.BLL.GUI.CMethodVcsAdvanced dll = new BelreDor.BLL.GUI.CMethodVcsAdvanced();
            e.Result = dll.ReadAdvanceDataFromVcs(this.m_strReadFileName, this.m_cSelectScanData.m_nMainPort, this.m_cSelectScanData.m_nStartIndex);
        }

        private void bwRead_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            if (((e.Error != null) || (((bool)(e.Result)) != true))) {
                return;
            }
            if ((this.m_cScanAdvancedData.LoadFile(this.m_strReadFileName) == (BelreDor.DAL.UI.CVcsAdvancedData.LOADFILE.LOADFILE_SUCCESS))) {
                this.linkLblFileName.Text = System.IO.Path.GetFileName(this.m_strReadFileName);
                this.refreshWindowFrom();
            }
        }

        private void refreshWindowFrom(bool bReCalculte= true) {
            this.m_bInitEnd = false;
            string strText = (BelreDor.BLL.GUI.CVcsTool.InttraslateName(this.m_cScanAdvancedData.m_nChipType) + " ");
            strText = (strText + (this._resources.GetString("String167") + (this.m_cScanAdvancedData.m_nDataGroup.ToString() + (" " + (this._resources.GetString("String239") + ((" X:" + (this.m_cScanAdvancedData.m_nLoadX.ToString() + " Y:")) + (this.m_cScanAdvancedData.m_nLoadY.ToString() + (" " + (this._resources.GetString("String168") + ((this.m_cScanAdvancedData.m_nDotX.ToString() + " Y:") + (this.m_cScanAdvancedData.m_nDotY.ToString() + " ")))))))))));
            this.lblConfigInfo.Text = strText;
            this.lblICType.Text = BelreDor.BLL.GUI.CVcsTool.InttraslateName(this.m_cScanAdvancedData.m_nChipType);
            this.cboxShowMode.SelectedIndex = this.m_cScanAdvancedData.m_nDrivingMode;
            if ((((this.m_cScanAdvancedData.m_nChipType == 0) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 1) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 2) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 3) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 4) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 8) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 9) 
                        || (this.m_cScanAdvancedData.m_nChipType == 10)))))))))) {
                this.cboxShowMode.Enabled = true;
                this.cboxShowMode.SelectedIndex = this.m_cScanAdvancedData.m_nDrivingMode;
            }
            else {
                this.cboxShowMode.Enabled = false;
                this.cboxShowMode.SelectedIndex = 0;
            }
            if ((((this.m_cScanAdvancedData.m_nChipType == 31) 
                        || (this.m_cScanAdvancedData.m_nChipType == 32)))) {
                this.cbxGraybit.DataSource = new string[] {
                        "8",
                        "12",
                        "14",
                        "16"};
                this.lblGraybit.Visible = true;
                this.cbxGraybit.Visible = true;
                this.cbxGraybit.SelectedItem = this.m_cScanAdvancedData.m_nGrayBit.ToString();
            }
            else if ((this.m_cScanAdvancedData.m_nChipType == 33)) {
                this.cbxGraybit.DataSource = new string[] {
                        "10",
                        "16"};
                this.lblGraybit.Visible = true;
                this.cbxGraybit.Visible = true;
                this.cbxGraybit.SelectedItem = this.m_cScanAdvancedData.m_nGrayBit.ToString();
            }
            else {
                this.lblGraybit.Visible = false;
                this.cbxGraybit.Visible = false;
            }
            if ((((this.m_cScanAdvancedData.m_nChipType == 6) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 7) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 11) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 13) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 20) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 15) 
                        || (this.m_cScanAdvancedData.m_nChipType == 35))))))))) {
                this.btnCurrentGain.Enabled = true;
            }
            else {
                this.btnCurrentGain.Enabled = false;
            }
            if ((this.m_cScanAdvancedData.m_nFrameNum == 60)) {
                this.cboxFrame.SelectedIndex = 0;
            }
            else {
                this.cboxFrame.SelectedIndex = 1;
            }
            this.cboxRgbOrder.SelectedIndex = this.m_cScanAdvancedData.m_nRgbOrder;
            this.cBoxRotation.SelectedIndex = this.m_cScanAdvancedData.m_nImageDisplay;
            this.cBoxNoSign.SelectedIndex = this.m_cScanAdvancedData.m_nNoSign;
            this.lblRefreshRate.Text = ((this.m_cScanAdvancedData.m_nRefreshArray[this.m_cScanAdvancedData.m_nChipType] * 1000) + " Hz");
            if ((bReCalculte == false)) {
                return;
            }
            if ((this.m_cScanAdvancedData.CalConfigCoefficient() != true)) {
                this.lblErrorTip.Visible = true;
            }
            else {
                this.lblErrorTip.Visible = false;
            }
            this.m_bInitEnd = true;
        }

        private void FrmVcsAdvancedSetting_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            string Path = (System.Windows.Forms.Application.StartupPath + "\\SetData\\vcsConfig.ycfg");
            this.m_cScanAdvancedData.SaveFile(Path);
        }

        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData) {
            switch (keyData) {
                case System.Windows.Forms.Keys.D :
                    this.My_PassCount = 1;
                    break;
                case System.Windows.Forms.Keys.E :
                    if ((this.My_PassCount == 1)) {
                        this.My_PassCount = 2;
                    }
                    else {
                        this.My_PassCount = 0;
                    }
                    break;
                case System.Windows.Forms.Keys.B :
                    if ((this.My_PassCount == 2)) {
                        this.My_PassCount = 3;
                    }
                    else {
                        this.My_PassCount = 0;
                    }
                    break;
                case System.Windows.Forms.Keys.U :
                    if ((this.My_PassCount == 3)) {
                        this.My_PassCount = 4;
                    }
                    else {
                        this.My_PassCount = 0;
                    }
                    break;
                case System.Windows.Forms.Keys.G :
                    if ((this.My_PassCount == 4)) {
                        if (((this.m_frmVcsDebug == null) 
                                    || (this.m_frmVcsDebug.Visible == false))) {
                            this.m_frmVcsDebug = new BelreDor.VCS.FrmVcsDebug(this.m_cScanAdvancedData);
                            if ((this.m_frmVcsDebug.ShowDialog() == System.Windows.Forms.DialogResult.OK)) {
                                this.refreshWindowFrom(false);
                            }
                        }
                    }
                    this.My_PassCount = 0;
                    break;
                case System.Windows.Forms.Keys.C :
                    break;
                case System.Windows.Forms.Keys.Control :
                case System.Windows.Forms.Keys.ControlKey :
                case System.Windows.Forms.Keys.LControlKey :
                case System.Windows.Forms.Keys.RControlKey :
                    break;
                default :
                    this.My_PassCount = 0;
                    break;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void cBoxRotation_SelectionChangeCommitted(object sender, System.EventArgs e) {
            int nPre = this.m_cScanAdvancedData.m_nImageDisplay;
            int nNow = this.cBoxRotation.SelectedIndex;
            if (((nPre == 3) 
                        || (nPre == 5))) {
                if (((nNow != 3) 
                            && (nNow != 5))) {
                    int nTemp = this.m_cScanAdvancedData.m_nLoadX;
                    this.m_cScanAdvancedData.m_nLoadX = this.m_cScanAdvancedData.m_nLoadY;
                    this.m_cScanAdvancedData.m_nLoadY = nTemp;
                }
            }
            else if (((nNow == 3) 
                        || (nNow == 5))) {
                int nTemp = this.m_cScanAdvancedData.m_nLoadX;
                this.m_cScanAdvancedData.m_nLoadX = this.m_cScanAdvancedData.m_nLoadY;
                this.m_cScanAdvancedData.m_nLoadY = nTemp;
            }
            this.m_cScanAdvancedData.m_nImageDisplay = nNow;
        }

        private void cBoxNoSign_SelectionChangeCommitted(object sender, System.EventArgs e) {
            this.m_cScanAdvancedData.m_nNoSign = this.cBoxNoSign.SelectedIndex;
        }

        private void lblICType_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if ((e.Button == System.Windows.Forms.MouseButtons.Left)) {
                this.ctmsChipType.Show(this.lblICType, new System.Drawing.Point(0, this.lblICType.Size.Height));
            }
        }

        private void cboxShowMode_SelectionChangeCommitted(object sender, System.EventArgs e) {
            this.m_cScanAdvancedData.m_nDrivingMode = this.cboxShowMode.SelectedIndex;
        }

        private void GW6202b_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.ToolStripMenuItem toolclick = ((System.Windows.Forms.ToolStripMenuItem)(sender));
            string strText = toolclick.Text;
            this.lblICType.Text = strText;
            this.m_cScanAdvancedData.m_nChipType = BelreDor.BLL.GUI.CVcsTool.NametraslateInt(strText);
            if ((((m_cScanAdvancedData.m_nChipType == 0) 
                        || ((m_cScanAdvancedData.m_nChipType == 1) 
                        || ((m_cScanAdvancedData.m_nChipType == 2) 
                        || ((m_cScanAdvancedData.m_nChipType == 3) 
                        || ((m_cScanAdvancedData.m_nChipType == 4) 
                        || ((m_cScanAdvancedData.m_nChipType == 8) 
                        || ((m_cScanAdvancedData.m_nChipType == 9) 
                        || (m_cScanAdvancedData.m_nChipType == 10)))))))))) {
                this.cboxShowMode.Enabled = true;
            }
            else {
                this.cboxShowMode.Enabled = false;
                this.m_cScanAdvancedData.m_nDrivingMode = 0;
                this.cboxShowMode.SelectedIndex = 0;
            }
            if ((((this.m_cScanAdvancedData.m_nChipType == 31) 
                        || (this.m_cScanAdvancedData.m_nChipType == 32)))) {
                this.cbxGraybit.DataSource = new string[] {
                        "8",
                        "12",
                        "14",
                        "16"};
                this.lblGraybit.Visible = true;
                this.cbxGraybit.Visible = true;
                this.cbxGraybit.SelectedIndex = 0;
            }
            else if ((this.m_cScanAdvancedData.m_nChipType == 33)) {
                this.cbxGraybit.DataSource = new string[] {
                        "10",
                        "16"};
                this.lblGraybit.Visible = true;
                this.cbxGraybit.Visible = true;
                this.cbxGraybit.SelectedIndex = 0;
            }
            else {
                this.lblGraybit.Visible = false;
                this.cbxGraybit.Visible = false;
            }
            if ((((this.m_cScanAdvancedData.m_nChipType == 6) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 7) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 11) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 13) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 20) 
                        || ((this.m_cScanAdvancedData.m_nChipType == 15) 
                        || (this.m_cScanAdvancedData.m_nChipType == 35))))))))) {
                this.btnCurrentGain.Enabled = true;
            }
            else {
                this.btnCurrentGain.Enabled = false;
            }
            double rate = this.m_cScanAdvancedData.m_nRefreshArray[this.m_cScanAdvancedData.m_nChipType];
            double num = (16 - this.m_cScanAdvancedData.m_nGrayBit);
            if ((this.m_cScanAdvancedData.m_nChipType == 31)) {
                double Refreshrate = System.Math.Pow(rate, num);
                this.lblRefreshRate.Text = ((Refreshrate * 1000) + "Hz");
                return;
            }
            else if ((this.m_cScanAdvancedData.m_nChipType == 32)) {
                double Refreshrate = System.Math.Pow(rate, (num + 1));
                this.lblRefreshRate.Text = ((Refreshrate * 1000) + "Hz");
                return;
            }
            this.lblRefreshRate.Text = ((this.m_cScanAdvancedData.m_nRefreshArray[this.m_cScanAdvancedData.m_nChipType] * 1000) + "Hz");
        }

        private void cbxGraybit_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (this.m_bInitEnd) {
                this.m_cScanAdvancedData.m_nGrayBit = System.Convert.ToByte(this.cbxGraybit.SelectedValue);
            }
            double rate = this.m_cScanAdvancedData.m_nRefreshArray[this.m_cScanAdvancedData.m_nChipType];
            double num = (16 - this.m_cScanAdvancedData.m_nGrayBit);
            if ((this.m_cScanAdvancedData.m_nChipType == 31)) {
                double Refreshrate = System.Math.Pow(rate, num);
                this.lblRefreshRate.Text = ((Refreshrate * 1000) + "Hz");
                return;
            }
            else if ((this.m_cScanAdvancedData.m_nChipType == 32)) {
                double Refreshrate = System.Math.Pow(rate, (num + 1));
                this.lblRefreshRate.Text = ((Refreshrate * 1000) + "Hz");
                return;
            }
            this.lblRefreshRate.Text = ((this.m_cScanAdvancedData.m_nRefreshArray[this.m_cScanAdvancedData.m_nChipType] * 1000) + "Hz");
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVcsAdvancedSettingNew));
            this.label1 = new System.Windows.Forms.Label();
            this.cboxFrame = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboxRgbOrder = new System.Windows.Forms.ComboBox();
            this.btnGamma = new System.Windows.Forms.Button();
            this.btnCurrentGain = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblConfigInfo = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.linkLblFileName = new System.Windows.Forms.LinkLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxGraybit = new System.Windows.Forms.ComboBox();
            this.lblGraybit = new System.Windows.Forms.Label();
            this.lblICType = new System.Windows.Forms.Label();
            this.cboxShowMode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cBoxNoSign = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cBoxRotation = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.btnAptitude = new System.Windows.Forms.Button();
            this.btnBackRead = new System.Windows.Forms.Button();
            this.btnSaveScan = new System.Windows.Forms.Button();
            this.btnSendScan = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnSaveFile = new System.Windows.Forms.Button();
            this.bwSend = new System.ComponentModel.BackgroundWorker();
            this.bwRead = new System.ComponentModel.BackgroundWorker();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblRefreshRate = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.ctmsChipType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NormalSingleLine = new System.Windows.Forms.ToolStripMenuItem();
            this.GW6202b = new System.Windows.Forms.ToolStripMenuItem();
            this.GW6205 = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS1903B = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS2903 = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS1909B = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS8903 = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS9809 = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS9812 = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS2909 = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS1912B = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS2912 = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS9806 = new System.Windows.Forms.ToolStripMenuItem();
            this.SM16703P = new System.Windows.Forms.ToolStripMenuItem();
            this.SM16803P = new System.Windows.Forms.ToolStripMenuItem();
            this.XT1511 = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS5603 = new System.Windows.Forms.ToolStripMenuItem();
            this.TM1914 = new System.Windows.Forms.ToolStripMenuItem();
            this.WS2811 = new System.Windows.Forms.ToolStripMenuItem();
            this.WS2813 = new System.Windows.Forms.ToolStripMenuItem();
            this.SK6812 = new System.Windows.Forms.ToolStripMenuItem();
            this.DifferentialSingleLine = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS512B = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS512B3 = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS512B4 = new System.Windows.Forms.ToolStripMenuItem();
            this.NormalDoubleLine = new System.Windows.Forms.ToolStripMenuItem();
            this.MY9221 = new System.Windows.Forms.ToolStripMenuItem();
            this.MY9231 = new System.Windows.Forms.ToolStripMenuItem();
            this.MBI6203 = new System.Windows.Forms.ToolStripMenuItem();
            this.ICND2110 = new System.Windows.Forms.ToolStripMenuItem();
            this.MBI6033 = new System.Windows.Forms.ToolStripMenuItem();
            this.DifferentialDoubleLine = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS512A1 = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS512A2 = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS512C0 = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS512C1 = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS512C = new System.Windows.Forms.ToolStripMenuItem();
            this.UCS512T = new System.Windows.Forms.ToolStripMenuItem();
            this.MY9933 = new System.Windows.Forms.ToolStripMenuItem();
            this.SM16813P = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.ctmsChipType.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cboxFrame
            // 
            this.cboxFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFrame.FormattingEnabled = true;
            this.cboxFrame.Items.AddRange(new object[] {
                    resources.GetString("cboxFrame.Items"),
                    resources.GetString("cboxFrame.Items1"),
                    resources.GetString("cboxFrame.Items2")});
            resources.ApplyResources(this.cboxFrame, "cboxFrame");
            this.cboxFrame.Name = "cboxFrame";
            this.cboxFrame.SelectionChangeCommitted += new System.EventHandler(this.cboxFrame_SelectionChangeCommitted);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cboxRgbOrder
            // 
            this.cboxRgbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxRgbOrder.FormattingEnabled = true;
            this.cboxRgbOrder.Items.AddRange(new object[] {
                    resources.GetString("cboxRgbOrder.Items"),
                    resources.GetString("cboxRgbOrder.Items1"),
                    resources.GetString("cboxRgbOrder.Items2"),
                    resources.GetString("cboxRgbOrder.Items3"),
                    resources.GetString("cboxRgbOrder.Items4"),
                    resources.GetString("cboxRgbOrder.Items5")});
            resources.ApplyResources(this.cboxRgbOrder, "cboxRgbOrder");
            this.cboxRgbOrder.Name = "cboxRgbOrder";
            this.cboxRgbOrder.SelectionChangeCommitted += new System.EventHandler(this.cboxRgbOrder_SelectionChangeCommitted);
            // 
            // btnGamma
            // 
            this.btnGamma.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnGamma, "btnGamma");
            this.btnGamma.Name = "btnGamma";
            this.btnGamma.UseVisualStyleBackColor = true;
            this.btnGamma.Click += new System.EventHandler(this.btnGamma_Click);
            // 
            // btnCurrentGain
            // 
            this.btnCurrentGain.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnCurrentGain, "btnCurrentGain");
            this.btnCurrentGain.Name = "btnCurrentGain";
            this.btnCurrentGain.UseVisualStyleBackColor = true;
            this.btnCurrentGain.Click += new System.EventHandler(this.btnCurrentGain_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblConfigInfo);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.linkLblFileName);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblConfigInfo
            // 
            resources.ApplyResources(this.lblConfigInfo, "lblConfigInfo");
            this.lblConfigInfo.Name = "lblConfigInfo";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // linkLblFileName
            // 
            resources.ApplyResources(this.linkLblFileName, "linkLblFileName");
            this.linkLblFileName.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.linkLblFileName.Name = "linkLblFileName";
            this.linkLblFileName.TabStop = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbxGraybit);
            this.groupBox2.Controls.Add(this.lblGraybit);
            this.groupBox2.Controls.Add(this.lblICType);
            this.groupBox2.Controls.Add(this.cboxShowMode);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.cBoxNoSign);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.cBoxRotation);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cboxFrame);
            this.groupBox2.Controls.Add(this.btnCurrentGain);
            this.groupBox2.Controls.Add(this.btnGamma);
            this.groupBox2.Controls.Add(this.cboxRgbOrder);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cbxGraybit
            // 
            this.cbxGraybit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGraybit.FormattingEnabled = true;
            this.cbxGraybit.Items.AddRange(new object[] {
                    resources.GetString("cbxGraybit.Items"),
                    resources.GetString("cbxGraybit.Items1"),
                    resources.GetString("cbxGraybit.Items2"),
                    resources.GetString("cbxGraybit.Items3")});
            resources.ApplyResources(this.cbxGraybit, "cbxGraybit");
            this.cbxGraybit.Name = "cbxGraybit";
            this.cbxGraybit.SelectedIndexChanged += new System.EventHandler(this.cbxGraybit_SelectedIndexChanged);
            // 
            // lblGraybit
            // 
            resources.ApplyResources(this.lblGraybit, "lblGraybit");
            this.lblGraybit.Name = "lblGraybit";
            // 
            // lblICType
            // 
            this.lblICType.Image = BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.lblICType, "lblICType");
            this.lblICType.Name = "lblICType";
            this.lblICType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblICType_MouseDown);
            // 
            // cboxShowMode
            // 
            this.cboxShowMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxShowMode.FormattingEnabled = true;
            this.cboxShowMode.Items.AddRange(new object[] {
                    resources.GetString("cboxShowMode.Items"),
                    resources.GetString("cboxShowMode.Items1")});
            resources.ApplyResources(this.cboxShowMode, "cboxShowMode");
            this.cboxShowMode.Name = "cboxShowMode";
            this.cboxShowMode.SelectionChangeCommitted += new System.EventHandler(this.cboxShowMode_SelectionChangeCommitted);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cBoxNoSign
            // 
            this.cBoxNoSign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxNoSign.FormattingEnabled = true;
            this.cBoxNoSign.Items.AddRange(new object[] {
                    resources.GetString("cBoxNoSign.Items"),
                    resources.GetString("cBoxNoSign.Items1")});
            resources.ApplyResources(this.cBoxNoSign, "cBoxNoSign");
            this.cBoxNoSign.Name = "cBoxNoSign";
            this.cBoxNoSign.SelectionChangeCommitted += new System.EventHandler(this.cBoxNoSign_SelectionChangeCommitted);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // cBoxRotation
            // 
            this.cBoxRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxRotation.FormattingEnabled = true;
            this.cBoxRotation.Items.AddRange(new object[] {
                    resources.GetString("cBoxRotation.Items"),
                    resources.GetString("cBoxRotation.Items1"),
                    resources.GetString("cBoxRotation.Items2"),
                    resources.GetString("cBoxRotation.Items3"),
                    resources.GetString("cBoxRotation.Items4"),
                    resources.GetString("cBoxRotation.Items5")});
            resources.ApplyResources(this.cBoxRotation, "cBoxRotation");
            this.cBoxRotation.Name = "cBoxRotation";
            this.cBoxRotation.SelectionChangeCommitted += new System.EventHandler(this.cBoxRotation_SelectionChangeCommitted);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // btnAptitude
            // 
            this.btnAptitude.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnAptitude, "btnAptitude");
            this.btnAptitude.Name = "btnAptitude";
            this.btnAptitude.UseVisualStyleBackColor = true;
            this.btnAptitude.Click += new System.EventHandler(this.btnAptitude_Click);
            // 
            // btnBackRead
            // 
            resources.ApplyResources(this.btnBackRead, "btnBackRead");
            this.btnBackRead.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBackRead.Name = "btnBackRead";
            this.btnBackRead.UseVisualStyleBackColor = true;
            this.btnBackRead.Click += new System.EventHandler(this.btnBackRead_Click);
            // 
            // btnSaveScan
            // 
            resources.ApplyResources(this.btnSaveScan, "btnSaveScan");
            this.btnSaveScan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSaveScan.Name = "btnSaveScan";
            this.btnSaveScan.UseVisualStyleBackColor = true;
            this.btnSaveScan.Click += new System.EventHandler(this.btnSaveScan_Click);
            // 
            // btnSendScan
            // 
            resources.ApplyResources(this.btnSendScan, "btnSendScan");
            this.btnSendScan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendScan.Name = "btnSendScan";
            this.btnSendScan.UseVisualStyleBackColor = true;
            this.btnSendScan.Click += new System.EventHandler(this.btnSendScan_Click);
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnSaveFile
            // 
            resources.ApplyResources(this.btnSaveFile, "btnSaveFile");
            this.btnSaveFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.UseVisualStyleBackColor = true;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // bwSend
            // 
            this.bwSend.WorkerReportsProgress = true;
            this.bwSend.WorkerSupportsCancellation = true;
            this.bwSend.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSend_DoWork);
            // 
            // bwRead
            // 
            this.bwRead.WorkerReportsProgress = true;
            this.bwRead.WorkerSupportsCancellation = true;
            this.bwRead.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwRead_DoWork);
            this.bwRead.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwRead_RunWorkerCompleted);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblRefreshRate);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.lblErrorTip);
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // lblRefreshRate
            // 
            resources.ApplyResources(this.lblRefreshRate, "lblRefreshRate");
            this.lblRefreshRate.Name = "lblRefreshRate";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // lblErrorTip
            // 
            resources.ApplyResources(this.lblErrorTip, "lblErrorTip");
            this.lblErrorTip.ForeColor = System.Drawing.Color.Red;
            this.lblErrorTip.Name = "lblErrorTip";
            // 
            // ctmsChipType
            // 
            this.ctmsChipType.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.ctmsChipType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.NormalSingleLine,
                    this.DifferentialSingleLine,
                    this.NormalDoubleLine,
                    this.DifferentialDoubleLine});
            this.ctmsChipType.Name = "ctmsChipType";
            this.ctmsChipType.ShowImageMargin = false;
            resources.ApplyResources(this.ctmsChipType, "ctmsChipType");
            // 
            // NormalSingleLine
            // 
            this.NormalSingleLine.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.GW6202b,
                    this.GW6205,
                    this.UCS1903B,
                    this.UCS2903,
                    this.UCS1909B,
                    this.UCS8903,
                    this.UCS9809,
                    this.UCS9812,
                    this.UCS2909,
                    this.UCS1912B,
                    this.UCS2912,
                    this.UCS9806,
                    this.SM16703P,
                    this.SM16803P,
                    this.SM16813P,
                    this.XT1511,
                    this.UCS5603,
                    this.TM1914,
                    this.WS2811,
                    this.WS2813,
                    this.SK6812});
            this.NormalSingleLine.Name = "NormalSingleLine";
            resources.ApplyResources(this.NormalSingleLine, "NormalSingleLine");
            // 
            // GW6202b
            // 
            this.GW6202b.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.GW6202b.Name = "GW6202b";
            resources.ApplyResources(this.GW6202b, "GW6202b");
            this.GW6202b.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // GW6205
            // 
            this.GW6205.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.GW6205.Name = "GW6205";
            resources.ApplyResources(this.GW6205, "GW6205");
            this.GW6205.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS1903B
            // 
            this.UCS1903B.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS1903B.Name = "UCS1903B";
            resources.ApplyResources(this.UCS1903B, "UCS1903B");
            this.UCS1903B.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS2903
            // 
            this.UCS2903.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS2903.Name = "UCS2903";
            resources.ApplyResources(this.UCS2903, "UCS2903");
            this.UCS2903.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS1909B
            // 
            this.UCS1909B.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS1909B.Name = "UCS1909B";
            resources.ApplyResources(this.UCS1909B, "UCS1909B");
            this.UCS1909B.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS8903
            // 
            this.UCS8903.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS8903.Name = "UCS8903";
            resources.ApplyResources(this.UCS8903, "UCS8903");
            this.UCS8903.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS9809
            // 
            this.UCS9809.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS9809.Name = "UCS9809";
            resources.ApplyResources(this.UCS9809, "UCS9809");
            this.UCS9809.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS9812
            // 
            this.UCS9812.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS9812.Name = "UCS9812";
            resources.ApplyResources(this.UCS9812, "UCS9812");
            this.UCS9812.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS2909
            // 
            this.UCS2909.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS2909.Name = "UCS2909";
            resources.ApplyResources(this.UCS2909, "UCS2909");
            this.UCS2909.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS1912B
            // 
            this.UCS1912B.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS1912B.Name = "UCS1912B";
            resources.ApplyResources(this.UCS1912B, "UCS1912B");
            this.UCS1912B.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS2912
            // 
            this.UCS2912.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS2912.Name = "UCS2912";
            resources.ApplyResources(this.UCS2912, "UCS2912");
            this.UCS2912.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS9806
            // 
            this.UCS9806.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS9806.Name = "UCS9806";
            resources.ApplyResources(this.UCS9806, "UCS9806");
            this.UCS9806.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // SM16703P
            // 
            this.SM16703P.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.SM16703P.Name = "SM16703P";
            resources.ApplyResources(this.SM16703P, "SM16703P");
            this.SM16703P.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // SM16803P
            // 
            this.SM16803P.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.SM16803P.Name = "SM16803P";
            resources.ApplyResources(this.SM16803P, "SM16803P");
            this.SM16803P.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // XT1511
            // 
            this.XT1511.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.XT1511.Name = "XT1511";
            resources.ApplyResources(this.XT1511, "XT1511");
            this.XT1511.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS5603
            // 
            this.UCS5603.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS5603.Name = "UCS5603";
            resources.ApplyResources(this.UCS5603, "UCS5603");
            this.UCS5603.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // TM1914
            // 
            this.TM1914.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.TM1914.Name = "TM1914";
            resources.ApplyResources(this.TM1914, "TM1914");
            this.TM1914.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // WS2811
            // 
            this.WS2811.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.WS2811.Name = "WS2811";
            resources.ApplyResources(this.WS2811, "WS2811");
            this.WS2811.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // WS2813
            // 
            this.WS2813.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.WS2813.Name = "WS2813";
            resources.ApplyResources(this.WS2813, "WS2813");
            this.WS2813.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // SK6812
            // 
            this.SK6812.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.SK6812.Name = "SK6812";
            resources.ApplyResources(this.SK6812, "SK6812");
            this.SK6812.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // DifferentialSingleLine
            // 
            this.DifferentialSingleLine.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.UCS512B,
                    this.UCS512B3,
                    this.UCS512B4});
            this.DifferentialSingleLine.Name = "DifferentialSingleLine";
            resources.ApplyResources(this.DifferentialSingleLine, "DifferentialSingleLine");
            // 
            // UCS512B
            // 
            this.UCS512B.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS512B.Name = "UCS512B";
            resources.ApplyResources(this.UCS512B, "UCS512B");
            this.UCS512B.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS512B3
            // 
            this.UCS512B3.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS512B3.Name = "UCS512B3";
            resources.ApplyResources(this.UCS512B3, "UCS512B3");
            this.UCS512B3.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS512B4
            // 
            this.UCS512B4.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS512B4.Name = "UCS512B4";
            resources.ApplyResources(this.UCS512B4, "UCS512B4");
            this.UCS512B4.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // NormalDoubleLine
            // 
            this.NormalDoubleLine.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.MY9221,
                    this.MY9231,
                    this.MBI6203,
                    this.ICND2110,
                    this.MBI6033});
            this.NormalDoubleLine.Name = "NormalDoubleLine";
            resources.ApplyResources(this.NormalDoubleLine, "NormalDoubleLine");
            // 
            // MY9221
            // 
            this.MY9221.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.MY9221.Name = "MY9221";
            resources.ApplyResources(this.MY9221, "MY9221");
            this.MY9221.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // MY9231
            // 
            this.MY9231.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.MY9231.Name = "MY9231";
            resources.ApplyResources(this.MY9231, "MY9231");
            this.MY9231.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // MBI6203
            // 
            this.MBI6203.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.MBI6203.Name = "MBI6203";
            resources.ApplyResources(this.MBI6203, "MBI6203");
            this.MBI6203.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // ICND2110
            // 
            this.ICND2110.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.ICND2110.Name = "ICND2110";
            resources.ApplyResources(this.ICND2110, "ICND2110");
            this.ICND2110.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // MBI6033
            // 
            this.MBI6033.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.MBI6033.Name = "MBI6033";
            resources.ApplyResources(this.MBI6033, "MBI6033");
            this.MBI6033.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // DifferentialDoubleLine
            // 
            this.DifferentialDoubleLine.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.UCS512A1,
                    this.UCS512A2,
                    this.UCS512C0,
                    this.UCS512C1,
                    this.UCS512C,
                    this.UCS512T,
                    this.MY9933});
            this.DifferentialDoubleLine.Name = "DifferentialDoubleLine";
            resources.ApplyResources(this.DifferentialDoubleLine, "DifferentialDoubleLine");
            // 
            // UCS512A1
            // 
            this.UCS512A1.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS512A1.Name = "UCS512A1";
            resources.ApplyResources(this.UCS512A1, "UCS512A1");
            this.UCS512A1.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS512A2
            // 
            this.UCS512A2.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS512A2.Name = "UCS512A2";
            resources.ApplyResources(this.UCS512A2, "UCS512A2");
            this.UCS512A2.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS512C0
            // 
            this.UCS512C0.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS512C0.Name = "UCS512C0";
            resources.ApplyResources(this.UCS512C0, "UCS512C0");
            this.UCS512C0.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS512C1
            // 
            this.UCS512C1.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS512C1.Name = "UCS512C1";
            resources.ApplyResources(this.UCS512C1, "UCS512C1");
            this.UCS512C1.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS512C
            // 
            this.UCS512C.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS512C.Name = "UCS512C";
            resources.ApplyResources(this.UCS512C, "UCS512C");
            this.UCS512C.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // UCS512T
            // 
            this.UCS512T.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.UCS512T.Name = "UCS512T";
            resources.ApplyResources(this.UCS512T, "UCS512T");
            this.UCS512T.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // MY9933
            // 
            this.MY9933.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.MY9933.Name = "MY9933";
            resources.ApplyResources(this.MY9933, "MY9933");
            this.MY9933.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // SM16813P
            // 
            this.SM16813P.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.SM16813P.Name = "SM16813P";
            resources.ApplyResources(this.SM16813P, "SM16813P");
            this.SM16813P.Click += new System.EventHandler(this.GW6202b_Click);
            // 
            // FrmVcsAdvancedSettingNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnBackRead);
            this.Controls.Add(this.btnSaveScan);
            this.Controls.Add(this.btnSendScan);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnSaveFile);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAptitude);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmVcsAdvancedSettingNew";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmVcsAdvancedSetting_FormClosing);
            this.Load += new System.EventHandler(this.FrmVcsAdvancedSetting_Load);
            this.Controls.SetChildIndex(this.btnAptitude, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.btnSaveFile, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.btnSendScan, 0);
            this.Controls.SetChildIndex(this.btnSaveScan, 0);
            this.Controls.SetChildIndex(this.btnBackRead, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ctmsChipType.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
