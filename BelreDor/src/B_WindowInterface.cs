namespace BelreDor.BrightDarkLines
{
    /// <summary>
    /// What a module view (UCModuleInfo) needs from the bright/dark line window holding it.
    /// </summary>
    public interface B_WindowInterface
    {
        /// <summary>
        /// Reports a change of the edge selection of one module.
        /// </summary>
        /// <param name="ScanIndex">scan record index</param>
        /// <param name="ModuleIndex">module index in that record</param>
        /// <param name="bSelect">whether any edge of the module is still selected</param>
        /// <param name="nLine">the edge just changed: 0 left, 1 top, 2 right, 3 bottom</param>
        void SetSelect(int ScanIndex, int ModuleIndex, bool bSelect, int nLine);
    }
}
