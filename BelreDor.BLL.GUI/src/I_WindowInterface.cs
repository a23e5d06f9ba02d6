using System;
using System.Drawing;

namespace BelreDor.BLL.GUI
{
    /// <summary>
    /// WIN需要操作的接口
    /// </summary>
    public interface I_WindowInterface
    {   
        /// <summary>
        /// 修改win的hint标志
        /// </summary>
        /// <param name="index">win标识</param>
        /// <param name="mainPort">端口</param>
        void SetSelect(int index, int mainPort);

        /// <summary>
        /// 设置win的状态
        /// </summary>
        /// <param name="p">win的location</param>
        void SetState(Point p);

        /// <summary>
        /// 设置win的大小
        /// </summary>
        /// <param name="index">win标识</param>
        /// <param name="s">size</param>
        void SetSize(int index, Size s);

        /// <summary>
        /// 删除指定win
        /// </summary>
        /// <param name="index">win的标识</param>
        void DeleteWin(int index);

        /// <summary>
        /// 判断T10模式,并修改图像大小，T10Y时是1024，T10S模式是512
        /// </summary>
        void JudgeT10Mode();

        /// <summary>
        /// 发送显示结果到另一个显示口
        /// </summary>
        void SendDisPortData(object sender,EventArgs e);
    }
}
