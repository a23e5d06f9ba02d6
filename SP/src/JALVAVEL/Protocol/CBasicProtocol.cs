/*
 * Base type whose subclasses supply a protocol's packets as a list of byte arrays.
 */
using System.Collections.Generic;

namespace JALVAVEL.Protocol
{
    public abstract class CBasicProtocol
    {
        /// <summary>
        /// 更新包处理及数据包的协议
        /// </summary>
        public abstract List<byte[]> GetProtocol();
    }

}
