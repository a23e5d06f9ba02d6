/*
 * Declares the managed entry points into the native GaldefenControl.dll, which drives a main
 * board, the sub-cards (distributors) attached to it and the scan heads behind them. Callers can
 * select ports with SetSerialPorts, connect with ConnectMainEX and end with CloseMainEX, and in
 * between read or write board registers, pages and flash. Enum and integer constants give names to
 * the raw arguments and return codes those calls use. GetNumber turns port text into the integer
 * the port parameters expect.
 */
using System;
using System.Runtime.InteropServices;


namespace Calculation
{
     /// <summary>
     /// Every member is static, so callers use the class name, and an instance would hold no state.
     /// </summary>
     public class GaldefenControl
    {
       
        #region 通用
        /// <summary>
        /// 0x400 is the Win32 WM_USER base, the first message number free for private use.
        /// </summary>
        private const int WM_USER = 0x400;
       /// <summary>
       /// Gives 0x400 + 100 = 0x464, which is 1124 decimal.
       /// </summary>
       public const int WM_CONTROL_MSG = (WM_USER + 100);
       /// <summary>
       /// One above the control message, 1125, so the two numbers never coincide.
       /// </summary>
       public const int WM_CANCEL_MSG = WM_CONTROL_MSG + 1;

        /// <summary>
        /// The write functions declare nEraseMode as int, not this enum, so callers cast it;
        /// (int)EraseType.ERASE_64K passes 1.
        /// </summary>
        public enum EraseType
        {
            ERASE_4K = 0,//4K擦除
            ERASE_64K = 1		//64K擦除
        }
        /// <summary>
        /// Write functions take this type directly as nWriteMode, and it is marshalled as its
        /// underlying 32-bit int.
        /// </summary>
        public enum CommadType
        {
            CMD_Global = 0,//全局
            CMD_Appoint	= 1//指定
        };
       /// <summary>
       /// The page functions return this type directly, so a native result outside the listed
       /// values still arrives as a BaseCommu with no name; test for success by comparing with
       /// RET_SUCCESS.
       /// </summary>
       public enum BaseCommu
        { 
            RET_SUCCESS = 0	,	//写入或读取成功
            RET_Hand	,//握手失败
            RET_SYNC	,//相应信号错误
            RET_WRITE_LENGHT	,//写入数据不正确
            RET_READ_LENGHT	,//读取数据不正确
            RET_ERROR	,//扫描头返回响应信号有错
            RET_TIMEOUT	,//超时
            RET_COMMAND	,//写命令ACK错误
            RET_CHECK_CODE	,//检验码错误
        RET_SCAN_INDEX	,//扫描头索引号错误
        /// <summary>
        /// Members without values count up from 0, so RET_SCAN_INDEX is 9 and the explicit 10 is
        /// the next number in sequence.
        /// </summary>
        RET_DELIMITER	= 10 //写分隔符失败
        }
        /// <summary>
        /// The flag parameters named bFlase or bFalse are declared int, not bool, so these two
        /// constants are what callers pass there.
        /// </summary>
        public const int FALSE = 0;
       public const int TRUE = 1;
     
    //2.0加载控件
       //设置之前要把窗体的handle传过来
        //将板子连接上电脑
       [DllImport("GaldefenControl.dll")]
       public static extern int LoadHwndEX(IntPtr hwnd);

		/// <summary>
        /// 下载bin文件到扫描头
        /// </summary>
        /// <param name="strFileName">下载的文件编码</param>
        /// <param name="hwnd">窗口的handle</param>
        /// <returns></returns>
      [DllImport("GaldefenControl.dll")]
      public static extern int OnlineDateFileEX(string strFileName, IntPtr hwnd);

      /// <summary>
      /// Only a pointer to the first array element reaches native code, so nPortNum must not exceed
      /// pSerial.Length.
      /// </summary>
      [DllImport("GaldefenControl.dll")]
      public static extern int SetSerialPorts(int[] pSerial, int nPortNum);

      /// <summary>
      /// The byte array is blittable and pinned during the call, so data the native side writes
      /// lands in the caller's buffer; allocate at least nLenth bytes beforehand.
      /// </summary>
      [DllImport("GaldefenControl.dll")]
      public static extern int ReadScanMemorryEx(int nMainPort, int nIndex, Byte byScanExtend, Byte byScanExtend1, uint nAddr, int bFlase, Byte[] pData, int nLenth, IntPtr hwnd);

      /// <summary>
      /// This is the write counterpart of the read above; nWriteMode takes the enum, while
      /// nEraseMode takes an int cast from EraseType.
      /// </summary>
      [DllImport("GaldefenControl.dll")]
      public static extern int WriteScanMemorryEx(int nMainPort, CommadType nWriteMode, int nEraseMode, int nIndex, Byte byScanExtend, Byte byScanExtend1, uint nAddr, int bFlase, Byte[] pData, int nLenth, IntPtr hWnd);

      /// <summary>
      /// Takes no handle or port, so it applies to whatever command the library is currently
      /// running.
      /// </summary>
      [DllImport("GaldefenControl.dll")]
      public static extern int CancelCommand();

      /// <summary>
      /// This reaches a scan head through a distributor, adding nDisMode, nDisIndex, nDisPort and
      /// byMicroType to the direct write's arguments and dropping the two extension bytes.
      /// </summary>
      [DllImport("GaldefenControl.dll")]
      public static extern int WirteScanMemorryWithDisEX(int nMainPort, CommadType nWriteMode, int nEraseMode, int nDisMode,
													int nDisIndex, int nDisPort, Byte byMicroType, int nIndex,
													uint nAddr, int bFlase, Byte[] pData, int nLenth, IntPtr hWnd);

      /// <summary>
      /// This is the read counterpart of the distributor write, with the same buffer rule: pData
      /// must hold nLenth bytes before the call.
      /// </summary>
      [DllImport("GaldefenControl.dll")]
      public static extern int ReadScanMemorryWithDisEX(int nMainPort, int nDisPort,
													int nDisIndex, Byte byMicroType, int nIndex,
													uint nAddr, int bFlase, Byte[] pData, int nLenth, IntPtr hWnd);

      /// <summary>
      /// This addresses the distributor's own memory by nIndex, so no scan head or microcontroller
      /// type is given.
      /// </summary>
      [DllImport("GaldefenControl.dll")]
      public static extern int ReadDistributorMemorryEx(int nMainPort, int nIndex,
													uint nAddr, int bFlase, Byte[] pData, int nLenth, IntPtr hWnd);

      /// <summary>
      /// The erase mode is again an int, so pass a cast EraseType value here.
      /// </summary>
      [DllImport("GaldefenControl.dll")]
      public static extern int WirteDistributorMemorryEx(int nMainPort, CommadType nWriteMode, int nEraseMode, int nIndex,
													uint nAddr, int bFlase, Byte[] pData, int nLenth, IntPtr hWnd);

		//*******************************
		//功能：连接板卡
		//传入参数：板卡的端口号
		//返回值：连接成功则返回0，失败则返回除0外的数
		//*******************************
      [DllImport("GaldefenControl.dll")]
		public static extern int ConnectMainEX(int nPortNum);

		//*******************************
		//功能：关闭板卡连接
		//传入参数：无
		//返回值：连接关闭成功则返回0，失败则返回除0外的数
		//*******************************
      [DllImport("GaldefenControl.dll")]
		public static extern int CloseMainEX();

		//*******************************
		//功能：写主控寄存器
		//传入参数：地址，数据
		//*******************************
      [DllImport("GaldefenControl.dll")]
		public static extern BaseCommu  WriteMainRegEX(Byte[] addr, Byte[]  data);

		//*******************************
		//功能：主控页编程
		//传入参数：地址，数据
		//*******************************
		[DllImport("GaldefenControl.dll")]
		public static extern BaseCommu WritMainPageEX(uint nAddr, Byte[] byData);

		//*******************************
		//功能：主控读取函数，读取FPGA里面的数据
		//传入参数：地址，数据
		//*******************************
		[DllImport("GaldefenControl.dll")]
		public static extern BaseCommu ReadMainPageEX(uint nAddr, Byte[] byData);

		//*******************************
		//功能：读扫描头Flash，因为是页，所以当bFlase为true时，nAddr必须表示page_num、start_page、start_page为8的整数倍
		//*******************************
		[DllImport("GaldefenControl.dll")]
		public static extern BaseCommu ReadScanPageMemEX(int nMainPort, int nIndex, Byte byScanExtend, Byte byScanExtend1,
								   uint nAddr, int bFalse, Byte[] byData);

		//*******************************
		//功能：写扫描头Flash，因为是页，当bFalse为true时，nAddr必须表示page_num、start_page、start_page为8的整数倍
		//*******************************
		[DllImport("GaldefenControl.dll")]
		public static extern BaseCommu WriteScanPageMemEX(CommadType nWriteMode, int nIndex, Byte byScanExtend, Byte byScanExtend1,
									uint nAddr, int bFalse, Byte[] byData);

		//*******************************
		//功能：通过Distributor连接扫描头读取Flash，因为是页，所以当bFlase为true时，nAddr必须表示page_num、start_page、start_page为8的整数倍
		//*******************************
		[DllImport("GaldefenControl.dll")]
		public static extern BaseCommu ReadScanPageMemWithDisEX(int nMainPort, int nDisIndex, Byte byMicroType, int nIndex,
													  uint nAddr, int bFalse , Byte[] byData);

		//*******************************
		//功能：通过Distributor连接扫描头写Flash，因为是页，所以当bFlase为true时，nAddr必须表示page_num、start_page、start_page为8的整数倍
		//传入参数：nWriteMode：写入模式，nDisIndex：子卡连接的端口号，byMicroType：扫描头类型，nIndex：扫描头号
		//*******************************
		[DllImport("GaldefenControl.dll")]
		public static extern BaseCommu WriteScanPageMemWithDisEX(CommadType nWriteMode, int nDisIndex, Byte byMicroType, int nIndex,
										   uint nAddr, int bFalse, Byte[] byData);

		//*******************************
		//功能：读子卡FLASH，因为是页，所以当bFlase为true时，nAddr必须表示page_num、start_page、start_page为8的整数倍
		//*******************************
		[DllImport("GaldefenControl.dll")]
		public static extern BaseCommu ReadDistributorPageMemEX(int nMainPort, int nIndex,
											  uint nAddr, int bFalse, Byte[] byData);

		//*******************************
		//功能： 写子卡FLASH，因为是页，所以当bFlase为true时，nAddr必须表示page_num、start_page、start_page为8的整数倍
		//*******************************
		[DllImport("GaldefenControl.dll")]
		public static extern BaseCommu WriteDistributorPageMemEX(CommadType nWriteMode, int nIndex,
											 uint nAddr, int bFalse, Byte[] byData);
 
		//*******************************
		//功能：切换扫描头
		//传入参数：1，扫描头端口，0，无效，0x81,量产
		//*******************************
        //在量产上应该要使用的
      [DllImport("GaldefenControl.dll")]
		public static extern int SwitchPortEX( int bA, int bB, int bC, int bD);
		//*******************************
		//功能：切换distributor端口
		//传入参数：nMode：1，切换全部，2，切换指定扫描头，3，无效
		//				：nIndex：子卡索引号
		//				：后面8个参数表示要切换到的端口
		//*******************************
      [DllImport("GaldefenControl.dll")]
		public static extern int SwitchDistributorPortEX( int nMode, int nIndex, int bA,int bB,int bC,int bD,int bE,int bF,int bG,int bH);
		//*******************************
		//功能：隐藏图像对话框
		//*******************************
        [DllImport("GaldefenControl.dll")]
		public static extern int HideCaptureDialog();
		//*******************************
		//功能：显示图像对话框
		//传入参数：对话框的位置和大小
		//*******************************
        [DllImport("GaldefenControl.dll")]
		public static extern int ShowCaptureDialog(int x, int y, int width, int height);







      /// <summary>
      /// Reads an integer from text by deleting every character that is not a digit and parsing
      /// what remains. Digits spread across the text are joined, so "a1b2" gives 12; a port name
      /// as Mono lists it on Unix, "/dev/ttyS5", gives 5 like "COM5".
      /// </summary>
      public static  int GetNumber(string str)
      {

          // Starting at 0 means null or empty input returns 0 without reaching the regex or the
          // parse.
          int num = 0;
          // Only null and the empty string are screened here; any other text goes on to the parse.
          if (str != null && str != string.Empty)
          {

              // 替换字符串中的非数字字符为空字符串“”  
              str = System.Text.RegularExpressions.Regex.Replace(str, "[^0-9]", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

              // Text without digits makes Convert.ToInt32 throw FormatException; a value outside
              // the int range throws OverflowException. Input such as "COM12" gives 12.
              num = Convert.ToInt32(str);
          }

          // Leading zeros are dropped by the parse, so "COM007" returns 7.
          return num;
      }
        #endregion
     

    }
}
