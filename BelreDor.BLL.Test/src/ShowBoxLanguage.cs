namespace BelreDor.BLL.Test
{
    /// <summary>
    /// 测试画面自己的字符串表（ShowBoxLanguage.resx，嵌入为 BelreDor.BLL.Test.ShowBoxLanguage）：
    /// CDraw 灰阶条右下角的三行提示 String1..String3。
    /// </summary>
    internal class ShowBoxLanguage
    {
    }
}
