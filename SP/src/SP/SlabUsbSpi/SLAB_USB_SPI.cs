/*
 * Declares P/Invoke bindings for the CP213x USB-to-SPI library, together with the constants and
 * marshalled structs its calls take. A device handle comes from CP213x_OpenByIndex or
 * CP213x_OpenByDevicePath as an IntPtr, is passed as hDevice to every per-device call, and is
 * released by CP213x_Close. Each int-returning call reports a status that is compared with the
 * USB_SPI_ERRCODE values, where 0 means success. LIB_NAME picks a library file name from the
 * process bitness: IntPtr.Size 8 gives the x64 name, anything else the x86 name.
 */
namespace SP.SlabUsbSpi
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    public class SLAB_USB_SPI
    {
        internal static string LIB_NAME = (IntPtr.Size == 8) ? "SLAB_USB_SPI_x64.dll" : "SLAB_USB_SPI_x86.dll";
        /// <summary>
        /// 260 characters is the classic Windows path length limit.
        /// </summary>
        public const int MAX_PATH = 260;
        /// <summary>
        /// 0x40 is 64 bytes, the same frame length CSPIDevice reads.
        /// </summary>
        public const int BULK_PACKETSIZE = 0x40;
        public const int EP_BUFSIZE = 0x40;
        public const int CMD_SIZE = 8;
        /// <summary>
        /// 0x3e8 is 1000 ms.
        /// </summary>
        public const int CMD_TIMEOUT_MS = 0x3e8;
        public const int STRING_DESCRIPTOR_SIZE = 0x100;
        public const int SIZE_PIN_CONFIG = 20;
        public const int WRITEREAD_MAX_BLOCKSIZE = 0x100;
        public const int CP213x_NUM_GPIO = 11;
        /// <summary>
        /// Mode values for the mode argument of CP213x_SetChipSelect.
        /// </summary>
        public const byte CSMODE_IDLE = 0;
        public const byte CSMODE_ACTIVE = 1;
        public const byte CSMODE_ACTIVE_OTHERS_IDLE = 2;
        /// <summary>
        /// Mode values for the mode argument of CP213x_SetGpioModeAndLevel.
        /// </summary>
        public const int GPIO_MODE_INPUT = 0;
        public const int GPIO_MODE_OUTPUT_OD = 1;
        public const int GPIO_MODE_OUTPUT_PP = 2;
        public const int GPIO_MODE_CHIPSELECT = 3;
        /// <summary>
        /// Several alternate-function modes share the value 4, and two share 5, so the number alone
        /// does not say which function is meant.
        /// </summary>
        public const int GPIO_MODE__RTR_ACTLOW = 4;
        public const int GPIO_MODE__RTR_ACTHIGH = 5;
        public const int GPIO_MODE__EVTCNTR_RISING = 4;
        public const int GPIO_MODE__EVTCNTR_FALLING = 5;
        public const int GPIO_MODE__EVTCNTR_NEGPULSE = 6;
        public const int GPIO_MODE__EVTCNTR_POSPULSE = 7;
        public const int GPIO_MODE__CLK_OUT = 4;
        public const int GPIO_MODE__SPI_ACTIVITY = 4;
        public const int GPIO_MODE__SUSPEND = 4;
        public const int GPIO_MODE__SUSPENDBAR = 4;
        public const int SHORT_STRING_LEN = 60;
        public const int LONG_STRING_LEN_1 = 0x3d;
        public const int LONG_STRING_LEN_2 = 0x3f;
        public const ushort CMD_TRANSFER_DATA = 0;
        public const int SUBCMD_READ = 0;
        public const int SUBCMD_WRITE = 1;
        public const int SUBCMD_WRITEREAD = 2;
        public const int SUBCMD_RTREAD = 4;
        /// <summary>
        /// This value occupies only the top bit, so it cannot collide with subcommand values 0 to
        /// 4.
        /// </summary>
        public const byte SUBCMD_MSB_RELEASE_BUS = 0x80;
        /// <summary>
        /// A SPI control byte packs four fields: clock rate in bits 0 to 2, chip-select drive in
        /// bit 3, CPOL in bit 4 and CPHA in bit 5. For example, trailing edge (1&lt;&lt;5 = 0x20)
        /// plus active low (1&lt;&lt;4 = 0x10) plus push-pull (1&lt;&lt;3 = 0x08) plus 750K (4)
        /// gives 0x3C for CP213x_SetSpiControlByte.
        /// </summary>
        public const int SPICTL_CPHA_SHIFT = 5;
        public const byte SPICTL_CPHA_MASK = 0x20;
        public const int SPICTL_CPHA_LEADING_EDGE = 0;
        public const int SPICTL_CPHA_TRAILING_EDGE = 1;
        public const int SPICTL_CPOL_SHIFT = 4;
        public const byte SPICTL_CPOL_MASK = 0x10;
        public const int SPICTL_CPOL_ACTIVE_HIGH = 0;
        public const int SPICTL_CPOL_ACTIVE_LOW = 1;
        public const int SPICTL_CSMODE_SHIFT = 3;
        public const byte SPICTL_CSMODE_MASK = 8;
        public const int SPICTL_CSMODE_OPENDRAIN = 0;
        public const int SPICTL_CSMODE_PUSHPULL = 1;
        public const int SPICTL_CLKRATE_SHIFT = 0;
        public const byte SPICTL_CLKRATE_MASK = 7;
        /// <summary>
        /// Rate n gives 12 MHz divided by 2 to the power n. For example, 7 gives 12 MHz / 128 =
        /// 93.75 kHz, which matches each constant's name.
        /// </summary>
        public const int SPICTL_CLKRATE_12M = 0;
        public const int SPICTL_CLKRATE_6M = 1;
        public const int SPICTL_CLKRATE_3M = 2;
        public const int SPICTL_CLKRATE_1M5 = 3;
        public const int SPICTL_CLKRATE_750K = 4;
        public const int SPICTL_CLKRATE_375K = 5;
        public const int SPICTL_CLKRATE_187K5 = 6;
        public const int SPICTL_CLKRATE_93K75 = 7;
        public const int bRESULT_PASS = 1;
        public const int bRESULT_FAIL = 0;
        /// <summary>
        /// These two codes lie outside the byte range. Because the imports return int, the status
        /// must be cast to uint before comparing: -2 and -1 compared directly with 0xFFFFFFFE and
        /// uint.MaxValue are promoted to long and never match.
        /// </summary>
        public const uint USB_SPI_ERRCODE_SYSTEM_ERROR = 0xfffffffe;
        public const byte USB_SPI_ERRCODE_SUCCESS = 0;
        public const byte USB_SPI_ERRCODE_ALLOC_FAILURE = 1;
        public const byte USB_SPI_ERRCODE_INVALID_ENUM_VALUE = 2;
        public const byte USB_SPI_ERRCODE_NULL_POINTER = 3;
        public const byte USB_SPI_ERRCODE_INVALID_CHANNEL_INDEX = 4;
        public const byte USB_SPI_ERRCODE_INVALID_GPIO_MODE = 5;
        public const uint USB_SPI_ERRCODE_UNKNOWN_ERROR = uint.MaxValue;
        public const byte USB_SPI_ERRCODE_INVALID_PARAMETER = 0x10;
        public const byte USB_SPI_ERRCODE_INVALID_DEVICE_OBJECT = 0x11;
        public const byte USB_SPI_ERRCODE_DEVICE_NOT_FOUND = 0x20;
        public const byte USB_SPI_ERRCODE_USB_DEVICE_NOT_OPENED = 0x21;
        public const byte USB_SPI_ERRCODE_INVALID_HANDLE = 0x22;
        public const byte USB_SPI_ERRCODE_HWIF_DEVICE_ERROR = 0x30;
        public const byte USB_SPI_ERRCODE_HWIF_TRANSFER_TIMEOUT = 0x31;
        public const byte USB_SPI_ERRCODE_CONTROL_TRANSFER_ERROR = 80;
        public const byte USB_SPI_ERRCODE_INVALID_TRANSFER_SIZE = 0x51;
        public const byte USB_SPI_ERRCODE_PIPE_INIT_FAIL = 0x60;
        public const byte USB_SPI_ERRCODE_PIPE_QUERY_FAIL = 0x61;
        public const byte USB_SPI_ERRCODE_PIPE_WRITE_FAIL = 0x62;
        public const byte USB_SPI_ERRCODE_PIPE_READ_FAIL = 0x63;
        public const byte USB_SPI_ERRCODE_PIPE_ABORT_FAIL = 100;
        public const byte USB_SPI_ERRCODE_PIPE_FLUSH_FAIL = 0x65;
        public const byte USB_SPI_ERRCODE_PIPE_INVALID_ID = 0x66;
        public const byte USB_SPI_ERRCODE_READ_THREAD_CREATE_FAILURE = 0x70;
        public const byte USB_SPI_ERRCODE_READ_THREAD_NOT_RUNNING = 0x71;
        public const byte USB_SPI_ERRCODE_READ_THREAD_START_FAILURE = 0x72;
        public const byte USB_SPI_ERRCODE_DEVICE_RETURNED_TOO_MUCH_DATA = 0x80;
        /// <summary>
        /// Bit flags for CP213x_GetLock and CP213x_SetLock. Each flag is a distinct bit, so OR
        /// combines them, for example VID | PID = 0x300.
        /// </summary>
        public const ushort CP213x_LOCK_PRODUCT_STR_1 = 1;
        public const ushort CP213x_LOCK_PRODUCT_STR_2 = 2;
        public const ushort CP213x_LOCK_SERIAL_STR = 4;
        public const ushort CP213x_LOCK_PIN_CONFIG = 8;
        public const ushort CP213x_LOCK_VID = 0x100;
        public const ushort CP213x_LOCK_PID = 0x200;
        public const ushort CP213x_LOCK_POWER = 0x400;
        public const ushort CP213x_LOCK_POWER_MODE = 0x800;
        public const ushort CP213x_LOCK_RELEASE_VERSION = 0x1000;
        public const ushort CP213x_LOCK_MFG_STR_1 = 0x2000;
        public const ushort CP213x_LOCK_MFG_STR_2 = 0x4000;
        public const ushort CP213x_LOCK_TRANSFER_PRIORITY = 0x8000;
        /// <summary>
        /// Bits for the mask argument of CP213x_SetUsbConfig, which select which fields to apply.
        /// For example, VID | PID = 0x03.
        /// </summary>
        public const byte CP213x_SET_VID = 1;
        public const byte CP213x_SET_PID = 2;
        public const byte CP213x_SET_POWER = 4;
        public const byte CP213x_SET_POWER_MODE = 8;
        public const byte CP213x_SET_RELEASE_VERSION = 0x10;
        public const byte CP213x_SET_TRANSFER_PRIORITY = 0x80;
        /// <summary>
        /// Maximum string lengths, as used with the strlen arguments of the string getters and
        /// setters.
        /// </summary>
        public const int MFG_STRLEN = 0x3e;
        public const int PRODUCT_STRLEN = 0x3e;
        public const int SERIAL_STRLEN = 30;
        /// <summary>
        /// Channel index values for the byte channel argument of the GPIO and chip-select calls.
        /// </summary>
        public const int CP213x_INDEX_GPIO_0 = 0;
        public const int CP213x_INDEX_GPIO_1 = 1;
        public const int CP213x_INDEX_GPIO_2 = 2;
        public const int CP213x_INDEX_GPIO_3 = 3;
        public const int CP213x_INDEX_GPIO_4 = 4;
        public const int CP213x_INDEX_GPIO_5 = 5;
        public const int CP213x_INDEX_GPIO_6 = 6;
        public const int CP213x_INDEX_GPIO_7 = 7;
        public const int CP213x_INDEX_GPIO_8 = 8;
        public const int CP213x_INDEX_GPIO_9 = 9;
        public const int CP213x_INDEX_GPIO_10 = 10;
        /// <summary>
        /// One bit per pin for CP213x_GetGpioValues and CP213x_SetGpioValues. In the setter, the
        /// mask selects which pins the values argument affects.
        /// </summary>
        public const ushort CP213x_MASK_SCK = 1;
        public const ushort CP213x_MASK_MISO = 2;
        public const ushort CP213x_MASK_MOSI = 4;
        public const ushort CP213x_MASK_GPIO_0 = 8;
        public const ushort CP213x_MASK_GPIO_1 = 0x10;
        public const ushort CP213x_MASK_GPIO_2 = 0x20;
        public const ushort CP213x_MASK_GPIO_3 = 0x40;
        public const ushort CP213x_MASK_GPIO_4 = 0x80;
        public const ushort CP213x_MASK_GPIO_5 = 0x100;
        public const ushort CP213x_MASK_GPIO_6 = 0x400;
        public const ushort CP213x_MASK_GPIO_7 = 0x800;
        public const ushort CP213x_MASK_GPIO_8 = 0x1000;
        public const ushort CP213x_MASK_GPIO_9 = 0x2000;
        public const ushort CP213x_MASK_GPIO_10 = 0x4000;
        /// <summary>
        /// Bits for the delayMode argument of CP213x_SetSpiDelay. For example, inter-byte delay |
        /// CS toggle = 0x09.
        /// </summary>
        public const byte SPI_INTERBYTE_DELAY_MASK = 1;
        public const byte SPI_CS_POSTASSERT_DELAY_MASK = 2;
        public const byte SPI_CS_PREDEASSERT_DELAY_MASK = 4;
        public const byte SPI_CS_TOGGLE_MASK = 8;

        /// <summary>
        /// Each import below names "SLAB_USB_SPI.DLL" directly. Byte arrays are passed as pointers
        /// to their first element with no length, so the caller sizes them.
        /// </summary>
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_AbortInputPipe(IntPtr hDevice);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_AbortOutputPipe(IntPtr hDevice);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_Close(IntPtr hDevice);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_FlushInputPipe(IntPtr hDevice);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_FlushOutputPipe(IntPtr hDevice);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetChipSelect(IntPtr hDevice, ref ushort channelCsEnable, ref ushort pinCsEnable);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetClockDivider(IntPtr hDevice, ref byte clockDivider);
        [DllImport("SLAB_USB_SPI.DLL", EntryPoint = "CP213x_GetDeviceDescriptor")]
        public static extern int CP213x_GetDeviceDescriptor(IntPtr hDevice, DEVICE_DESCRIPTOR pDescriptor);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetDeviceVersion(IntPtr hDevice, ref byte majorVersion, ref byte minorVersion);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetEventCounter(IntPtr hDevice, ref byte mode, ref ushort eventCount);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetFifoFullThreshold(IntPtr hDevice, ref byte pFifoFullThreshold);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetGpioModeAndLevel(IntPtr hDevice, byte channel, ref byte mode, ref byte level);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetGpioValues(IntPtr hDevice, ref ushort gpioValues);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetGuid(ref Guid guid);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetLibraryVersion(ref byte major, ref byte minor, ref bool release);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetLock(IntPtr hDevice, ref ushort lockValue);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetManufacturingString(IntPtr hDevice, StringBuilder manufacturingString, ref byte strlen);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetNumDevices(ref uint numDevices);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetOpenedDevicePath(IntPtr device, StringBuilder path);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetOpenedVidPid(IntPtr device, ref ushort vid, ref ushort pid);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetPinConfig(IntPtr hDevice, byte[] pinConfig);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetProductString(IntPtr hDevice, StringBuilder productString, ref byte strlen);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetRtrState(IntPtr hDevice, ref byte isStopped);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetSerialString(IntPtr hDevice, StringBuilder serialString, ref byte strlen);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetSpiControlBytes(IntPtr hDevice, byte[] controlBytes);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetSpiDelay(IntPtr hDevice, byte channel, ref byte delayMode, ref ushort interByteDelay, ref ushort postAssertDelay, ref ushort preDeassertDelay);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetStringDescriptor(IntPtr hDevice, byte index, byte[] stringDescriptor);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetUsbConfig(IntPtr hDevice, ref ushort vid, ref ushort pid, ref byte power, ref byte powerMode, ref ushort releaseVersion, ref byte transferPriority);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetVidPid(uint deviceIndex, ref ushort vid, ref ushort pid);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_GetDevicePath(uint deviceIndex, StringBuilder path);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern bool CP213x_IsOpened(IntPtr hDevice);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_OpenByDevicePath(string devicePath, ref IntPtr phDevice);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_OpenByIndex(uint deviceIndex, ref IntPtr phDevice);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_ReadAbort(IntPtr hDevice);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_ReadPoll(IntPtr hDevice, byte[] pReadBuf, uint maxLength, ref uint pBytesActuallyRead);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_ReadProm(IntPtr hDevice, byte[] pReadBuf);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_Reset(IntPtr hDevice);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetChipSelect(IntPtr hDevice, byte channel, byte mode);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetClockDivider(IntPtr hDevice, byte clockDivider);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetEventCounter(IntPtr hDevice, byte mode, ushort eventCount);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetFifoFullThreshold(IntPtr hDevice, byte fifoFullThreshold);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetGpioModeAndLevel(IntPtr hDevice, byte channel, byte mode, byte level);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetGpioValues(IntPtr hDevice, ushort mask, ushort gpioValues);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetGuid(ref Guid guid);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetLock(IntPtr hDevice, ushort lockValue);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetManufacturingString(IntPtr hDevice, string manufacturingString, byte strlen);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetPinConfig(IntPtr hDevice, byte[] pinConfig);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetProductString(IntPtr hDevice, string productString, byte strlen);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetRtrStop(IntPtr hDevice, byte stopRtr);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetSerialString(IntPtr hDevice, string serialString, byte strlen);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetSpiControlByte(IntPtr hDevice, byte channel, byte controlByte);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetSpiDelay(IntPtr hDevice, byte channel, byte delayMode, ushort interByteDelay, ushort postAssertDelay, ushort preDeassertDelay);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_SetUsbConfig(IntPtr hDevice, ushort vid, ushort pid, byte power, byte powerMode, ushort releaseVersion, byte transferPriority, byte mask);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_TransferReadAsync(IntPtr hDevice, uint totalSize, uint blockSize, bool releaseBusAfterTransfer);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_TransferReadRtrAsync(IntPtr hDevice, uint totalSize, uint blockSize, bool releaseBusAfterTransfer);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_TransferReadRtrSync(IntPtr hDevice, byte[] pReadBuf, uint totalSize, uint blockSize, bool releaseBusAfterTransfer, uint timeoutMs, ref uint pBytesActuallyRead);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_TransferReadSync(IntPtr hDevice, byte[] pReadBuf, uint length, bool releaseBusAfterTransfer, uint timeoutMs, ref uint pBytesActuallyRead);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_TransferWrite(IntPtr hDevice, byte[] pWriteBuf, uint length, bool releaseBusAfterTransfer, uint timeoutMs, ref uint pBytesActuallyWritten);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_TransferWriteRead(IntPtr hDevice, byte[] pWriteBuf, byte[] pReadBuf, uint length, bool releaseBusAfterTransfer, uint timeoutMs, ref uint pBytesActuallyTransferred);
        [DllImport("SLAB_USB_SPI.DLL")]
        public static extern int CP213x_WriteProm(IntPtr hDevice, byte[] pWriteBuf);

        /// <summary>
        /// Mirrors the standard USB device descriptor. With sequential layout the fields fall at
        /// offsets 0, 1, 2, 4 to 7, 8, 10, 12 and 14 to 17, giving 18 bytes with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class DEVICE_DESCRIPTOR
        {
            public byte bLength;
            public byte bDescriptorType;
            public ushort bcdUSB;
            public byte bDeviceClass;
            public byte bDeviceSubClass;
            public byte bDeviceProtocol;
            public byte bMaxPacketSize0;
            public ushort idVendor;
            public ushort idProduct;
            public ushort bcdDevice;
            public byte iManufacturer;
            public byte iProduct;
            public byte iSerialNumber;
            public byte bNumConfigurations;
        }

        private enum SET_STATUS
        {
            SET_SUCCESS,
            SET_FAIL,
            SET_VERIFY_FAIL
        }

        /// <summary>
        /// Mirrors the USB setup packet: 1 + 1 + 2 + 2 + 2 = 8 bytes, which equals CMD_SIZE.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SETUP_PACKET
        {
            public byte RequestType;
            public byte Request;
            public ushort Value;
            public ushort Index;
            public ushort Length;
        }

        /// <summary>
        /// Cmd and SubCmd are ushorts, taking values such as CMD_TRANSFER_DATA and the SUBCMD
        /// constants. The layout is 2 + 2 + 4 × 4 = 20 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SPI_CMD
        {
            public ushort Cmd;
            public ushort SubCmd;
            public uint Len;
            public uint blockSize;
            public uint timeoutMs;
            public uint res;
        }

        /// <summary>
        /// Holds the same values as the CP213x_SetSpiDelay arguments. Default packing aligns the
        /// first ushort to offset 2, leaving one padding byte after delay_mode, for 8 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SPI_DELAY
        {
            public byte delay_mode;
            public ushort interByteDelay;
            public ushort postAssertDelay;
            public ushort preDeassertDelay;
        }
    }
}
