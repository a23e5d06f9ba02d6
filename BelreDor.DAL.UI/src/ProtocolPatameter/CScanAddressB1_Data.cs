/*
 * Plain record of one cabinet's port, physical address, view column and row, and rotation.
 */
namespace BelreDor.DAL.UI.ProtocolPatameter
{
    public class CScanAddressB1_Data
    {
        public byte port;
        public int PhyAddress;
        public int ViewAddressCol;
        public int ViewAddressRow;
        public byte Rotation;
    }
}
