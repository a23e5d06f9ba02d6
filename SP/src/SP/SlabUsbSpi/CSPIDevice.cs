/*
 * Turns CP213x synchronous SPI transfers into checked frame reads and writes that report an EC_RET
 * code. ReadData and ReadDataResponder read a 64-byte frame, then check the byte count, a
 * four-byte sync header and an 8-bit additive checksum in the last byte. ReadData also checks a
 * user checksum inside the payload. The caller's array is replaced only on success, with the
 * 1024-byte buffer. ReadDataNew checks a 1040-byte frame in place in the caller's array, and
 * WriteData sends a whole array.
 */
using System;

namespace SP.SlabUsbSpi
{
	public class CSPIDevice
	{
		/// <summary>
		/// EC_EXCEPTION is pinned to 7, which equals its implicit position, so the codes run 0 to 7
		/// in declared order.
		/// </summary>
		public enum EC_RET
		{
			EC_SUCCESS,   //查询成功
			EC_ERROR,     //函数错误
			EC_PACK_SCC,  //查询数据包同步字错误
			EC_USER_SCC,  //查询返回信息中用户同步字错
			EC_PACK_CODE, //CP2130数据包校验错误
			EC_USER_CODE, //用户校验错误
			EC_LENGTH,     //读写长度与要求的不符合EC_EXCEPTIO:捕捉到异常
			EC_EXCEPTION=7
		}
		public static EC_RET ReadData(IntPtr device, ref Byte[] byData)
		{
			try
			{
				uint bytesActuallyRead = 0;
				Byte[] read_buf = new Byte[0x400];
				int nRet = SLAB_USB_SPI.CP213x_TransferReadSync(device, read_buf, 64, true, 500, ref bytesActuallyRead);
				if (0 != nRet)
					return EC_RET.EC_ERROR;
				if (!(64 == bytesActuallyRead))
					return EC_RET.EC_LENGTH;
				if ((read_buf[0] != 0x55) || (read_buf[1] != 0x55) || (read_buf[2] != 0xFB) || (read_buf[3] != 0xA9))
					return EC_RET.EC_PACK_SCC;
				byte num1 = 0;
				// Byte addition wraps modulo 256. For example, payload bytes summing to 0x1A3 must
				// be matched by 0xA3 in byte 0x3F.
				for (int index = 4; index < 0x3F; ++index)
					num1 += read_buf[index];
				if (!(read_buf[0x3F] == num1))
					return EC_RET.EC_PACK_CODE;

				byte num3 = 0;
				// The user checksum covers bytes 0x24 to 0x2E and sits at 0x2F. Both lie inside
				// the range the packet checksum already covers, so this check runs only after that
				// one passes.
				for (int index = 0x24; index < 0x2F; ++index)
					num3 += read_buf[index];
				if (!(read_buf[0x2F] == num3))
					return EC_RET.EC_USER_CODE;

				byData = read_buf;
				return EC_RET.EC_SUCCESS;
			}
			catch
			{
				Console.WriteLine("EC_RET.EC_EXCEPTION\n");
				return EC_RET.EC_EXCEPTION;
			}
		}
		/// <summary>
		/// 响应器数据读取
		/// </summary>
		/// <param name="device"></param>
		/// <param name="byData"></param>
		/// <returns></returns>
		public static EC_RET ReadDataResponder(IntPtr device, ref Byte[] byData)
		{
			try
			{
				uint bytesActuallyRead = 0;
				Byte[] read_buf = new Byte[0x400];
				int nRet = SLAB_USB_SPI.CP213x_TransferReadSync(device, read_buf, 64, true, 500, ref bytesActuallyRead);
				if (0 != nRet)
					return EC_RET.EC_ERROR;
				if (!(64 == bytesActuallyRead))
					return EC_RET.EC_LENGTH;
				if ((read_buf[0] != 0x55) || (read_buf[1] != 0x55) || (read_buf[2] != 0xFB) || (read_buf[3] != 0xA9))
					return EC_RET.EC_PACK_SCC;
				byte num1 = 0;
				for (int index = 4; index < 0x3F; ++index)
					num1 += read_buf[index];
				if (!(read_buf[0x3F] == num1))
					return EC_RET.EC_PACK_CODE;

				byData = read_buf;
				return EC_RET.EC_SUCCESS;
			}
			catch
			{
				Console.WriteLine("EC_RET.EC_EXCEPTION\n");
				return EC_RET.EC_EXCEPTION;
			}
		}

		public static EC_RET ReadDataNew(IntPtr device, ref Byte[] byData)
		{
			uint bytesActuallyRead = 0;
			// The native call writes straight into byData, so the caller must pass an array of at
			// least 1040 bytes. On failure it may hold partial data, and there is no catch here.
			int nRet = SLAB_USB_SPI.CP213x_TransferReadSync(device, byData, 1040, true, 500, ref bytesActuallyRead);
			if (0 != nRet)
				return EC_RET.EC_ERROR;
			else if (bytesActuallyRead < 1039)
				return EC_RET.EC_LENGTH;
			else if (byData[0] != 0x55 || byData[1] != 0x55 || byData[2] != 251 || byData[3] != 175)
				return EC_RET.EC_PACK_SCC;
			else
			{
				byte code = 0;
				for (int index = 4; index < 1039; ++index)
					code += byData[index];
				if (byData[1039] != code)
					return EC_RET.EC_PACK_CODE;
			}
			return EC_RET.EC_SUCCESS;
		}

		/// <summary>
		/// The whole array is sent, and a short write counts as EC_LENGTH.
		/// </summary>
		public static EC_RET WriteData(IntPtr device, Byte[] byData)
		{
			uint bytesActuallyWritten = 0;
			int nRet = SLAB_USB_SPI.CP213x_TransferWrite(device, byData, (uint)byData.Length, true, 500, ref bytesActuallyWritten);
			if (0 != nRet)
				return EC_RET.EC_ERROR;
			else if (byData.Length != bytesActuallyWritten)
				return EC_RET.EC_LENGTH;
			else
				return EC_RET.EC_SUCCESS;
		}
	}
}
