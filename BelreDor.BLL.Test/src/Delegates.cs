using BelreDor.BLL;

namespace BelreDor.BLL.Test
{
    /// <summary>
    /// 测试单元回调
    /// </summary>
    /// <param name="nRow">单元的行号</param>
    /// <param name="nCol">单元的列号</param>
    public delegate void UnitCallBackDelegate(int nRow, int nCol);
}
