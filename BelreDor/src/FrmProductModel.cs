/*
 * A modal dialog for editing a list of products, each shown as a name with a width and height.
 * Each product is paired with an array of four CLightMode entries. The constructor copies names
 * and light modes from the passed CParaLow_Data into working lists, and Load shows them in a
 * checked list. Checking an item leaves it the only checked one and parses its text back into the
 * editors. Confirm and Edit write the working lists back into the data object, while import and
 * export swap those lists with an XML file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using BelreDor.UControl.BaseForm;

namespace BelreDor
{
	public class FrmProductModel : FrmDialog
	{
		/// <summary>
		/// Holds the working name list and a parallel light-mode list; entry i in each must match
		/// item i in ProductList, so every add or remove touches all three.
		/// </summary>
		private CProductInfo_C5C m_productInfo;

		/// <summary>
		/// Index of the checked product, seeded from data.SelectIndex and moved by
		/// ProductList_ItemCheck.
		/// </summary>
		private int _index;

		private CParaLow_Data _Data;

		private ComponentResourceManager _resources;

		private CParaLow_Data _TempData;

		private IContainer components;

		private Panel panel1;

		private Label label1;

		private Label label2;

		private Button PdAdd;

		private Label lbHeight;

		private Label lbWidth;

		public TextBox PdName;

		private CheckedListBox ProductList;

		private Button btDel;

		private Button btConfirmName;

		private Button btCancel;

		private GroupBox groupBox1;

		public NumericUpDown numHeight;

		public NumericUpDown numWidth;

		private Button btnEdit;

		private Button btnExport;

		private Button btnImport;

		private Label lblFileName;

		public FrmProductModel(CParaLow_Data data)
		{
			InitializeComponent();
			m_productInfo = new CProductInfo_C5C();
			base.Text = Application.ProductName;
			_resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
			_Data = data;
			m_productInfo.pdList = new List<string>();
			// _TempData is the same object as _Data, so a write through either reaches the
			// caller's data.
			_TempData = data;
			m_productInfo.modedata = new List<CLightMode[]>();
			// reflash appends into both working lists, so they are created before it runs.
			reflash();
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		private void btConfirmName_Click(object sender, EventArgs e)
		{
			// Hands over the working lists themselves; with both fields pointing at one object,
			// the second pair of writes repeats the first and adds the light modes.
			_Data.productName = m_productInfo.pdList;
			_Data.SelectIndex = _index;
			_TempData.productName = m_productInfo.pdList;
			_TempData.SelectIndex = _index;
			_TempData.lightmode = m_productInfo.modedata;
			base.DialogResult = DialogResult.OK;
		}

		private void PdAdd_Click(object sender, EventArgs e)
		{
			if (PdName.Text.Trim().Equals(""))
			{
				MessageBox.Show(_resources.GetString("String54"), _resources.GetString("String55"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// Example: name "Box", width 100, height 50 gives "Box ( W:100 , H:50 ) " with a
			// trailing space, the form getSelParameter parses.
			string text = PdName.Text.Trim() + " ( W:" + numWidth.Value + " , H:" + numHeight.Value + " ) ";
			// Duplicates are judged on the whole text, so the same name with another size is
			// accepted.
			for (int i = 0; i < ProductList.Items.Count; i++)
			{
				if (text.Equals(ProductList.Items[i]))
				{
					MessageBox.Show(_resources.GetString("String57"), _resources.GetString("String55"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
			}
			ProductList.Items.Add(text);
			m_productInfo.pdList.Add(text);
			List<CLightMode> list = new List<CLightMode>();
			// Four default modes per product, matching the padding in reflash.
			for (int j = 0; j < 4; j++)
			{
				CLightMode item = new CLightMode();
				list.Add(item);
			}
			m_productInfo.modedata.Add(list.ToArray());
		}

		private void btDel_Click(object sender, EventArgs e)
		{
			// Deletes only when the selected item is also checked; afterwards the first item is
			// reselected and checked, which reruns ItemCheck and moves _index to 0.
			if (ProductList.SelectedIndex >= 0 && ProductList.GetItemChecked(ProductList.SelectedIndex))
			{
				int selectedIndex = ProductList.SelectedIndex;
				ProductList.Items.RemoveAt(selectedIndex);
				m_productInfo.pdList.RemoveAt(selectedIndex);
				m_productInfo.modedata.RemoveAt(selectedIndex);
				ProductList.SelectedIndex = 0;
				ProductList.SetItemCheckState(0, CheckState.Checked);
			}
		}

		private void ProListInit()
		{
			if (m_productInfo.pdList != null)
			{
				for (int i = 0; i < m_productInfo.pdList.Count; i++)
				{
					string[] array = m_productInfo.pdList.ToArray();
					if (i == _index)
					{
						ProductList.Items.Add(array[i], isChecked: true);
						ProductList.SelectedIndex = i;
					}
					else
					{
						ProductList.Items.Add(array[i], isChecked: false);
					}
				}
			}
		}

		private void FrmProductModel_Load(object sender, EventArgs e)
		{
			// These limits replace the maxima set in InitializeComponent.
			numWidth.Maximum = CConstant.WholeWidth;
			numHeight.Maximum = CConstant.WholeHight;
			ProListInit();
		}

		private void getSelParameter(string value)
		{
			// Spaces are not separators, so "Box ( W:100 , H:50 ) " splits to "Box ", " W", "100
			// ", " H", "50 ", " ", and indexes 0, 2 and 4 give name, width and height.
			char[] separator = "():,\r\n".ToCharArray();
			string[] array = value.Split(separator, StringSplitOptions.RemoveEmptyEntries);
			PdName.Text = array[0];
			numWidth.Text = array[2];
			numHeight.Text = array[4];
		}

		/// <summary>
		/// Runs for unchecking as well as checking, so either action moves _index to e.Index and
		/// reloads the editors.
		/// </summary>
		private void ProductList_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			for (int i = 0; i < ProductList.Items.Count; i++)
			{
				if (i != e.Index)
				{
					ProductList.SetItemCheckState(i, CheckState.Unchecked);
				}
			}
			string value = ProductList.Items[e.Index].ToString();
			_index = e.Index;
			getSelParameter(value);
			// Delete stays off with a single item, or unless the last import was default.xml.
			if (ProductList.Items.Count == 1 || !_Data.m_bProductNameIsDefault)
			{
				btDel.Enabled = false;
			}
			else
			{
				btDel.Enabled = true;
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			_Data.productName = m_productInfo.pdList;
			_Data.SelectIndex = _index;
			_TempData.productName = m_productInfo.pdList;
			_TempData.SelectIndex = _index;
			_TempData.lightmode = m_productInfo.modedata;
			// FrmColorSet edits the same data object at the current index.
			new FrmColorSet(_TempData, _index).ShowDialog();
		}

		/// <summary>
		/// Pads _Data.lightmode with four default modes per missing entry; with 3 names and 1
		/// array, two arrays are appended to the caller's list.
		/// </summary>
		private void reflash()
		{
			for (int i = 0; i < _Data.productName.Count; i++)
			{
				m_productInfo.pdList.Add(_Data.productName[i]);
				if (_Data.lightmode.Count <= i)
				{
					CLightMode[] array = new CLightMode[4];
					for (int j = 0; j < 4; j++)
					{
						array[j] = new CLightMode();
					}
					_Data.lightmode.Add(array);
				}
				m_productInfo.modedata.Add(_Data.lightmode[i]);
			}
			_index = _Data.SelectIndex;
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Multiselect = false;
			openFileDialog.Title = "请选择文件";
			openFileDialog.Filter = "xml(*.xml*)|*.xml*";
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string fileName = openFileDialog.FileName;
			// Any result that is not a CProductInfo_C5C, null included, aborts the import.
			if (!(CUtilities.LoadFromXml(fileName, typeof(CProductInfo_C5C)) is CProductInfo_C5C cProductInfo_C5C))
			{
				MessageBox.Show("文件错误,导入失败!", Application.ProductName);
				return;
			}
			string safeFileName = openFileDialog.SafeFileName;
			// The lowered comparison makes "Default.XML" count as default.
			if (safeFileName.ToLower() == "default.xml")
			{
				_Data.m_bProductNameIsDefault = true;
			}
			else
			{
				btDel.Enabled = false;
				_Data.m_bProductNameIsDefault = false;
			}
			// "line1.xml" shows as "line1".
			string text = safeFileName.Remove(safeFileName.LastIndexOf("."));
			lblFileName.Text = text;
			// The imported object replaces the working lists.
			m_productInfo = cProductInfo_C5C;
			for (int i = 0; i < ProductList.Items.Count; i++)
			{
				ProductList.Items.Clear();
			}
			// Rebuilds the list from the imported names, checking the entry at the current _index.
			ProListInit();
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.SupportMultiDottedExtensions = true;
			saveFileDialog.Title = "保存";
			saveFileDialog.Filter = "xml(*.xml*)|*.xml*";
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string text = saveFileDialog.FileName;
			// The check is case-sensitive: "a" becomes "a.xml", "a.xml" is kept, and "a.XML"
			// becomes "a.XML.xml".
			string b = saveFileDialog.FileName.Substring(saveFileDialog.FileName.Length - 4);
			if (b != ".xml")
			{
				text += ".xml";
			}
			if (!CUtilities.SaveToXml(text, m_productInfo))
			{
				MessageBox.Show("文件错误,导出失败!", Application.ProductName);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the numeric maxima set here are overridden on Load.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmProductModel));
			panel1 = new Panel();
			ProductList = new CheckedListBox();
			label1 = new Label();
			label2 = new Label();
			PdName = new TextBox();
			lbWidth = new Label();
			lbHeight = new Label();
			PdAdd = new Button();
			btDel = new Button();
			btConfirmName = new Button();
			btCancel = new Button();
			groupBox1 = new GroupBox();
			btnEdit = new Button();
			numHeight = new NumericUpDown();
			numWidth = new NumericUpDown();
			btnExport = new Button();
			btnImport = new Button();
			lblFileName = new Label();
			panel1.SuspendLayout();
			groupBox1.SuspendLayout();
			((ISupportInitialize)numHeight).BeginInit();
			((ISupportInitialize)numWidth).BeginInit();
			SuspendLayout();
			resources.ApplyResources(panel1, "panel1");
			panel1.BackColor = Color.FromArgb(0, 92, 157);
			panel1.Controls.Add(ProductList);
			panel1.Controls.Add(label1);
			panel1.Name = "panel1";
			resources.ApplyResources(ProductList, "ProductList");
			ProductList.BackColor = Color.FromArgb(0, 92, 157);
			ProductList.CheckOnClick = true;
			ProductList.ForeColor = SystemColors.Window;
			ProductList.FormattingEnabled = true;
			ProductList.Name = "ProductList";
			ProductList.ItemCheck += ProductList_ItemCheck;
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			resources.ApplyResources(PdName, "PdName");
			PdName.Name = "PdName";
			resources.ApplyResources(lbWidth, "lbWidth");
			lbWidth.Name = "lbWidth";
			resources.ApplyResources(lbHeight, "lbHeight");
			lbHeight.Name = "lbHeight";
			resources.ApplyResources(PdAdd, "PdAdd");
			PdAdd.BackColor = SystemColors.Control;
			PdAdd.ForeColor = SystemColors.ControlText;
			PdAdd.Name = "PdAdd";
			PdAdd.UseVisualStyleBackColor = false;
			PdAdd.Click += PdAdd_Click;
			resources.ApplyResources(btDel, "btDel");
			btDel.BackColor = SystemColors.Control;
			btDel.ForeColor = SystemColors.ControlText;
			btDel.Name = "btDel";
			btDel.UseVisualStyleBackColor = false;
			btDel.Click += btDel_Click;
			resources.ApplyResources(btConfirmName, "btConfirmName");
			btConfirmName.BackColor = SystemColors.Control;
			btConfirmName.ForeColor = SystemColors.ControlText;
			btConfirmName.Name = "btConfirmName";
			btConfirmName.UseVisualStyleBackColor = false;
			btConfirmName.Click += btConfirmName_Click;
			resources.ApplyResources(btCancel, "btCancel");
			btCancel.BackColor = SystemColors.Control;
			btCancel.ForeColor = SystemColors.ControlText;
			btCancel.Name = "btCancel";
			btCancel.UseVisualStyleBackColor = false;
			btCancel.Click += btCancel_Click;
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.BackColor = Color.FromArgb(0, 92, 157);
			groupBox1.Controls.Add(btnEdit);
			groupBox1.Controls.Add(numHeight);
			groupBox1.Controls.Add(numWidth);
			groupBox1.Controls.Add(PdAdd);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(PdName);
			groupBox1.Controls.Add(lbWidth);
			groupBox1.Controls.Add(lbHeight);
			groupBox1.ForeColor = SystemColors.ControlLightLight;
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			resources.ApplyResources(btnEdit, "btnEdit");
			btnEdit.ForeColor = SystemColors.ControlText;
			btnEdit.Name = "btnEdit";
			btnEdit.UseVisualStyleBackColor = true;
			btnEdit.Click += btnEdit_Click;
			resources.ApplyResources(numHeight, "numHeight");
			numHeight.Maximum = new decimal(new int[4]
			{
				1200,
				0,
				0,
				0
			});
			numHeight.Minimum = new decimal(new int[4]
			{
				1,
				0,
				0,
				0
			});
			numHeight.Name = "numHeight";
			numHeight.Value = new decimal(new int[4]
			{
				1,
				0,
				0,
				0
			});
			resources.ApplyResources(numWidth, "numWidth");
			numWidth.Maximum = new decimal(new int[4]
			{
				3840,
				0,
				0,
				0
			});
			numWidth.Minimum = new decimal(new int[4]
			{
				1,
				0,
				0,
				0
			});
			numWidth.Name = "numWidth";
			numWidth.Value = new decimal(new int[4]
			{
				1,
				0,
				0,
				0
			});
			resources.ApplyResources(btnExport, "btnExport");
			btnExport.ForeColor = SystemColors.ControlText;
			btnExport.Name = "btnExport";
			btnExport.UseVisualStyleBackColor = true;
			btnExport.Click += btnExport_Click;
			resources.ApplyResources(btnImport, "btnImport");
			btnImport.ForeColor = SystemColors.ControlText;
			btnImport.Name = "btnImport";
			btnImport.UseVisualStyleBackColor = true;
			btnImport.Click += btnImport_Click;
			resources.ApplyResources(lblFileName, "lblFileName");
			lblFileName.BackColor = Color.FromArgb(0, 92, 157);
			lblFileName.Name = "lblFileName";
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb(81, 99, 125);
			Controls.Add(lblFileName);
			Controls.Add(btnImport);
			Controls.Add(btnExport);
			Controls.Add(groupBox1);
			Controls.Add(btCancel);
			Controls.Add(btConfirmName);
			Controls.Add(btDel);
			Controls.Add(panel1);
			ForeColor = SystemColors.ControlLightLight;
			base.MaximizeBox = false;
			base.Name = "FrmProductModel";
			Load += FrmProductModel_Load;
			base.Controls.SetChildIndex(panel1, 0);
			base.Controls.SetChildIndex(btDel, 0);
			base.Controls.SetChildIndex(btConfirmName, 0);
			base.Controls.SetChildIndex(btCancel, 0);
			base.Controls.SetChildIndex(groupBox1, 0);
			base.Controls.SetChildIndex(btnExport, 0);
			base.Controls.SetChildIndex(btnImport, 0);
			base.Controls.SetChildIndex(lblFileName, 0);
			panel1.ResumeLayout(performLayout: false);
			panel1.PerformLayout();
			groupBox1.ResumeLayout(performLayout: false);
			groupBox1.PerformLayout();
			((ISupportInitialize)numHeight).EndInit();
			((ISupportInitialize)numWidth).EndInit();
			ResumeLayout(performLayout: false);
			PerformLayout();
		}
	}
}
