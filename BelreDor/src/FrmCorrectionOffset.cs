/*
 * Lets the user enter an X and Y offset, each limited to 0..65535 in the designer, and stores it
 * in the caller's CAdjustFileData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.UControl.BaseForm;
using BelreDor.DAL.UI;

namespace BelreDor
{
    public partial class FrmCorrectionOffset : FrmDialog
    {
        CAdjustFileData m_cAdjustFileData;

        public FrmCorrectionOffset(CAdjustFileData m_cAdjustFileData)
        {
            InitializeComponent();
            this.Text = Application.ProductName;
            this.m_cAdjustFileData = m_cAdjustFileData;
        }


        private void btnEnsure_Click(object sender, EventArgs e)
        {
            // The values are cast from decimal to int; closing the form any other way leaves
            // m_ptOffset unchanged.
            m_cAdjustFileData.m_ptOffset = new Point((int)numoffset_X.Value, (int)numoffset_Y.Value);
            this.Close();
        }
    }
}
