using System.Drawing;

namespace BelreDor.DAL.UI.CorrectionData
{
    /// <summary>
    /// 根据坐标，获取控制板地址
    /// </summary>
    public class B_UIData2LogicData
    {
        /// <summary>
        /// 通过坐标，获取控制板从新位置
        /// </summary>
        /// <param name="pos">位置</param>
        /// <param name="addData">数据</param>
        public D_C_Address_Logic GetData(Point pos, D_C_Address_UI addData)
        {
            // Returns null when the point falls outside every board.
            D_C_Address_Logic logicAdd = null;
            int withSum = 0;
            int heightSum = 0;
            // Boards are searched row by row, and the first board whose right and bottom edges
            // both lie past the point wins.
            for (int j = 0; j < addData.RowCount; j++)
            {
                for (int i = 0; i < addData.ColCount; i++)
                {
                    withSum = GetWith(addData, i);//宽度相加
                    heightSum = GetHeight(addData, j);//高度相加
                    // Only the far edges are tested; the near edge subtracted below is the sum of
                    // the widths (heights) of the boards before this one, which gives the offset
                    // inside the board.
                    if (pos.X < withSum && pos.Y < heightSum)
                    {
                        logicAdd = new D_C_Address_Logic();
                        // Boards are numbered row-major: with 4 columns, row 1 column 2 is address
                        // 6.
                        logicAdd.ScanAddress = addData.ColCount * j + i;
                        // Column 0 (row 0) starts at the edge, so the offset is pos.X (pos.Y) itself.
                        logicAdd.PixelAddressCol = pos.X - (i > 0 ? GetWith(addData, i - 1) : 0);
                        logicAdd.PixelAddressRow = pos.Y - (j > 0 ? GetHeight(addData, j - 1) : 0);
                        return logicAdd;
                    }
                }
            }
            return logicAdd;
        }

        /// <summary>
        /// 获取宽度
        /// </summary>
        /// <param name="col">列地址</param>
        private int GetWith(D_C_Address_UI addData, int col)
        {
            // A negative column counts as column 0, so the width of column 0 comes back.
            if (col < 0)
            {
                col = 0;
            }
            int sum = 0;
            int address = 0;
            // Adds widths of the first col+1 entries of PixelList; if the list is shorter, the
            // total of all entries is returned.
            foreach (Size size in addData.PixelList)
            {
                sum = sum + size.Width;
                if (address == col)
                {
                    break;
                }
                address++;
            }
            return sum;
        }

        /// <summary>
        /// 获取高度
        /// </summary>
        /// <param name="row">行地址</param>
        private int GetHeight(D_C_Address_UI addData, int row)
        {
            if (row < 0)
            {
                row = 0;
            }
            int sum = 0;
            int address = 0;
            int i = 0;
            // Takes the first entry of each board row (every ColCount-th entry) and sums its
            // Height, up to row+1 rows.
            foreach (Size size in addData.PixelList)
            {
                if ((address % addData.ColCount) == 0)
                {
                    sum = sum + size.Height;
                    if (i == row)
                    {
                        break;
                    }
                    i++;
                }
                address++;
            }
            return sum;
        }
    }
}
