/*
 * Provides process-wide shared state for the UI layer. This covers the controller-type enum with
 * its alias names, the connection-type enum, switch constants, and settings held in static
 * properties. It also holds a colour palette and default screen dimensions. Everything is static
 * and most of it is writable, so any code can change a value and every other reader sees the
 * change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BelreDor.DAL.UI
{
    /// <summary>
    /// The class is static, so there is exactly one copy of each member per process.
    /// </summary>
    public static class CConstant
    {
        /// <summary>
        /// 修正文件列表
        /// </summary>
        public static List<String> m_listLastFiles;
        /// <summary>
        /// 站点控制卡类型
        /// </summary>
        public enum MainType
        {
            /// <summary>
            /// The first six members are 0 to 5. PRO_M, COLOR_M and VCS continue implicitly as 6, 7
            /// and 8.
            /// </summary>
            MAIN_C5C = 0,
            MAIN_C5M,
            MAIN_C5CMDEA,
            MAIN_C5MMDEA,
            MAIN_C5CMDEA3,
            MAIN_C5MMDEA3,
            /// <summary>
            /// 其他控制器系列，本程序不新建这些工程
            /// </summary>
            PRO_M,
            COLOR_M,
            VCS,
            // Other names the callers use for the same six values (彩色工程=0/2打开FrmContainerC).
            C5C = MAIN_C5C, MainTypeColor = MAIN_C5C, P = MAIN_C5C, C9 = MAIN_C5C, A = MAIN_C5C,
            /// <summary>
            /// Each alias has the same numeric value as its base member. A switch cannot list an
            /// alias and its base as separate cases, and ToString on such a value may return any of
            /// its names, so compare values rather than names.
            /// </summary>
            C5M = MAIN_C5M, EnumDea_C5M = MAIN_C5M, MainTypeOuterDebug = MAIN_C5M, M = MAIN_C5M, C9M = MAIN_C5M, B = MAIN_C5M,
            C5CMDEA = MAIN_C5CMDEA, C5CMdea = MAIN_C5CMDEA, Mdea = MAIN_C5CMDEA, MainTypeMultiLuma = MAIN_C5CMDEA, I = MAIN_C5CMDEA,
            C5MMDEA = MAIN_C5MMDEA, MImp = MAIN_C5MMDEA, EnumDea_T10_MDEA = MAIN_C5MMDEA, MainTypeColorScan = MAIN_C5MMDEA, II = MAIN_C5MMDEA,
            C5CMDEA3 = MAIN_C5CMDEA3, C5CMDEA2 = MAIN_C5CMDEA3, Mdea3 = MAIN_C5CMDEA3, MainTypeUm0927 = MAIN_C5CMDEA3, V = MAIN_C5CMDEA3,
            C5MMDEA3 = MAIN_C5MMDEA3, Mdea3M = MAIN_C5MMDEA3, MainTypeSoundBroadcast = MAIN_C5MMDEA3, V_Recede = MAIN_C5MMDEA3
        }
        /// <summary>
        /// SPorNet的取值：0串口，1网口
        /// </summary>
        public enum EnumConnect
        {
            /// <summary>
            /// Both values are set explicitly, so reordering the members does not change them.
            /// </summary>
            enumCOMConnect = 0,
            enumNetConnect = 1
        }
        /// <summary>
        /// 端口/操作开关
        /// </summary>
        public const int STATE_ON = 1;
        /// <summary>
        /// These are const, so their values are compiled into any code that uses them.
        /// </summary>
        public const int STATE_OFF = 0;
        /// <summary>
        /// Joyway and Zallara start false, and this class never sets them.
        /// </summary>
        public static bool Joyway { get; set; }
        /// <summary>
        /// This starts as MAIN_C5C, because an enum property defaults to 0.
        /// </summary>
        public static MainType m_mainType { get; set; }
        /// <summary>
        /// 分组卡最大个数
        /// </summary>
        public static int m_nDisMaxPort { get; set; }
        /// <summary>
        /// 备份控制卡的上部布线方式
        /// </summary>
        public static Size MainPortMode { get; set; }
        /// <summary>
        /// 备份控制卡的每片分出来的带灰色显示的部分
        /// </summary>
        public static Size DisPortMode { get; set; }
        /// <summary>
        /// ScreenConnectLock starts false until some caller sets it.
        /// </summary>
        public static bool ScreenConnectLock { get; set; }
        public static bool Zallara { get; set; }

        #region 颜色设置
        /// <summary>
        /// 面板色
        /// </summary>
        public static Color PanelColor = Color.FromArgb(128, 133, 140);
        /// <summary>
        /// 1区板色
        /// </summary>
        public static Color BoardColor_1 = Color.FromArgb(213, 140, 28);
        /// <summary>
        /// All four BackColor fields start with the same colour. They are separate static fields,
        /// so each can be changed independently.
        /// </summary>
        public static Color BackColor_1 = Color.FromArgb(21, 65, 102);
        /// <summary>
        /// 2区板色
        /// </summary>
        public static Color BoardColor_2 = Color.FromArgb(213, 207, 28);
        public static Color BackColor_2 = Color.FromArgb(21, 65, 102);
        /// <summary>
        /// 3区板色
        /// </summary>
        public static Color BoardColor_3 = Color.FromArgb(28, 213, 194);
        public static Color BackColor_3 = Color.FromArgb(21, 65, 102);
        /// <summary>
        /// 4区板色
        /// </summary>
        public static Color BoardColor_4 = Color.FromArgb(131, 160, 233);
        public static Color BackColor_4 = Color.FromArgb(21, 65, 102);
        /// <summary>
        /// 高亮色
        /// </summary>
        public static Color DigtalColor = Color.FromArgb(227, 209, 187);
        /// <summary>
        /// 选择条目色
        /// </summary>
        public static Color SelectColor = Color.FromArgb(0, 92, 157);
        /// <summary>
        /// 菜单色
        /// </summary>
        public static Color MenuColor = Color.FromArgb(98, 168, 217);
        /// <summary>
        /// 工具栏色
        /// </summary>
        public static Color ToolColor = Color.FromArgb(198, 221, 251);
        /// <summary>
        /// 左栏色
        /// </summary>
        public static Color LeftColor = Color.FromArgb(229, 243, 254);
        /// <summary>
        /// 底栏色
        /// </summary>
        public static Color ButtomColor = Color.FromArgb(60, 150, 236);
        /// <summary>
        /// 预览背景色
        /// </summary>
        public static Color AddPanelColor = Color.FromArgb(39, 49, 69);
        /// <summary>
        /// 新界面工具条色
        /// </summary>

        public static Color ToolBarColor = Color.FromArgb(53, 66, 86);
        /// <summary>
        /// 新界面菜单条色
        /// </summary>
        public static Color Menu1Color = Color.FromArgb(81, 99, 125);
        /// <summary>
        /// 新界面按钮周边色
        /// </summary>
        public static Color ButtonPanelColor = Color.FromArgb(66, 86, 104);
        public static Color WINColor = Color.FromArgb(86, 108, 140);
        /// <summary>
        /// 按钮边缘色
        /// </summary>
        public static Color ButtonColor = Color.FromArgb(0, 121, 161);
        #endregion

        /// <summary>
        /// The fields from here down are ordinary static fields, not const, so a write anywhere
        /// changes them for the whole process.
        /// </summary>
        public static bool Manual = false;
        public static int WholeWidth = 3840;
        public static int WholeWidthC5M = 1920;
        public static int WholeHeightMdea3 = 1200;
        public static int WholeHight = 1200;
        /// <summary>
        /// WholeSize is stored on its own, not computed from the width and height fields, so
        /// changing those does not update it.
        /// </summary>
        public static int WholeSize = 614400;
        public static int SPorNet = 0;//0=net,1sp
    }
}
