using System.Collections.Generic;
using BelreDor.DAL.UI.CorrectionData;

namespace BelreDor.Interface
{
    /// <summary>
    /// 逐点校正：FrmCorrection的各子窗口经由编辑窗口(FrmContainerM/C)把校正数据发往卡
    /// </summary>
    public interface ICorrection
    {
        /// <summary>发送校正系数(显示校正)</summary>
        bool CorrectionDataSend(List<D_C_CorrectionMain_UI> _data);
        /// <summary>按灯板升降亮度(上传下载)</summary>
        bool CorrectionUD(UIUpAndDownData _data);
        /// <summary>取消校正</summary>
        void CorrectionCancel();
        /// <summary>点校核：按区域调整亮度</summary>
        bool CorrectionCheck(UpAndDownData _data);
        /// <summary>显示设定：校正开关、亮度、颜色与测试画面</summary>
        bool CorrectionSetting(DCorrectionSetting data);
        /// <summary>点校核：在原值上叠加</summary>
        bool DistributeAdd(UpAndDownData _data);
        /// <summary>多机校正测试</summary>
        bool MultTest(D_S_Test_UI _data);
    }
}
