namespace Calculation.Language
{
    /// <summary>
    /// Names the string table ShowBoxLanguage.resx (message texts "String1", "String2", ...) that the
    /// forms read through a ComponentResourceManager; the English texts are in
    /// ShowBoxLanguage.en.resx.
    /// </summary>
    public class ShowBoxLanguage
    {
    }
}
