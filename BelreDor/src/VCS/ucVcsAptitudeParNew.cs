/*
 * Step control that edits layout numbers of a CVcsAdvancedData. Each setting gets a label and a
 * clamped number box or drop-down in a two-column table. CanNext writes every value back, then
 * checks that the unit fits the load and that the point count fits the point table. The enums name
 * values used by the direction setting and by sender arguments.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelreDor.DAL.UI;

namespace BelreDor.VCS
{
    /// <summary>
    /// 数据排列方向：m_nDataDirection的取值
    /// </summary>
    public enum emDataDirection
    {
        /// <summary>
        /// Their values match the item order of the 数据排列方向 box, whose SelectedIndex is stored as
        /// m_nDataDirection.
        /// </summary>
        HorizontalDirection = 0,
        VerticalDirection = 1
    }

    /// <summary>
    /// 辅助窗口黑白状态：sender的取值(同MICRO辅助窗口，1为黑)
    /// </summary>
    public enum emNormalChangeState
    {
        BlackState = 1,
        WhiteState = 2
    }

    /// <summary>
    /// 颜色顺序步骤的测试颜色：sender的取值，0为结束测试(黑)
    /// </summary>
    public enum emNormalChangeColor
    {
        BlackColor = 0,
        RedColor = 1,
        GreenColor = 2,
        BlueColor = 3
    }

    /// <summary>
    /// 智能设置第一步：带载、单元点数、空点、数据组数、排列方向、走线方式与翻转
    /// </summary>
    public class ucVcsAptitudeParNew : UserControl
    {
        private CVcsAdvancedData m_cScanAdvancedData;
        private ComponentResourceManager _resources;
        private NumericUpDown numLoadX, numLoadY, numDotX, numDotY, numEmptyDotX, numDataGroup;
        private ComboBox cBoxDataDirection, cBoxPriraViaMode;
        private CheckBox cbxReverse = new CheckBox { Text = "组内翻转", AutoSize = true };
        private TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };

        public ucVcsAptitudeParNew(CVcsAdvancedData data)
        {
            // Message texts for the checks come from the ShowBoxLanguage resources.
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            m_cScanAdvancedData = data;
            numLoadX = AddNum("带载宽度", 1, 511, data.m_nLoadX);
            numLoadY = AddNum("带载高度", 1, 511, data.m_nLoadY);
            numDotX = AddNum("单元宽度(点)", 1, 511, data.m_nDotX);
            numDotY = AddNum("单元高度(点)", 1, 511, data.m_nDotY);
            numEmptyDotX = AddNum("空点列数", 0, 511, data.m_nEmptyDotX);
            numDataGroup = AddNum("数据组数", 1, 64, data.m_nDataGroup);
            cBoxDataDirection = AddCombo("数据排列方向", data.m_nDataDirection, "水平", "垂直");
            cBoxPriraViaMode = AddCombo("走线方式", data.m_nPriraViaType, "整体走线", "单元走线");
            cbxReverse.Checked = data.m_nIsReverse;
            table.Controls.Add(cbxReverse);
            Controls.Add(table);
            AutoSize = true;
        }

        private NumericUpDown AddNum(string text, int min, int max, int value)
        {
            NumericUpDown num = new NumericUpDown { Minimum = min, Maximum = max };
            // Clamping keeps out-of-range stored values from throwing; a stored m_nLoadX of 0
            // appears as 1.
            num.Value = Math.Max(min, Math.Min(max, value));
            table.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(num);
            return num;
        }

        private ComboBox AddCombo(string text, int index, params string[] items)
        {
            ComboBox cbo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            cbo.Items.AddRange(items);
            // A stored index outside the items falls back to the first item; m_nPriraViaType 5
            // shows 整体走线.
            cbo.SelectedIndex = index >= 0 && index < items.Length ? index : 0;
            table.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(cbo);
            return cbo;
        }

        /// <summary>
        /// 写回参数；单元须在带载之内，总点数不超过点序表容量
        /// </summary>
        public bool CanNext()
        {
            // All values are written back before validation, so data holds the edited values even
            // when CanNext returns false.
            m_cScanAdvancedData.m_nLoadX = (int)numLoadX.Value;
            m_cScanAdvancedData.m_nLoadY = (int)numLoadY.Value;
            m_cScanAdvancedData.m_nDotX = (int)numDotX.Value;
            m_cScanAdvancedData.m_nDotY = (int)numDotY.Value;
            m_cScanAdvancedData.m_nEmptyDotX = (int)numEmptyDotX.Value;
            m_cScanAdvancedData.m_nDataGroup = (int)numDataGroup.Value;
            m_cScanAdvancedData.m_nDataDirection = cBoxDataDirection.SelectedIndex;
            m_cScanAdvancedData.m_nPriraViaType = cBoxPriraViaMode.SelectedIndex;
            m_cScanAdvancedData.m_nIsReverse = cbxReverse.Checked;
            // A unit larger than the load in either direction fails, for example unit width 64
            // with load width 32.
            if (m_cScanAdvancedData.m_nDotX > m_cScanAdvancedData.m_nLoadX || m_cScanAdvancedData.m_nDotY > m_cScanAdvancedData.m_nLoadY)
            {
                MessageBox.Show(_resources.GetString("String161"), _resources.GetString("String55"));
                return false;
            }
            // Each group takes unit width plus empty columns, times unit height, points: 4 groups
            // of (16+0)×8 need 512, which fails when m_TotalDot is 256. The largest product,
            // 64×1022×511 = 33,423,488, fits in int.
            if (m_cScanAdvancedData.m_nDataGroup * (m_cScanAdvancedData.m_nDotX + m_cScanAdvancedData.m_nEmptyDotX) * m_cScanAdvancedData.m_nDotY > m_cScanAdvancedData.m_TotalDot)
            {
                MessageBox.Show(_resources.GetString("String163"), _resources.GetString("String55"));
                return false;
            }
            return true;
        }
    }
}
