/*
 * Dialog that computes candidate layouts for a grid of receiver cards and then either draws one
 * layout to a JPEG or loads it into the screen parameters passed to the constructor.
 * btnCalculte_Click copies the four spin-box values into m_mappingPar and starts bwCaculate, which
 * builds a CGigabitMapping on the worker thread. bwCaculate_RunWorkerCompleted then lists each
 * result as "Project n". Picture generation and OK both index m_cGigabitMapping.m_listMinMainData
 * by the combo selection, so a calculation must finish before either does anything.
 */
using System;
using System.Diagnostics;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using BelreDor.UControl.BaseForm;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelreDor
{
	
	public class FrmC5CMapping : FrmDialog
	{
		
		/// <summary>
		/// Calculation input shared by the click handler, the worker and btnOK_Click, which reads
		/// the card width and height back from it.
		/// </summary>
		private MappingPar m_mappingPar;

		
		/// <summary>
		/// Replaced by each calculation run; it is null until the first run reaches DoWork.
		/// </summary>
		private CGigabitMapping m_cGigabitMapping;

		
		/// <summary>
		/// Caller-owned parameters that btnOK_Click overwrites in place for ports 0 to 3.
		/// </summary>
		private CParaLow_Data m_cParaData;

		
		private ComponentResourceManager _resources;

		
		private IContainer components;

		
		private BackgroundWorker bwCaculate;

		
		private GroupBox groupBox3;

		
		private TextBox tBoxNote;

		
		private Label label8;

		
		private Button btnGenPic;

		
		private GroupBox groupBox2;

		
		private Label lblTIP;

		
		private ComboBox cboxProjectList;

		
		private Button btnOK;

		
		private Button btnCalculte;

		
		private GroupBox groupBox1;

		
		private Label label6;

		
		private Label label1;

		
		private Label label4;

		
		private Label label5;

		
		private CSharpWin.NumericUpDownEx numSizeY;

		
		private CSharpWin.NumericUpDownEx numSizeX;

		
		private Label label3;

		
		private Label label2;

		
		private CSharpWin.NumericUpDownEx numY;

		
		private CSharpWin.NumericUpDownEx numX;

		
		public FrmC5CMapping(CParaLow_Data data)
		{
			this.InitializeComponent();
			// Localized message and caption strings come from this manager, separate from the
			// form's own layout resources.
			this._resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
			// Reset to its default value; btnCalculte_Click fills every field it uses before a
			// calculation starts.
			this.m_mappingPar = default(MappingPar);
			this.m_cParaData = data;
		}
		
		
		private void FrmC5CMapping_Load(object sender, EventArgs e)
		{
			this.Text = Application.ProductName;
		}

		
		private void btnCalculte_Click(object sender, EventArgs e)
		{
			this.m_mappingPar.nRvcardNumX = Convert.ToInt32(this.numX.Value);
			this.m_mappingPar.nRvcardNumY = Convert.ToInt32(this.numY.Value);
			this.m_mappingPar.nRvcardWidth = Convert.ToInt32(this.numSizeX.Value);
			this.m_mappingPar.nRvcardHeight = Convert.ToInt32(this.numSizeY.Value);
			this.m_mappingPar.nConnectType = 2;
			// Only main types M and P clear isMdea; every other main type sets it.
			if (CConstant.m_mainType == CConstant.MainType.M || CConstant.m_mainType == CConstant.MainType.P)
			{
				this.m_mappingPar.isMdea = false;
			}
			else
			{
				this.m_mappingPar.isMdea = true;
			}
			// If a run is already in progress, no new one starts, but the progress dialog below is
			// still shown for that run.
			if (!this.bwCaculate.IsBusy)
			{
				this.bwCaculate.RunWorkerAsync();
			}
			
			// ShowDialog is modal, so this handler does not return until the progress form closes.
			new FrmWorkProgress(new System.Collections.Generic.List<string>
			{
				this._resources.GetString("String151"),
				this._resources.GetString("String152"),
				this._resources.GetString("String152")
			}, this.bwCaculate, true, true).ShowDialog();
		}

		
		private void btnGenPic_Click(object sender, EventArgs e)
		{
			CC5CMainDataInfo cC5CMainDataInfo;
			// Does nothing until a calculation has produced at least one layout.
			if (this.m_cGigabitMapping == null || this.m_cGigabitMapping.m_listMinMainData == null || this.m_cGigabitMapping.m_listMinMainData.Count == 0)
			{
				return;
			}
			string fileName;
			if ((fileName = this.SaveTo()) == null)
			{
				return;
			}
			int num = Convert.ToInt32(this.numX.Value);
			int num2 = Convert.ToInt32(this.numY.Value);
			int rvCardWidth = Convert.ToInt32(this.numSizeX.Value);
			int rvCardHeight = Convert.ToInt32(this.numSizeY.Value);
			// The picture covers the whole grid. For example, 10 by 10 cards of 128 by 128 give
			// 1280 by 1280. The spin-box limits keep each product within the int range.
			System.Drawing.Size size = new System.Drawing.Size(num * rvCardWidth, num2 * rvCardHeight);
			cC5CMainDataInfo = this.m_cGigabitMapping.m_listMinMainData[this.cboxProjectList.SelectedIndex];
			CDrawC5CMapping cDrawC5CMapping = new CDrawC5CMapping(cC5CMainDataInfo, size);
			// The caption stacks the user's note, the current tip text and a localized string,
			// separated by blank lines.
			string text = this.tBoxNote.Text + "\r\n\r\n" + this.lblTIP.Text + "\r\n(" + this._resources.GetString("String153") + ")";
			if (!cDrawC5CMapping.SavePictrue(fileName, text))
			{
				return;
			}
			if (MessageBox.Show(this._resources.GetString("String154"), Application.ProductName, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
			{
				Process process = new Process();
				process.StartInfo.FileName = fileName;
				process.StartInfo.Arguments = "rundl132.exe C://WINDOWS//system32//shimgvw.dll,ImageView_Fullscreen";
				process.StartInfo.UseShellExecute = true;
				process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				process.Start();
				process.Close();
			}
		}

		
		/// <summary>
		/// Returns the chosen path, or null if the user cancels or the dialog throws. The default
		/// name is "Project" followed by a 14-digit local timestamp.
		/// </summary>
		private string SaveTo()
		{
			try
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter = " (*.jpg)|*.jpg";
				saveFileDialog.FilterIndex = 1;
				string text = DateTime.Now.ToString("yyyyMMddHHmmss");
				saveFileDialog.FileName = "Project" + text + ".jpg";
				saveFileDialog.RestoreDirectory = true;
				if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					return saveFileDialog.FileName;
				}
			}
			catch
			{
			}
			return null;
		}

		
		private void btnOK_Click(object sender, EventArgs e)
		{
			// With no selection, the shared data is left untouched and the dialog still closes
			// with OK.
			if (this.cboxProjectList.SelectedIndex != -1)
			{
				CC5CMainDataInfo cC5CMainDataInfo = this.m_cGigabitMapping.m_listMinMainData[this.cboxProjectList.SelectedIndex];
				for (int i = 0; i < 4; i++)
				{
					// Each of the four ports is cleared first, so a port without cabinets in the
					// chosen layout ends up empty.
					this.m_cParaData.ScreenPara[i].ClearParameter();
					if (cC5CMainDataInfo.mainPortData[i].m_nCabinetNumX != 0 && cC5CMainDataInfo.mainPortData[i].m_nCabinetNumY != 0)
					{
						// With a card width of 128 and a height of 64, this builds "128_64 ( W:128
						// , H:64 ) ". It is added to productName only once.
						string text = this.m_mappingPar.nRvcardWidth.ToString() + "_" + this.m_mappingPar.nRvcardHeight.ToString() + " ( W:" + this.m_mappingPar.nRvcardWidth.ToString() + " , H:" + this.m_mappingPar.nRvcardHeight.ToString() + " ) ";
						if (!this.m_cParaData.productName.Contains(text))
						{
							this.m_cParaData.productName.Add(text);
						}
						CWIN_Parameter cWIN_Parameter = new CWIN_Parameter();
						cWIN_Parameter.Rotation = 0;
						cWIN_Parameter.Size_X = cC5CMainDataInfo.mainPortData[i].m_nCabinetWidth;
						cWIN_Parameter.Size_Y = cC5CMainDataInfo.mainPortData[i].m_nCabinetHeight;
						cWIN_Parameter.Num_X = cC5CMainDataInfo.mainPortData[i].m_nCabinetNumX;
						cWIN_Parameter.Num_Y = cC5CMainDataInfo.mainPortData[i].m_nCabinetNumY;
						cWIN_Parameter.MainPort = i;
						// Splitting at '(' and the other separators leaves array[0] as "128_64 ",
						// trailing space included.
						string[] array = text.Split("():,\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
						cWIN_Parameter.strProductName = array[0];
						cWIN_Parameter.MainPort = i;
						cWIN_Parameter.ConnectOrder = 0;
						cWIN_Parameter.Location = new System.Drawing.Point(cC5CMainDataInfo.mainPortData[i].ptCabinetsStart.X, cC5CMainDataInfo.mainPortData[i].ptCabinetsStart.Y);
						cWIN_Parameter.PhyAddress = cC5CMainDataInfo.mainPortData[i].pCabinetPhy;
						cWIN_Parameter.ViewAddress = cC5CMainDataInfo.mainPortData[i].pCabinetView;
						this.m_cParaData.ScreenPara[i].SetParameter(cWIN_Parameter);
						// A port of 4 by 3 cabinets gets an IndexOrder of 12.
						this.m_cParaData.ScreenPara[i].IndexOrder = cWIN_Parameter.Num_X * cWIN_Parameter.Num_Y;
						this.m_cParaData.ScreenPara[i].LoadMode = cC5CMainDataInfo.mainPortMode;
						this.m_cParaData.ScreenPara[i].LoadSize = cC5CMainDataInfo.mainPortMode;
						CConstant.MainPortMode = cC5CMainDataInfo.mainPortMode;
                        this.m_cParaData.ScreenPara[0].m_nSoftVersion = (int)CConstant.m_mainType;
					}
				}
			}
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		
		private void bwCaculate_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread. The field is read only after RunWorkerCompleted fires on
			// the UI thread.
			this.m_cGigabitMapping = new CGigabitMapping(this.m_mappingPar, 0);
			e.Result = this.m_cGigabitMapping.calculateMap();
		}

		
		private void bwCaculate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// If DoWork threw, reading e.Result rethrows that exception here. The items are
			// cleared so that stale projects never stay selectable.
			bool flag = (bool)e.Result;
			this.cboxProjectList.Items.Clear();
			if (flag)
			{
				if (this.m_cGigabitMapping.m_listMinMainData.Count == 0)
				{
					// A successful run with no layouts is reported the same way as a failed run.
					this.lblTIP.Text = this._resources.GetString("String147");
					this.groupBox2.Enabled = false;
					return;
				}
				for (int i = 0; i < this.m_cGigabitMapping.m_listMinMainData.Count; i++)
				{
					this.cboxProjectList.Items.Add("Project " + (i + 1).ToString());
				}
				this.groupBox2.Enabled = true;
				// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
				// tip for the first project is built here directly.
				this.cboxProjectList.SelectedIndex = 0;
				string text = string.Concat(new string[]
				{
					this._resources.GetString("String148"),
					": ",
					System.Convert.ToString(this.m_cGigabitMapping.m_listMinMainData[0].mainPortMode.Width),
					" * ",
					System.Convert.ToString(this.m_cGigabitMapping.m_listMinMainData[0].mainPortMode.Height)
				});
				text += "\r\n";
				this.lblTIP.Text = text;
				return;
			}
			this.lblTIP.Text = this._resources.GetString("String147");
			this.groupBox2.Enabled = false;
		}

		
		/// <summary>
		/// Fires only on user selection. It rebuilds the tip from the chosen layout's main-port
		/// width and height.
		/// </summary>
		private void cboxProjectList_SelectionChangeCommitted(object sender, EventArgs e)
		{
			string text = string.Concat(new string[]
			{
				this._resources.GetString("String148"),
				": ",
				System.Convert.ToString(this.m_cGigabitMapping.m_listMinMainData[this.cboxProjectList.SelectedIndex].mainPortMode.Width),
				" * ",
				System.Convert.ToString(this.m_cGigabitMapping.m_listMinMainData[this.cboxProjectList.SelectedIndex].mainPortMode.Height)
			});
			text += "\r\n";
			this.lblTIP.Text = text;
		}

		
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		
		/// <summary>
		/// Designer layout that also wires all event handlers. Card counts are limited to 1–65536
		/// with a default of 10; card sizes are limited to 1–256 with a default of 128.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmC5CMapping));
			this.bwCaculate = new BackgroundWorker();
			this.groupBox3 = new GroupBox();
			this.tBoxNote = new TextBox();
			this.label8 = new Label();
			this.btnGenPic = new Button();
			this.groupBox2 = new GroupBox();
			this.lblTIP = new Label();
			this.cboxProjectList = new ComboBox();
			this.btnOK = new Button();
			this.btnCalculte = new Button();
			this.groupBox1 = new GroupBox();
			this.label6 = new Label();
			this.label1 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.numSizeY = new CSharpWin.NumericUpDownEx();
			this.numSizeX = new CSharpWin.NumericUpDownEx();
			this.label3 = new Label();
			this.label2 = new Label();
			this.numY = new CSharpWin.NumericUpDownEx();
			this.numX = new CSharpWin.NumericUpDownEx();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.numSizeY).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numSizeX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numY).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numX).BeginInit();
			base.SuspendLayout();
			this.bwCaculate.DoWork += this.bwCaculate_DoWork;
			this.bwCaculate.RunWorkerCompleted += this.bwCaculate_RunWorkerCompleted;
			componentResourceManager.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.tBoxNote);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			componentResourceManager.ApplyResources(this.tBoxNote, "tBoxNote");
			this.tBoxNote.Name = "tBoxNote";
			componentResourceManager.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			componentResourceManager.ApplyResources(this.btnGenPic, "btnGenPic");
			this.btnGenPic.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnGenPic.Name = "btnGenPic";
			this.btnGenPic.UseVisualStyleBackColor = true;
			this.btnGenPic.Click += this.btnGenPic_Click;
			componentResourceManager.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.lblTIP);
			this.groupBox2.Controls.Add(this.cboxProjectList);
			this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			componentResourceManager.ApplyResources(this.lblTIP, "lblTIP");
			this.lblTIP.Name = "lblTIP";
			componentResourceManager.ApplyResources(this.cboxProjectList, "cboxProjectList");
			this.cboxProjectList.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboxProjectList.FormattingEnabled = true;
			this.cboxProjectList.Name = "cboxProjectList";
			this.cboxProjectList.SelectionChangeCommitted += this.cboxProjectList_SelectionChangeCommitted;
			componentResourceManager.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += this.btnOK_Click;
			componentResourceManager.ApplyResources(this.btnCalculte, "btnCalculte");
			this.btnCalculte.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCalculte.Name = "btnCalculte";
			this.btnCalculte.UseVisualStyleBackColor = true;
			this.btnCalculte.Click += this.btnCalculte_Click;
			componentResourceManager.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.numSizeY);
			this.groupBox1.Controls.Add(this.numSizeX);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.numY);
			this.groupBox1.Controls.Add(this.numX);
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			componentResourceManager.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this.label4, "label4");
			this.label4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label4.Name = "label4";
			componentResourceManager.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label5.Name = "label5";
			componentResourceManager.ApplyResources(this.numSizeY, "numSizeY");
			this.numSizeY.Maximum = new decimal(new int[]
			{
				256,
				0,
				0,
				0
			});
			this.numSizeY.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numSizeY.Name = "numSizeY";
			this.numSizeY.Value = new decimal(new int[]
			{
				128,
				0,
				0,
				0
			});
			componentResourceManager.ApplyResources(this.numSizeX, "numSizeX");
			this.numSizeX.Maximum = new decimal(new int[]
			{
				256,
				0,
				0,
				0
			});
			this.numSizeX.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numSizeX.Name = "numSizeX";
			this.numSizeX.Value = new decimal(new int[]
			{
				128,
				0,
				0,
				0
			});
			componentResourceManager.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label3.Name = "label3";
			componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label2.Name = "label2";
			componentResourceManager.ApplyResources(this.numY, "numY");
			this.numY.Maximum = new decimal(new int[]
			{
				65536,
				0,
				0,
				0
			});
			this.numY.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numY.Name = "numY";
			this.numY.Value = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			componentResourceManager.ApplyResources(this.numX, "numX");
			this.numX.Maximum = new decimal(new int[]
			{
				65536,
				0,
				0,
				0
			});
			this.numX.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numX.Name = "numX";
			this.numX.Value = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.groupBox3);
			base.Controls.Add(this.btnGenPic);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCalculte);
			base.Controls.Add(this.groupBox1);
			base.Name = "FrmC5CMapping";
			base.Load += this.FrmC5CMapping_Load;
			base.Controls.SetChildIndex(this.groupBox1, 0);
			base.Controls.SetChildIndex(this.btnCalculte, 0);
			base.Controls.SetChildIndex(this.btnOK, 0);
			base.Controls.SetChildIndex(this.groupBox2, 0);
			base.Controls.SetChildIndex(this.btnGenPic, 0);
			base.Controls.SetChildIndex(this.groupBox3, 0);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.numSizeY).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numSizeX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numY).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numX).EndInit();
			base.ResumeLayout(false);
		}
	}
}
