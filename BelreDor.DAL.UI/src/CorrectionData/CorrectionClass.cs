namespace BelreDor.DAL.UI.CorrectionData
{
    /// <summary>
    /// 单条校正数据
    /// </summary>
    public class D_C_Correction
    {

        /// <summary>
        /// 控制口
        /// </summary>
        public byte ControlerPort
        { get; set; }

        /// <summary>
        /// 配电端口
        /// </summary>
        public byte DistributorPort
        { get; set; }

        /// <summary>
        /// 扫描点地址
        /// </summary>
        public byte[] ScanAddress
        { get; set; }
        /// <summary>
        /// 像素点列地址
        /// </summary>
        public byte[] PixelAddressCol
        { get; set; }

        /// <summary>
        /// 像素点行地址
        /// </summary>
        public byte[] PixelAddressRow
        { get; set; }

        /// <summary>
        /// RR亮度校正值
        /// </summary>
        public byte[] RR
        { get; set; }
        /// <summary>
        /// RG亮度校正值
        /// </summary>
        public byte[] RG
        { get; set; }
        /// <summary>
        /// RB亮度校正值
        /// </summary>
        public byte[] RB
        { get; set; }

        /// <summary>
        /// GR亮度校正值
        /// </summary>
        public byte[] GR
        { get; set; }

        /// <summary>
        /// GG亮度校正值
        /// </summary>
        public byte[] GG
        { get; set; }

        /// <summary>
        /// GB亮度校正值
        /// </summary>
        public byte[] GB
        { get; set; }

        /// <summary>
        /// BR亮度校正值
        /// </summary>
        public byte[] BR
        { get; set; }

        /// <summary>
        /// BG亮度校正值
        /// </summary>
        public byte[] BG
        { get; set; }

        /// <summary>
        /// BB亮度校正值
        /// </summary>
        public byte[] BB
        { get; set; }
    }
    /// <summary>
    /// 校正数据
    /// </summary>
    public class D_C_CorrectionMain_UI
    {
        /// <summary>
        /// 配电端口
        /// </summary>
        public int DistributorPort
        { get; set; }

        /// <summary>
        /// 配电ID
        /// </summary>
        public int DistributorID
        { get; set; }

        /// <summary>
        /// 控制口
        /// </summary>
        public int ControlerPort
        { get; set; }

        /// <summary>
        /// 精度
        /// </summary>
        public int Accuracy
        { get; set; }

        /// <summary>
        ///地址信息
        /// </summary>
        public D_C_Address_UI AddData
        { get; set; }

        /// <summary>
        /// 校正结果
        /// </summary>
        public D_C_ExternalData ExData
        { get; set; }
    }

    /// <summary>
    /// 校正数据文件
    /// </summary>
    public class D_C_ExternalData
    {
        /// <summary>
        /// 横向位置
        /// </summary>
        public int PixelCol
        { get; set; }

        /// <summary>
        /// 纵向位置
        /// </summary>
        public int PixelRow
        { get; set; }

        ///LED RED

        /// <summary>
        /// LR-LR亮度系数
        /// </summary>
        public float RR
        { get; set; }

        /// <summary>
        /// LG-LR亮度系数
        /// </summary>
        public float RG
        { get; set; }

        /// <summary>
        /// LB-LR亮度系数
        /// </summary>
        public float RB
        { get; set; }


        ///LED Green

        /// <summary>
        /// LR-LG亮度系数
        /// </summary>
        public float GR
        { get; set; }

        /// <summary>
        /// LG-LG亮度系数
        /// </summary>
        public float GG
        { get; set; }

        /// <summary>
        /// LB-LG亮度系数
        /// </summary>
        public float GB
        { get; set; }


        ///LED Blue


        /// <summary>
        /// LR-LB亮度系数
        /// </summary>
        public float BR
        { get; set; }

        /// <summary>
        /// LG-LB亮度系数
        /// </summary>
        public float BG
        { get; set; }

        /// <summary>
        /// LB-LB亮度系数
        /// </summary>
        public float BB
        { get; set; }

    }
    /// <summary>
    /// UI显示用采集数据信息
    /// </summary>
    public struct D_S_Test_UI
    {
        /// <summary>
        /// 无地址信息
        /// </summary>
        public static D_S_Test_UI Emply
        {
            get
            {
                // A port of -1 is what marks this entry as holding no address. Every other field
                // keeps its default of zero, so callers must test ControlerPort rather than the
                // coordinates or coefficients. Because this is a struct, each read of Emply builds
                // a new value, and changing one copy never changes what later reads return.
                return new D_S_Test_UI { ControlerPort = -1 };
            }
        }
        /// <summary>
        /// 控制口
        /// </summary>
        public int ControlerPort
        { get; set; }

        /// <summary>
        /// 配电端口
        /// </summary>
        public int DistributorPort
        { get; set; }

        /// <summary>
        /// 配电ID
        /// </summary>
        public int DistributorID
        { get; set; }


        /// <summary>
        /// 扫描位置
        /// </summary>
        public int ScanAddress
        { get; set; }

        /// <summary>
        /// 横向起始位置
        /// </summary>
        public int PixelStartCol
        { get; set; }

        /// <summary>
        /// 纵向起始位置
        /// </summary>
        public int PixelStartRow
        { get; set; }
        /// <summary>
        /// 横向结束位置
        /// </summary>
        public int PixelEndCol
        { get; set; }
        /// <summary>
        /// 纵向结束位置
        /// </summary>
        public int PixelEndRow
        { get; set; }

        ///RED
        /// <summary>
        /// RR-高阶
        /// </summary>
        public int RRH
        { get; set; }

        /// <summary>
        /// RG-高阶
        /// </summary>
        public int RGH
        { get; set; }

        /// <summary>
        /// RB-高阶
        /// </summary>
        public int RBH
        { get; set; }

        ///Grean
        /// <summary>
        /// GR-高阶
        /// </summary>
        public int GRH
        { get; set; }

        /// <summary>
        /// GG-高阶
        /// </summary>
        public int GGH
        { get; set; }

        /// <summary>
        /// GB-高阶
        /// </summary>
        public int GBH
        { get; set; }

        ///Blue
        /// <summary>
        /// BR-高阶
        /// </summary>
        public int BRH
        { get; set; }

        /// <summary>
        /// BG-高阶
        /// </summary>
        public int BGH
        { get; set; }

        /// <summary>
        /// BB-高阶
        /// </summary>
        public int BBH
        { get; set; }

        ///RED
        /// <summary>
        /// RR-低阶
        /// </summary>
        public int RRL
        { get; set; }

        /// <summary>
        /// RG-低阶
        /// </summary>
        public int RGL
        { get; set; }

        /// <summary>
        /// RB-低阶
        /// </summary>
        public int RBL
        { get; set; }

        ///Grean
        /// <summary>
        /// GR-低阶
        /// </summary>
        public int GRL
        { get; set; }

        /// <summary>
        /// GG-低阶
        /// </summary>
        public int GGL
        { get; set; }

        /// <summary>
        /// GB-低阶
        /// </summary>
        public int GBL
        { get; set; }

        ///Blue
        /// <summary>
        /// BR-低阶
        /// </summary>
        public int BRL
        { get; set; }

        /// <summary>
        /// BG-低阶
        /// </summary>
        public int BGL
        { get; set; }

        /// <summary>
        /// BB-低阶
        /// </summary>
        public int BBL
        { get; set; }

    }
}
