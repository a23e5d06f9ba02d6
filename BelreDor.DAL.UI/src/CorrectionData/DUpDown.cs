/*
 * Holds the settings for one up or down adjustment: a controller port, scan and light board
 * addresses, a dot range from begin to end column and row, per-channel brightness, and the
 * direction flag.
 */
namespace BelreDor.DAL.UI.CorrectionData
{
    public class DUpDown
    {
        /// <summary>
        /// By default the address is zero, the dot range is zero-sized at the origin, each channel
        /// is at brightness 255, and the direction is Up.
        /// </summary>
        public DUpDown()
        {
            this.ControlerPort = 0;
            this.ScanAddress = 0;
            this.LightPCBAddressCol = 0;
            this.LightPCBAddressRow = 0;
            this.DotBegCol = 0;
            this.DotBegRow = 0;
            this.DotEndCol = 0;
            this.DotEndRow = 0;
            this.BrightnessRed = 255;
            this.BrightnessGreen = 255;
            this.BrightnessBlue = 255;
            this.UpDownFlag = eUpDownFlag.Up;
        }
        #region Fields
        public int ControlerPort { get; set; }
        public int ScanAddress { get; set; }
        public int LightPCBAddressCol { get; set; }
        public int LightPCBAddressRow { get; set; }
        public int DotBegCol { get; set; }
        public int DotBegRow { get; set; }
        public int DotEndCol { get; set; }
        public int DotEndRow { get; set; }
        public int BrightnessRed { get; set; }
        public int BrightnessGreen { get; set; }
        public int BrightnessBlue { get; set; }
        public eUpDownFlag UpDownFlag { get; set; }
        /// <summary>
        /// The flag is backed by byte, so it casts straight to one byte value: 0xDA for Up or 0xDB
        /// for Down.
        /// </summary>
        public enum eUpDownFlag : byte
        {
            Up = 0xda,
            Down = 0xdb,
        }
        #endregion
    }
}
