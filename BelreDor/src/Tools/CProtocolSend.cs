using SP.SerialPort;

namespace BelreDor.Tools
{
    /// <summary>
    /// 协议测试的发送器：即 SP 的 CSPSendProtocol（串口或网络，按 CConstant.SPorNet）。
    /// </summary>
    public class CProtocolSend : CSPSendProtocol
    {
    }
}
