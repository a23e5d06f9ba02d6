using BelreDor.DAL.UI;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// Micro advanced settings (job 33): the debug window's "calculate" builds the gray-bit and PWM tables.
    /// </summary>
    public class AdvancedTests
    {
        [Fact]
        public void GenTablesScattersBitsAndRampsPwm()
        {
            CMicroAdvancedData data = new CMicroAdvancedData();
            data.m_nGrayLevel = 16384;
            data.m_nLowAsh = 2;
            data.GenTables();
            // 14 - 2 = 12 bits: the top bit takes every other slot, the next every fourth, ...
            Assert.Equal(new byte[] { 11, 10, 11, 9, 11, 10, 11, 8 }, new[] { data.m_byGrayTable[0], data.m_byGrayTable[1], data.m_byGrayTable[2], data.m_byGrayTable[3], data.m_byGrayTable[4], data.m_byGrayTable[5], data.m_byGrayTable[6], data.m_byGrayTable[7] });
            Assert.Equal(0, data.m_byPWMTable[0] + data.m_byPWMTable[1] * 256);
            Assert.Equal(data.m_nGrayPulseNum, data.m_byPWMTable[510] + data.m_byPWMTable[511] * 256);
        }
    }
}
