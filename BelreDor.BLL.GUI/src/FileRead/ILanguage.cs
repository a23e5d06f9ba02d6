/*
 * Declares a single parameterless method, ControlInit, with no return value.
 */
namespace BelreDor.BLL.GUI.FileRead
{
    /// <summary>
    /// 需要支持语言切换功能的窗口
    /// </summary>
    public interface ILanguage
    {
         void ControlInit();
    }
}
