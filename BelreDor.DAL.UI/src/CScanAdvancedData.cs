namespace BelreDor.DAL.UI
{
    /// <summary>
    /// 扫描卡高级设置：与MICRO高级设置同一套寄存器与表，使用其全部成员
    /// </summary>
    public class CScanAdvancedData : CMicroAdvancedData
    {
    }
}
