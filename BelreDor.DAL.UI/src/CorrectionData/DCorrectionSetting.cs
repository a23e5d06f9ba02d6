/*
 * Holds the fields of a correction command: a fixed signature, command byte and length byte, plus
 * settable module range, correction, intensity, colour and pattern values. The setters for the
 * last four accept only listed values and ignore any other value, so a property keeps its previous
 * value.
 */
namespace BelreDor.DAL.UI.CorrectionData
{
    public class DCorrectionSetting
    {
        /// <summary>
        /// Signature, command and length have only getters, but Signature returns this same array,
        /// so a caller could still change its bytes.
        /// </summary>
        private byte[] _Signature = new byte[] { 0xf1, 0xff, 0xf2 };
        private byte _Command = 0x20;
        private byte _Length = 0x0E;
        private byte _BegModuleCol;
        private byte _BegModuleRow;
        private byte _EndModuleCol;
        private byte _EndModuleRow;
        private byte _Correction;
        private byte _IntensityPercent;
        private byte _Color;
        private byte _Pattern;

        public byte[] Signature
        {
            get { return _Signature; }
        }

        public byte Command
        {
            get { return _Command; }
        }

        public byte Length
        {
            get { return _Length; }
        }

        public byte BegModuleCol
        {
            get { return _BegModuleCol; }
            set { _BegModuleCol = value; }
        }

        public byte BegModuleRow
        {
            get { return _BegModuleRow; }
            set { _BegModuleRow = value; }
        }

        public byte EndModuleCol
        {
            get { return _EndModuleCol; }
            set { _EndModuleCol = value; }
        }

        public byte EndModuleRow
        {
            get { return _EndModuleRow; }
            set { _EndModuleRow = value; }
        }

        public byte Correction
        {
            get { return _Correction; }
            set
            {
                // Any value other than 0, 1 or 2 is dropped without error; setting 3 keeps
                // whatever was stored before, which is 0 on a new object.
                if (value == 0 || value == 1 || value == 2)
                    _Correction = value;
            }
        }

        public byte IntensityPercent
        {
            get { return _IntensityPercent; }
            set
            {
                // Only 0, 50 or 100 are stored; a value such as 75 is ignored, and the previous
                // value remains.
                if (value == 0 || value == 50 || value == 100)
                    _IntensityPercent = value;
            }
        }

        public byte Color
        {
            get { return _Color; }
            set
            {
                // Only 0 to 7 are accepted, so the value fits in three bits; 8 and above are
                // ignored.
                if (value < 8)
                    _Color = value;
            }
        }

        public byte Pattern
        {
            get { return _Pattern; }
            set
            {
                // Only 0 to 3 are stored; larger values leave the pattern unchanged.
                if (value < 4)
                    _Pattern = value;
            }
        }
    }
}
