namespace SP.Utilities
{
    /// <summary>
    /// 校验
    /// </summary>
    internal static class Flag
    {
        /// <summary>
        /// 上级返回数据
        /// </summary>
        public const byte MainFlag = 0x55;//上级返回数据
        /// <summary>
        /// 下级返回数据
        /// </summary>
        public const byte MainFlag1 = 0xAC;//下级返回数据

        /// <summary>
        /// Several constants in this class share a value: 0xCC, 0xA2, 0xA3, 0xCA and 0xCE each
        /// appear under more than one name. A byte therefore means something only within its own
        /// command, and these names cannot all be case labels in one switch.
        /// </summary>
        public const byte MainFlag2 = 0xBC;//下级返回数据
        public const byte MainFlag3 = 0xCC;//下级返回数据

        public const byte FlagEdid = 0xC1;//读取EDID数据标志符
        public const byte FlagLogo = 0xC2;//读取Logo数据标志符
        /// <summary>
        /// FlagAddress also uses 0xCE.
        /// </summary>
        public const byte FLagParameter = 0xCE;//读写屏幕显示参数标志符
        public const byte FLagParameter1 = 0xCF;//读写屏幕显示参数1标志符
        /// <summary>
        /// FlagScreenParameter also uses 0xCA.
        /// </summary>
        public const byte FLagDIS = 0xCA;//读写屏幕显示参数标志符
        public const byte FlagScreenParameterLow = 0xA1;//读写PPC低8位参数
        public const byte FlagScreenParameterHigh = 0xA2;//读写PPC16位参数
        public const byte FlagScanAddress = 0xA3;//读读写扫描板址参数        
        public const byte FlagTDisMode = 0xAF;//读读写分屏数据
        /// <summary>
        /// 0xA2 is also used by FlagScreenParameterHigh and FlagSecond.
        /// </summary>
        public const byte FlagDistributorAddress = 0xA2;//读写分屏器地址
        /// <summary>
        /// 读点屏的显示的样式
        /// </summary>
        public const byte FlagLampPanelLayout = 0xC5;//读写点屏的显示的样式
        /// <summary>
        /// FlagScanAddress also uses 0xA3, and FlagThird uses it too.
        /// </summary>
        public const byte FlagScanAddressB1 = 0xB1;//读读写扫描B1板址参数
        public const byte FlagLookupTable = 0xCB;//分屏器支持查找表0xCB
        /// <summary>
        /// 0xCC here is the same value as MainFlag3.
        /// </summary>
        public const byte FlagOnlingUpdata = 0xCC;//在线升级查01：无点式屏；02：支持点式屏
        //颜色补偿
        public const byte FlagColorCompensate = 0xB7;
        /// <summary>
        /// 屏参数
        /// </summary>
        public const byte FlagScreenParameter = 0xCA;//屏参数
        /// <summary>
        /// 读取扫描板地址
        /// </summary>
        public const byte FlagAddress = 0xCE;//读取扫描板地址
        /// <summary>
        /// 低8地址
        /// </summary>
        public const byte FlagSecond = 0xA2;//低8地址
        /// <summary>
        /// 高8地址
        /// </summary>
        public const byte FlagThird = 0xA3;//高8地址
        /// <summary>
        /// B板地址
        /// </summary>
        public const byte FlagFourth = 0xA4;//B板地址
        /// <summary>
        /// 判断返回是否正确的参数
        /// </summary>
        public const byte FlagResultTrue = 0xDC;//判断返回是否正确的参数

        /// <summary>
        /// UDP通信默认端口号
        /// </summary>
        public const int UdpPortNumber = 5760;//UDP通信默认端口号
        /// <summary>
        /// Tcp通信默认端口号
        /// </summary>
        public const int TcpPortNumber = 5761;//Tcp通信默认端口号
        /// <summary>
        /// 组播地址
        /// </summary>
        public const string BroadCastIP = "239.9.9.1";
        /// <summary>
        /// Password
        /// </summary>
        public const byte FlagPassword = 0x03;

        /// <summary>
        /// Start of sign in time relative to sleep time         
        /// </summary>
        public const byte FlagTimeStart = 0x05;

        /// <summary>
        /// End of logon time compared to sleep time       
        /// </summary>
        public const byte FlagTimeEnd = 0x04;

        /// <summary>
        /// 单元板号
        /// </summary>
        public const byte FlagBoardNum = 0x06;

        
    }
}
