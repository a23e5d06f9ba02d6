/*
 * Shows a dialog that lists groups 1 to N, each row pairing an original group number with an
 * editable new number. Clicking the second column opens the text box as an in-place editor. On OK,
 * every new number must be an integer from 1 to N with no repeats, so the saved list is a
 * reordering of 1..N in row order. Any invalid entry shows a message and leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace BelreDor.Aptitude
{
    public partial class FrmGroupIndex : BelreDor.UControl.BaseForm.FrmDialog
    {
        private int m_nGroupNum;
        private System.ComponentModel.ComponentResourceManager _resources;

        /// <summary>
        /// Rebuilt on each OK click and may be partly filled after a failed check, so read it only
        /// after the dialog returns OK.
        /// </summary>
        public List<int> m_listNewGroup { get; set; }

        public FrmGroupIndex(int nGroupNum)
        {
            this.InitializeComponent();
            // Message texts come from the resources of ShowBoxLanguage, not from this form's own
            // resources.
            _resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBoxLanguage));
            this.m_nGroupNum = nGroupNum;
        }

        private void FrmGroupIndex_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName;
            this.listViewGroup.ForeColor = System.Drawing.Color.White;
            this.listViewGroup.Items.Clear();
            for (int nIndex = 0; nIndex < m_nGroupNum; ++nIndex)
            {
                ListViewItem item = new ListViewItem((nIndex + 1).ToString());
                item.SubItems.Add((nIndex + 1).ToString());
                this.listViewGroup.Items.Add(item);
            }
        }

        private void listViewGroup_SubItemClicked(object sender, ListViewEx.SubItemEventArgs e)
        {
            // Only column 1 is editable; column 0 keeps the original number.
            if (e.SubItem != 1) return;
            listViewGroup.StartEditing(tBoxNewGamma, e.Item, e.SubItem);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                m_listNewGroup = new List<int>();
                // Counts how often each number appears, at index number minus 1; the range checks
                // above keep that index valid. With N=3 and entries 2,3,2, the third row finds a
                // count of 1 and is rejected.
                int[] nExist = new int[m_nGroupNum];
                for (int i = 0; i < this.listViewGroup.Items.Count; i++)
                {
                    int nNewGroup = Convert.ToInt32(listViewGroup.Items[i].SubItems[1].Text);
                    if (nNewGroup <= 0)
                    {
                        string resource = "不能小于等于0";
                        resource = _resources.GetString("String233") + " 0";
                        MessageBox.Show(resource, Application.ProductName);
                        return;
                    }
                    else if (nNewGroup > m_nGroupNum)
                    {
                        string resource = "不能大于" + m_nGroupNum.ToString();
                        resource = _resources.GetString("String234") + m_nGroupNum.ToString();
                        MessageBox.Show(resource, Application.ProductName);
                        return;
                    }
                    if (nExist[nNewGroup - 1] >= 1)
                    {
                        string resource = "不能重复";
                        resource = _resources.GetString("String235");
                        MessageBox.Show(resource, Application.ProductName);
                        return;
                    }
                    nExist[nNewGroup - 1]++;
                    m_listNewGroup.Add(nNewGroup);
                }
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch
            {
                // Reached when Convert.ToInt32 throws on text that is not a valid int.
                string resource = "必须输入数字";
                resource = _resources.GetString("String155");
                MessageBox.Show(resource, Application.ProductName);
            }
        }

    }
}
