/*
 * Round-trip checks for the two advanced-settings classes. Each is filled with a few values, saved
 * to a fresh .ycfg in the temp folder, loaded into a new instance and saved again, and the two
 * files must match byte for byte. The micro class is also checked through its register image: the
 * output of GenRegDataForSend is split into its register part and soft-data part, fed back into a
 * new instance and regenerated unchanged. Loading from a path that does not exist must return the
 * failure value.
 */
using System;
using System.IO;
using BelreDor.DAL.UI;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// The .ycfg files of the advanced settings and the register image the scan card keeps.
    /// </summary>
    public class DalTests
    {
        static string Temp()
        {
            // Each call gives a new path, 32 hex digits from a GUID plus .ycfg, so no two saves
            // share a file.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ycfg");
        }

        [Fact]
        public void MicroYcfgLoadsBackEqual()
        {
            CMicroAdvancedData data = new CMicroAdvancedData();
            data.m_nMicroTypeIndex = 2;
            data.m_nLoadX = 300;
            data.m_bCorrection = true;
            data.m_nGammaValue = 28;
            // Builds m_byGamaTable, which is compared with the loaded copy below.
            data.GenDefaultGamma();
            data.LoadAptitudePriraVia(new int[] { 5, 4, 3, 2, 1, 0 });
            string a = Temp(), b = Temp();
            data.SaveFile(a);
            CMicroAdvancedData back = new CMicroAdvancedData();
            Assert.Equal(CMicroAdvancedData.LOADFILE.enumLOADFILE_SUCCESS, back.LoadFile(a));
            back.SaveFile(b);
            // Saving the loaded copy must reproduce the first file exactly, so every field the
            // file holds survives a load.
            Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(b));
            Assert.Equal(300, back.m_nLoadX);
            Assert.Equal(data.m_byGamaTable, back.m_byGamaTable);
            // A missing file gives enumLOADFILE_FLASE as the result instead of an exception.
            Assert.Equal(CMicroAdvancedData.LOADFILE.enumLOADFILE_FLASE, back.LoadFile(a + ".missing"));
        }

        [Fact]
        public void VcsYcfgLoadsBackEqual()
        {
            CVcsAdvancedData data = new CVcsAdvancedData();
            data.m_nChipType = 17;
            data.m_byRegARed = 12;
            data.m_nIsReverse = true;
            data.LoadAptitudePriraVia(new int[] { 9, 8, 7 });
            string a = Temp(), b = Temp();
            data.SaveFile(a);
            CVcsAdvancedData back = new CVcsAdvancedData();
            Assert.Equal(CVcsAdvancedData.LOADFILE.LOADFILE_SUCCESS, back.LoadFile(a));
            back.SaveFile(b);
            // Same byte-for-byte check for the VCS settings, with the chip type read back as a
            // spot check.
            Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(b));
            Assert.Equal(17, back.m_nChipType);
        }

        [Fact]
        public void MicroRegisterImageReadsBackIntoSettings()
        {
            // The flash image is what ReadAdvanceDataFromMicro reads back: registers at 0, soft data at 256 * 8.
            CMicroAdvancedData data = new CMicroAdvancedData();
            data.m_nLoadX = 300;
            data.m_nLoadY = 257;
            data.m_nScanNumMultiplier = 7;
            data.m_nDataGroup = 4;
            data.m_nClock = 5;
            data.m_byRegABlue = 3;
            data.m_nOEPolarity = 1;
            data.m_nDotX = 48;
            byte[] image = data.GenRegDataForSend(true);
            CMicroAdvancedData back = new CMicroAdvancedData();
            // 256 bytes of registers taken from offset 0 and 1024 bytes of soft data taken from
            // offset 2048, which is 256 * 8.
            byte[] reg = new byte[0x100], soft = new byte[0x400];
            Array.Copy(image, reg, reg.Length);
            Array.Copy(image, 256 * 8, soft, 0, soft.Length);
            back.RegbyteToVariable(reg);
            back.RegbyteToSoftData(soft);
            // Regenerating the image from the read-back copy must give the same bytes, which
            // covers every field the image carries, not just the ones asserted below.
            Assert.Equal(data.GenRegDataForSend(true), back.GenRegDataForSend(true));
            Assert.Equal(300, back.m_nLoadX);
            Assert.Equal(257, back.m_nLoadY);
            Assert.Equal(5, back.m_nClock);
            Assert.Equal(48, back.m_nDotX);
            // Bit 0x20 of byte 0x34 must be set in the image built from the values above.
            Assert.Equal(0x20, image[0x34] & 0x20);
        }
    }
}
