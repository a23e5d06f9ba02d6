namespace Calculation.Utilities
{
    /// <summary>
    /// Scan card memory areas, passed as the byScanExtend byte of the GaldefenControl scan memory
    /// calls.
    /// </summary>
    public enum MemoryArea : byte
    {
        /// <summary>Scan-order map: two bytes (X, Y) per step, read back to tell a VCS card.</summary>
        AreaMap = 1
    }
}
