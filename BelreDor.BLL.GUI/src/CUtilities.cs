/*
 * Reads and writes objects as XML files with XmlSerializer, turns a grid of cells into a wiring
 * order of (column, row) points, and checks a serial-port or IP entry. LoadFromXml and SaveToXml
 * report failure through a null or false result instead of an exception. ConnectMode2AddressArray
 * builds one group of points per row or per column with GetUnit. It then reorders the groups and
 * the points inside them with List.Reverse, AllReverse and EvenReverse before flattening them into
 * one array. StringIsSerialName reads the shared CConstant.SPorNet setting to choose which of its
 * two checks to run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace BelreDor.BLL.GUI
{
    public static class CUtilities
    {
        /// <summary>
        /// Opens the file read-only and deserializes a value of the given type. Any exception, such
        /// as a missing file or XML that does not match the type, yields null, so callers must test
        /// for null before casting the result.
        /// </summary>
        public static object LoadFromXml(string path, Type type)
        {
            object obj = null;
            FileStream fs = null;
            try
            {
                fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                XmlSerializer xmlSerializer = new XmlSerializer(type);
                obj = xmlSerializer.Deserialize(fs);
            }
            catch { }
            finally
            {
                // Closing in finally releases the file even when deserialization throws.
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return obj;
        }

        /// <summary>
        /// Serializes with the runtime type of obj, so a derived instance is written with its own
        /// members, and StreamWriter creates or overwrites the file. Returns true only when
        /// Serialize finished; a null obj or any I/O or serializer error gives false.
        /// </summary>
        public static bool SaveToXml(string path, object obj)
        {
            bool result = false;
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(path);
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                serializer.Serialize(sw, obj);
                result = true;
            }
            catch { }
            finally
            {
                // Closing flushes the buffered text and releases the file, also after an error.
                if (sw != null)
                {
                    sw.Close();
                }
            }
            return result;
        }

        #region "test connect"

        /// <summary>
        /// Returns every cell of a cNum by rNum grid once, as Point(column, row), in the order
        /// chosen by connectMode 0 to 15. Even modes start from rows and odd modes start from
        /// columns; any other mode, or a zero or negative count, gives an empty array.
        /// </summary>
        public static Point[] ConnectMode2AddressArray(int cNum, int rNum, int connectMode)
        {
            List<Point[]> data = new List<Point[]>();
            List<Point> add = new List<Point>();
            // List.Reverse flips the order of the groups, AllReverse flips the points inside every
            // group, and EvenReverse flips every second group so the path turns back at each end.
            // For cNum 3 and rNum 2, mode 0 gives (0,0),(1,0),(2,0),(2,1),(1,1),(0,1). Mode 2
            // reverses both rows and then restores the second, giving
            // (2,0),(1,0),(0,0),(0,1),(1,1),(2,1). Mode 4 starts from the last row, giving
            // (0,1),(1,1),(2,1),(2,0),(1,0),(0,0).
            switch (connectMode)
            {
                case 0://"横线 S型"

                    data = GetUnit(cNum, rNum, true);
                    data = EvenReverse(data);
                    break;
                case 1://"竖线 S型"

                    data = GetUnit(cNum, rNum, false);
                    data = EvenReverse(data);
                    break;
                case 2://"横线 Z型"

                    data = GetUnit(cNum, rNum, true);
                    data = AllReverse(data);
                    data = EvenReverse(data);
                    break;
                case 3://"竖线 Z型"

                    data = GetUnit(cNum, rNum, false);
                    data.Reverse();
                    data = EvenReverse(data);
                    break;
                case 4://"横线 N型"

                    data = GetUnit(cNum, rNum, true);
                    data.Reverse();
                    data = EvenReverse(data);
                    break;
                case 5://"竖线 N型"

                    data = GetUnit(cNum, rNum, false);
                    data = AllReverse(data);
                    data = EvenReverse(data);
                    break;
                case 6://"横线 NZ型"

                    data = GetUnit(cNum, rNum, true);
                    data.Reverse();
                    data = AllReverse(data);
                    data = EvenReverse(data);
                    break;
                case 7://"竖线 NZ型"

                    data = GetUnit(cNum, rNum, false);
                    data.Reverse();
                    data = AllReverse(data);
                    data = EvenReverse(data);
                    break;
                case 8://"横线 单排"

                    data = GetUnit(cNum, rNum, true);
                    break;
                case 9://"竖线 单排"

                    data = GetUnit(cNum, rNum, false);
                    break;
                case 10://"横线 单列"

                    data = GetUnit(cNum, rNum, true);
                    data = AllReverse(data);
                    break;
                case 11://"竖线 单列"

                    data = GetUnit(cNum, rNum, false);
                    data.Reverse();
                    break;
                case 12://"横线 Z单排"

                    data = GetUnit(cNum, rNum, true);
                    data.Reverse();
                    break;
                case 13://"竖线 Z单排"

                    data = GetUnit(cNum, rNum, false);
                    data = AllReverse(data);
                    break;
                case 14://"横线 N单排"

                    data = GetUnit(cNum, rNum, true);
                    data.Reverse();
                    data = AllReverse(data);
                    break;
                case 15://"竖线 N单排"

                    data = GetUnit(cNum, rNum, false);
                    data.Reverse();
                    data = AllReverse(data);
                    break;
            }
            // Groups are joined in list order, so the result holds cNum times rNum points.
            List<Point> da = new List<Point>();
            foreach (Point[] pa in data)
            {
                foreach (Point p in pa)
                {
                    da.Add(p);
                }
            }
            return da.ToArray();
        }


        #region Private Methord

        /// <summary>
        /// 获取控制器布局码单元
        /// </summary>
        /// <param name="r"></param>
        /// <param name="c"></param>
        /// <param name="isH">按行布局</param>
        /// <returns></returns>
        private static List<Point[]> GetUnit(int cNum, int rNum, bool isH)
        {
            List<Point[]> data = new List<Point[]>();
            // The shared buffer is cleared for each group and copied out with ToArray, so every
            // stored group is its own array and later clearing leaves it intact.
            List<Point> add = new List<Point>();
            // With isH each group is one row of cNum points with rising column; otherwise each
            // group is one column of rNum points with rising row.
            if (isH)
            {
                for (int r = 0; r < rNum; r++)
                {
                    add.Clear();
                    for (int c = 0; c < cNum; c++)
                    {
                        add.Add(new Point(c, r));
                    }
                    data.Add(add.ToArray());
                }
            }
            else
            {
                for (int c = 0; c < cNum; c++)
                {
                    add.Clear();
                    for (int r = 0; r < rNum; r++)
                    {
                        add.Add(new Point(c, r));
                    }
                    data.Add(add.ToArray());
                }
            }
            return data;
        }
        /// <summary>
        /// 偶数索引反转
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static List<Point[]> EvenReverse(List<Point[]> data)
        {
            List<Point> add = new List<Point>();
            for (int i = 0; i < data.Count; i++)
            {
                // Only groups at odd indices 1, 3, 5 and so on are reversed, so the first group
                // keeps its order. The list is changed in place and the same list is returned.
                if (i % 2 != 0)
                {
                    add.Clear();
                    add.AddRange(data[i]);
                    add.Reverse();
                    data[i] = add.ToArray();
                }
            }
            return data;
        }

        private static List<Point[]> AllReverse(List<Point[]> data)
        {
            // Reverses the points inside every group in place and returns the same list, leaving
            // the order of the groups unchanged.
            List<Point> add = new List<Point>();
            for (int i = 0; i < data.Count; i++)
            {
                add.Clear();
                add.AddRange(data[i]);
                add.Reverse();
                data[i] = add.ToArray();
            }
            return data;
        }
        #endregion
        #endregion
        /// <summary>
        /// Checks a port entry. When SPorNet is 0 it must be "COM" (or Mono's "/dev/ttyS") followed by
        /// an integer, compared case-insensitively; otherwise it must parse as an IP address. Any
        /// exception means false.
        /// </summary>
        public static bool StringIsSerialName(string strData)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(strData))
                {
                    return false;
                }
                // Strings shorter than four characters fail in either mode before any parsing.
                if (strData.Length < 4)
                {
                    return false;
                }
                if (DAL.UI.CConstant.SPorNet == 0)
                {
                    // Mono lists a serial port by its device, /dev/ttyS3 for COM3.
                    strData = System.Text.RegularExpressions.Regex.Replace(strData, "^/dev/ttyS", "COM");
                    if (strData.Substring(0, 3).ToUpper() != "COM")
                    {
                        return false;
                    }
                    // The text after the prefix must convert to an int; the value itself is
                    // discarded, and a failed conversion reaches the catch. So "COM12" passes,
                    // while "COMx" or a bare "/dev/ttyS" (which becomes "COM" with nothing after
                    // it) fails.
                    int length = strData.Length - 3;
                    string mark = strData.Substring(3, length);
                    Convert.ToInt32(mark);
                }
                else
                {
                    // IPAddress.Parse throws on text it cannot read, which the catch turns into
                    // false.
                    System.Net.IPAddress.Parse(strData);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
