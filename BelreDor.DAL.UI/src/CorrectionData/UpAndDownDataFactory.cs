/*
 * Plain data holders for the 升降 feature. UpAndDownData carries one control port's scan-point
 * range, lamp-board addresses, pixel extent, nine correction values and an up/down byte, and
 * UIUpAndDownData carries the settings gathered on the UI screen. Neither class has logic,
 * validation or explicit defaults, so every int starts at 0 and any value, negatives included, is
 * stored as given.
 */
namespace BelreDor.DAL.UI.CorrectionData
{
    /// <summary>
    /// 升降
    /// </summary>
    public class UpAndDownData
    {
        public int ControlPort
        {
            get;
            set;
        }


        /// <summary>
        /// 扫描点起始位置
        /// </summary>
        public int PyStartAddress
        {
            // Start and stop pairs (scan points here, pixel rows and columns further down) are
            // stored independently; nothing checks that a stop value is not below its start.
            get;
            set;
        }

        /// <summary>
        /// 扫描点结束位置
        /// </summary>
        public int PyStopAddress
        {
            get;
            set;
        }

        /// <summary>
        /// 灯板点行地址
        /// </summary>
        public int LamRowAddress
        {
            get;
            set;
        }

        /// <summary>
        /// 灯板点列地址
        /// </summary>
        public int LamColAddress
        {
            get;
            set;
        }

        /// <summary>
        /// 灯板点行数量
        /// </summary>
        public int PixRowNum
        {
            // These counts sit next to the start and stop positions without being derived from
            // them, so a caller that changes one must keep the other in step itself.
            get;
            set;
        }

        /// <summary>
        /// 灯板点列数量
        /// </summary>
        public int PixColNum
        {
            get;
            set;
        }

        /// <summary>
        /// 开始位置行
        /// </summary>
        public int PixStartRow
        {
            get;
            set;
        }


        /// <summary>
        /// 开始位置列
        /// </summary>
        public int PixStartCol
        {
            get;
            set;
        }

        /// <summary>
        /// 结束位置行
        /// </summary>
        public int PixStopRow
        {
            get;
            set;
        }

        /// <summary>
        /// 结束位置列
        /// </summary>
        public int PixStopCol
        {
            get;
            set;
        }

        /// <summary>
        /// RR亮度校正值
        /// </summary>
        public int Rr
        {
            // Here the nine correction values are single ints, whereas D_C_Correction holds byte
            // arrays and D_C_ExternalData holds floats; any conversion between them happens
            // outside these classes.
            get;
            set;
        }
        /// <summary>
        /// RG亮度校正值
        /// </summary>
        public int Rg
        {
            get;
            set;
        }
        /// <summary>
        /// RB亮度校正值
        /// </summary>
        public int Rb
        {
            get;
            set;
        }

        /// <summary>
        /// GR亮度校正值
        /// </summary>
        public int Gr
        {
            get;
            set;
        }

        /// <summary>
        /// GG亮度校正值
        /// </summary>
        public int Gg
        {
            get;
            set;
        }

        /// <summary>
        /// GB亮度校正值
        /// </summary>
        public int Gb
        {
            get;
            set;
        }

        /// <summary>
        /// BR亮度校正值
        /// </summary>
        public int Br
        {
            get;
            set;
        }

        /// <summary>
        /// BG亮度校正值
        /// </summary>
        public int Bb
        {
            get;
            set;
        }

        /// <summary>
        /// BB亮度校正值
        /// </summary>
        public int Bg
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as a raw byte; this class gives no meaning to its values.
        /// </summary>
        public byte UpOrDown
        { get; set; }
    }
    /// <summary>
    /// UI升降界面数据
    /// </summary>
    public class UIUpAndDownData
    {
        /// <summary>
        /// This is the UI-side counterpart and holds what the screen collects. It shares no members
        /// with UpAndDownData, and nothing here turns one into the other.
        /// </summary>
        public int UIControlPort
        {
            get;
            set;
        }

        public int UIConnection
        {
            get;
            set;
        }

        public int UILampRowNum
        {
            get;
            set;
        }
        public int UILampColNum
        {
            get;
            set;
        }
        public int UILamRowSize
        {
            get;
            set;
        }
        public int UILamColSize
        {
            get;
            set;
        }
        /// <summary>
        /// Also a raw byte, like UpOrDown; the values it may hold are not defined here.
        /// </summary>
        public byte UIUpOrDownSelect
        {
            get;
            set;
        }
    }
}
