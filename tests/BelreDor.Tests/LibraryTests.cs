/*
 * Tests the program's non-UI parts without showing forms: XML save and load of CParaLow_Data, the
 * parameter-mode bit, the gigabit and micro mapping calculators, cabinet connection orders and
 * IniFiles. Files go to random temp paths and are deleted afterwards.
 */
using System.Drawing;
using System.IO;
using BelreDor;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI.ProtocolPatameter;
using Xunit;

namespace BelreDor.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void ProjectParametersSaveAndLoadBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            CParaLow_Data data = new CParaLow_Data();
            data.videoInputWidth = 1536;
            data.m_light = 200;
            data.SetParameterMode(false);
            // Whatever bits these calls leave are compared after reloading, not a fixed value.
            data.SetParameterMode(true);
            Assert.True(CUtilities.SaveToXml(path, data));
            CParaLow_Data back = (CParaLow_Data)CUtilities.LoadFromXml(path, typeof(CParaLow_Data));
            File.Delete(path);
            Assert.Equal(1536, back.videoInputWidth);
            Assert.Equal(200, back.Light);
            Assert.Equal(data.m_parameterMode, back.m_parameterMode);
        }

        [Fact]
        public void ParameterModeClearsOnlyItsOwnBit()
        {
            CParaLow_Data data = new CParaLow_Data();
            data.m_parameterMode = 0x05;
            data.SetParameterMode(true);
            // 0x05 becomes 0x04: only bit 0 is cleared, and bit 2 stays set.
            Assert.Equal(0x04, data.m_parameterMode);
        }

        [Fact]
        public void GigabitMappingSplitsAScreenOverTheFewestPorts()
        {
            // 8 by 6 cards of 128 points make 1024 by 768, that is 786432 points.
            MappingPar par = new MappingPar { nRvcardNumX = 8, nRvcardNumY = 6, nRvcardWidth = 128, nRvcardHeight = 128, nDisPortNum = 1, nConnectType = 2 };
            CGigabitMapping map = new CGigabitMapping(par, 0);
            Assert.True(map.calculateMap());
            Assert.NotEmpty(map.m_listMinMainData);
            // 1024 x 768 points need two ports of at most 614400 points each
            Assert.All(map.m_listMinMainData, d => Assert.Equal(2, d.m_nPortNum));

            // 40 cards of 128 points make 5120 points across.
            par.nRvcardNumX = 40; // 5120 points wide: over the widest port layout
            Assert.False(new CGigabitMapping(par, 0).calculateMap());
        }

        [Fact]
        public void MicroMappingFindsALayout()
        {
            MappingPar par = new MappingPar { nRvcardNumX = 4, nRvcardNumY = 4, nRvcardWidth = 64, nRvcardHeight = 64, nDisPortNum = 1 };
            CMicroMapping map = new CMicroMapping(par, 1);
            Assert.True(map.calculateMapNew1());
            Assert.NotEmpty(map.m_listMinMainData);
        }

        [Fact]
        public void ConnectionPatternsOrderTheCabinets()
        {
            C_CaculateForWindow calc = new C_CaculateForWindow();
            // 0: horizontal snake, 8: horizontal single row (every row left to right)
            Point[] snake = calc.ConnectMode2AddressArray(3, 2, 0);
            Point[] rows = calc.ConnectMode2AddressArray(3, 2, 8);
            Assert.Equal(6, snake.Length);
            Assert.Equal(rows[0], snake[0]);
            Assert.Equal(rows[2], snake[2]);
            // In the 3 by 2 snake the second row runs backwards, so snake[3] matches rows[5] and
            // snake[5] matches rows[3].
            Assert.Equal(rows[5], snake[3]);
            Assert.Equal(rows[3], snake[5]);
        }

        [Fact]
        public void IniFileIsCreatedAndReadBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Language.ini");
            IniFiles ini = new IniFiles(path);
            // Nothing has been written yet, so the default "error" comes back.
            Assert.Equal("error", ini.ReadString("Setup", "Language", "error"));
            ini.WriteString("Setup", "Language", "EN");
            ini.WriteInteger("Setup", "StartVersion", 3);
            ini.WriteBool("Mapping", "On", true);
            // Writing an existing key again replaces its value, as the read from a second instance
            // below shows.
            ini.WriteString("Setup", "Language", "CN");
            IniFiles again = new IniFiles(path);
            Assert.Equal("CN", again.ReadString("Setup", "Language", "error"));
            Assert.Equal(3, again.ReadInteger("Setup", "StartVersion", 0));
            Assert.True(again.ReadBool("Mapping", "On", false));
            Directory.Delete(Path.GetDirectoryName(path), true);
        }
    }
}
