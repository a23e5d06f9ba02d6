/*
 * Plain holder for nineteen 16-bit values: six SN values, six KEY values, six TIME values and one
 * timeout. Each property reads and writes its own backing field with no checks, so every value
 * defaults to 0 and accepts the full 0–65535 range. GetPassword.MainSwitch combines values with
 * the same index (TIME1, KEY1, SN1 and so on). ConnectSerialPort.Setting passes the object on to
 * SendData.
 */
namespace Calculation.Utilities
{
    public class DataRestory
    {
        /// <summary>
        /// SN backing fields, one per index 1–6; MainSwitch adds each to the TIME and KEY value of
        /// the same index, so each three-value sum must stay within 65535.
        /// </summary>
        ushort SN1_Temp;
        ushort SN2_Temp;
        ushort SN3_Temp;
        ushort SN4_Temp;
        ushort SN5_Temp;
        ushort SN6_Temp;
        /// <summary>
        /// KEY backing fields, used at the same indexes as SN and TIME in those sums.
        /// </summary>
        ushort KEY1_Temp;
        ushort KEY2_Temp;
        ushort KEY3_Temp;
        ushort KEY4_Temp;
        ushort KEY5_Temp;
        ushort KEY6_Temp;
        /// <summary>
        /// TIME backing fields; MainSwitch also adds all six together, so their total must stay
        /// within 65535 or the conversion there throws.
        /// </summary>
        ushort TIME1_Temp;
        ushort TIME2_Temp;
        ushort TIME3_Temp;
        ushort TIME4_Temp;
        ushort TIME5_Temp;
        ushort TIME6_Temp;
        /// <summary>
        /// Backing field for TIMEOUT, which MainSwitch XORs into each of its three 16-bit
        /// intermediate values.
        /// </summary>
        ushort TIME_Out;

        public ushort SN1
        {
            get { return SN1_Temp; }
            set { SN1_Temp = value; }
        }

        public ushort SN2
        {
            get { return SN2_Temp; }
            set { SN2_Temp = value; }
        }

        public ushort SN3
        {
            get { return SN3_Temp; }
            set { SN3_Temp = value; }
        }

        public ushort SN4
        {
            get { return SN4_Temp; }
            set { SN4_Temp = value; }
        }

        public ushort SN5
        {
            get { return SN5_Temp; }
            set { SN5_Temp = value; }
        }

        public ushort SN6
        {
            get { return SN6_Temp; }
            set { SN6_Temp = value; }
        }

        public ushort KEY1
        {
            get { return KEY1_Temp; }
            set { KEY1_Temp = value; }
        }

        public ushort KEY2
        {
            get { return KEY2_Temp; }
            set { KEY2_Temp = value; }
        }

        public ushort KEY3
        {
            get { return KEY3_Temp; }
            set { KEY3_Temp = value; }
        }

        public ushort KEY4
        {
            get { return KEY4_Temp; }
            set { KEY4_Temp = value; }
        }

        public ushort KEY5
        {
            get { return KEY5_Temp; }
            set { KEY5_Temp = value; }
        }

        public ushort KEY6
        {
            get { return KEY6_Temp; }
            set { KEY6_Temp = value; }
        }

        public ushort TIME1
        {
            get { return TIME1_Temp; }
            set { TIME1_Temp = value; }
        }

        public ushort TIME2
        {
            get { return TIME2_Temp; }
            set { TIME2_Temp = value; }
        }

        public ushort TIME3
        {
            get { return TIME3_Temp; }
            set { TIME3_Temp = value; }
        }

        public ushort TIME4
        {
            get { return TIME4_Temp; }
            set { TIME4_Temp = value; }
        }

        public ushort TIME5
        {
            get { return TIME5_Temp; }
            set { TIME5_Temp = value; }
        }

        public ushort TIME6
        {
            get { return TIME6_Temp; }
            set { TIME6_Temp = value; }
        }

        public ushort TIMEOUT
        {
            get { return TIME_Out; }
            set { TIME_Out = value; }
        }
    }
}
