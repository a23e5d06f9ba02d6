// Stands in for the maker's separate light-sensor module (ShowBox.LightSensor.SerialPort): the
// requests to the light sensor and their sending over a serial port. A request reads one
// register of the sensor at address 1 (a Modbus-style read with CRC-16); the reply is
// [address, function, byte count, data high, data low, CRC low, CRC high]. The light reading is
// data high/low; to the self-test the sensor answers ACK (0x06) as the first data byte.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;

namespace ShowBox.LightSensor.SerialPort
{
    public class GetData
    {
        private const byte Address = 0x01;
        private const byte ReadRegister = 0x03;

        public byte[] LightData()
        {
            return Read(0x0000);
        }

        public byte[] AutoTest()
        {
            return Read(0x0001);
        }

        private static byte[] Read(int register)
        {
            byte[] frame = { Address, ReadRegister, (byte)(register >> 8), (byte)register, 0x00, 0x01, 0, 0 };
            int crc = Crc16(frame, 6);
            frame[6] = (byte)crc;
            frame[7] = (byte)(crc >> 8);
            return frame;
        }

        public static int Crc16(byte[] data, int length)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }

    public class CSP
    {
        public const int BaudRate = 9600;
        public const int ReplyLength = 7;

        /// <summary>
        /// Sends the request on the named port and returns the reply, or null when the port cannot
        /// be opened or nothing answers within the timeout.
        /// </summary>
        public byte[] Send(byte[] data, string portName)
        {
            try
            {
                using (System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort(portName, BaudRate, Parity.None, 8, StopBits.One))
                {
                    port.ReadTimeout = 500;
                    port.WriteTimeout = 500;
                    port.Open();
                    port.Write(data, 0, data.Length);
                    List<byte> reply = new List<byte>();
                    try
                    {
                        while (reply.Count < ReplyLength)
                            reply.Add((byte)port.ReadByte());
                    }
                    catch (TimeoutException)
                    {
                    }
                    return reply.Count == 0 ? null : reply.ToArray();
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is InvalidOperationException || ex is TimeoutException)
            {
                return null;
            }
        }
    }

    /// <summary>Sensor search of the module; the editors only create it (they probe with GetData.AutoTest).</summary>
    public class CAutoSearch
    {
    }
}
