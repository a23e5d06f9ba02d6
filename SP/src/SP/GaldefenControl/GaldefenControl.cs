using System;
using System.Runtime.InteropServices;

namespace SP.GaldefenControl
{
    public class GaldefenControl
    {
        private const int WM_USER = 0x0400;
        /// <summary>
        /// Window message IDs sit above WM_USER so they do not clash with system messages.
        /// </summary>
        public const int WM_CONTROL_MSG = WM_USER + 100;
        public const int WM_CANCEL_MSG = WM_USER + 101;
        public enum BaseCommu
        {
            /// <summary>
            /// The numbering starts at 0 and runs in order, so it has to match the native return
            /// codes. Inserting or reordering members changes their meaning.
            /// </summary>
            RET_SUCCESS = 0,
            RET_Hand,
            RET_SYNC,
            RET_WRITE_LENGHT,
            RET_READ_LENGHT,
            RET_ERROR,
            RET_TIMEOUT,
            RET_COMMAND,
            RET_CHECK_CODE,
            RET_SCAN_INDEX,
            RET_DELIMITER,
            // Other names callers use for the success code.
            SUCCESS = RET_SUCCESS,
            State_OK = RET_SUCCESS,
            STATUS_DRV_OK = RET_SUCCESS,
            Ok = RET_SUCCESS,
            OK = RET_SUCCESS
        };
        public enum CommadType
        {
            /// <summary>
            /// Passed by value as an int to the native library, so 0 is global and 1 is a single
            /// board.
            /// </summary>
            CMD_Global = 0,
            CMD_Appoint,
            // Other names callers use: writes to every board...
            Boardcast = CMD_Global,
            WRITE_ALL = CMD_Global,
            COMMAD_TYPE_WRITE = CMD_Global,
            CommadNone = CMD_Global,
            Normal_Command = CMD_Global,
            SwitchPort = CMD_Global,
            // ...and writes to the one board named by the index.
            Single = CMD_Appoint,
            SwitchModel = CMD_Appoint,
            Absolute = CMD_Appoint,
            Super_Command = CMD_Appoint
        }
        public enum EraseType
        {
            ERASE_4K = 0,
            ERASE_64K
        }
        /// <summary>
        /// Integer flags for native parameters that take 0 or 1, such as bFlase and bA to bH.
        /// </summary>
        public const int FALSE = 0;
        public const int TRUE = 1;
        [DllImport("GaldefenControl.dll")] 
        public static extern int LoadHwndEX(nint hwnd);
        [DllImport("GaldefenControl.dll")]
        public static extern int OnlineDateFileEX(String strFileName, nint hwnd);
        //网口在线升级，strIP 主控IP地址
        [DllImport("GaldefenControl.dll")]
        public static extern int OnlineDateFileNet(String strIP, String strFileName, nint hwnd);
        [DllImport("GaldefenControl.dll")]
        public static extern int SetSerialPorts(int[] pSerial, int nPortNum);
        //1.6 读取扫描板内存数据 再此为扫描板 A4解码芯片  ，如为A5芯片请用此函数 
        //nScanPort=1时nIndex扫描板所在组号为0-5  面扫板为0-23，带B扫板为A1 A0为 0-23 B5 B0 =48-71
        //nScanPort=2 时 nIndex为A5 A0为 0-23  扫描板地址 A5 B0 为 24-47  nScanExtend= A5 B0 nScanIndex=24-47（此方式在接111以上地址使用）
        //nAddress 读取地址 bFalse 0 ,nLenth 数据长度512byte ,pData数据缓存地址 ,注：pData地址未申请请提前申请int[512] 
        [DllImport("GaldefenControl.dll")]
        public static extern int ReadScanMemorryEx(int nMainPort, int nIndex, byte byScanExtend, byte byScanExtend1, uint nAddr, int bFlase, byte[] pData, int nLenth, nint hwnd);
        /// <summary>
        /// This attribute binds WriteScanMemorryEx below. The comment lines in between do not
        /// change that.
        /// </summary>
        [DllImport("GaldefenControl.dll")]
        //1.6 写扫描板内存数据 再此为扫描板 A4解码芯片  ，如为A5芯片请用此函数 
        //nWriteMode =CMD_Global | CMD_Appoint  nEraseMode =ERASE_4K | ERASE_64K
        //nScanPort=1时nIndex扫描板所在组号为0-5  面扫板为0-23，带B扫板为A1 A0为 0-23 B5 B0 =48-71
        //nScanPort=2 时 nIndex为A5 A0为 0-23  扫描板地址 A5 B0 为 24-47  nScanExtend= A5 B0 nScanIndex=24-47（此方式在接111以上地址使用）
        //nAddress 读取地址 bFalse 0 ,nLenth 数据长度512byte ,pData数据缓存地址 ,注：pData地址未申请请提前申请int[512] 
        public static extern int WriteScanMemorryEx(int nMainPort, CommadType nWriteMode, int nEraseMode, int nIndex, byte byScanExtend, byte byScanExtend1, uint nAddr, int bFlase, byte[] pData, int nLenth, nint hWnd);
        //2 按Esc退出升级按钮 
        [DllImport("GaldefenControl.dll")]
        public static extern int CancelCommand();
        //1.8 写扫描板数据带分屏器
        //nWriteMode=CMD_Global | CMD_Appoint  nErase=ERASE_4K | ERASE_64K  nDisMode分屏模式参考上面数值 nDisIndex=分屏器组号  nDisPort =分屏器串口
        //byMicroType =MICRO_89 | MICRO_ST ; nScanIndex=扫描板在扫描链路上的组数
        [DllImport("GaldefenControl.dll")]
        public static extern int WirteScanMemorryWithDisEX(int nMainPort, CommadType nWriteMode, int nEraseMode, int nDisMode, int nDisIndex, int nDisPort, byte byMicroType, int nIndex, uint nAddr, int bFlase, byte[] pData, int nLenth, nint hWnd);
        //1.8 新版写扫描板数据带分屏器，参数同上
        [DllImport("GaldefenControl.dll")]
        public static extern int WirteScanMemorryWithDisEXNew(int nMainPort, CommadType nWriteMode, int nEraseMode, int nDisMode, int nDisIndex, int nDisPort, byte byMicroType, int nIndex, uint nAddr, int bFlase, byte[] pData, int nLenth, nint hWnd);

        //1.9 读扫描板数据带分屏器
        ////nWriteMode=CMD_Global | CMD_Appoint  nErase=ERASE_4K | ERASE_64K  nDisMode分屏模式参考上面数值 nDisIndex=分屏器组号  nDisPort =分屏器串口
        // byMicroType =MICRO_89 | MICRO_ST ; nScanIndex=扫描板在扫描链路上的组数
        [DllImport("GaldefenControl.dll")]
        public static extern int ReadScanMemorryWithDisEX(int nMainPort, int nDisPort, int nDisIndex, byte byMicroType, int nIndex, uint nAddr, int bFlase, byte[] pData, int nLenth, nint hWnd);

        //1.10 读分屏 数据
        //nDisPort =分屏器串口  nIndex 分屏器地址  数据最后固定为512byte
        [DllImport("GaldefenControl.dll")]
        public static extern int ReadDistributorMemorryEx(int nMainPort, int nIndex, uint nAddr, int bFlase, byte[] pData, int nLenth, nint hWnd);
        [DllImport("GaldefenControl.dll")]
        public static extern int WirteDistributorMemorryEx(int nMainPort, CommadType nWriteMode, int nEraseMode, int nIndex, uint nAddr, int bFlase, byte[] pData, int nLenth, nint hWnd);
        //不用写不用调用，内部自动调用
        [DllImport("GaldefenControl.dll")]
        public static extern int ConnectMainEX(int nPortNum);
        //网口连接主控，strIP 主控IP地址
        [DllImport("GaldefenControl.dll")]
        public static extern int ConnectMainNet(string strIP);
        [DllImport("GaldefenControl.dll")]
        public static extern int CloseMainEX();
        [DllImport("GaldefenControl.dll")]
        public static extern BaseCommu WriteMainRegEX(byte[] addr, byte[] data);
        [DllImport("GaldefenControl.dll")]
        public static extern BaseCommu WritMainPageEX(uint nAddr, byte[] byData);
        [DllImport("GaldefenControl.dll")]
        public static extern BaseCommu ReadMainPageEX(uint nAddr, byte[] byData);
        [DllImport("GaldefenControl.dll")]
        public static extern BaseCommu ReadScanPageMemEX(int nMainPort, int nIndex, byte byScanExtend, byte byScanExtend1, uint nAddr, int bFalse, byte[] byData);
        [DllImport("GaldefenControl.dll")]
        public static extern BaseCommu WriteScanPageMemEX(CommadType nWriteMode, int nIndex, byte byScanExtend, byte byScanExtend1, uint nAddr, int bFalse, byte[] byData);
        [DllImport("GaldefenControl.dll")]
        public static extern BaseCommu ReadScanPageMemWithDisEX(int nMainPort, int nDisIndex, byte byMicroType, int nIndex, uint nAddr, int bFalse, byte[] byData);
        [DllImport("GaldefenControl.dll")]
        public static extern BaseCommu WriteScanPageMemWithDisEX(CommadType nWriteMode, int nDisIndex, byte byMicroType, int nIndex, uint nAddr, int bFalse, byte[] byData);
        [DllImport("GaldefenControl.dll")]
        public static extern BaseCommu ReadDistributorPageMemEX(int nMainPort, int nIndex, uint nAddr, int bFalse, byte[] byData);
        [DllImport("GaldefenControl.dll")]

        public static extern BaseCommu WriteDistributorPageMemEX(CommadType nWriteMode, int nIndex, uint nAddr, int bFalse, byte[] byData);
        [DllImport("GaldefenControl.dll")]
        public static extern int SwitchPortEX(int bA, int bB, int bC, int bD);
        [DllImport("GaldefenControl.dll")]
        public static extern int SwitchDistributorPortEX(int nMode, int nIndex, int bA, int bB, int bC, int bD, int bE, int bF, int bG, int bH);
        [DllImport("GaldefenControl.dll")]
        public static extern int HideCaptureDialog();
        [DllImport("GaldefenControl.dll")]
        public static extern int ShowCaptureDialog(int x, int y, int width, int height);
        /// <summary>
        /// Strips every character that is not a digit and parses the rest. For example, "COM3"
        /// gives 3, and "/dev/ttyS3", as Mono lists the port on Unix, gives 3 too. Null or empty
        /// gives 0. Input without digits makes Convert.ToInt32 throw.
        /// </summary>
        public static int GetNumber(string str)
        {
            int number = 0;
            if (null != str && str != string.Empty)
            {
                str = System.Text.RegularExpressions.Regex.Replace(str, @"[^0-9]", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                number = Convert.ToInt32(str);
            }
            return number;
        }
    }

}
