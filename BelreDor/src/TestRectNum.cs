namespace BelreDor
{
    /// <summary>
    /// The object AutoFresh2 holds while it is kept alive; AutoFresh2 calls nothing on it.
    /// </summary>
    public class TestRectNum
    {
    }
}
