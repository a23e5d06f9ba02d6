/*
 * Holds one numbered 8-byte EDID block. SetOrder accepts 0 to 31 and SetData accepts exactly 8
 * bytes, and each returns false and keeps the old value otherwise.
 */
namespace BelreDor.DAL.UI.ProtocolPatameter
{
    public class CData_DviEdid
    {
        #region 序号
        private byte m_order;

        public byte Order
        {
            get { return m_order; }
        }
        #endregion


        #region 内容
        private byte[] m_data = new byte[8];

        public byte[] Data
        {
            get { return m_data; }
        }
        #endregion

        #region 
        public bool SetOrder(byte order)
        {
            if (order <= 31)
            {
                this.m_order = order;
                return true;
            }
            return false;
        }
        #endregion

        #region 
        public bool SetData(byte[] data)
        {
            if (data.Length != 8) return false;
            // Keeps the caller's array itself, so later edits to that array show in Data.
            this.m_data = data;
            return true;
        }
        #endregion
    }
}
