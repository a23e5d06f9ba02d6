/*
 * Holds the automatic brightness settings for one screen: current mode, ambient and light levels,
 * colour components, and two lists of control points. The timing list holds TimingData entries (a
 * time point with light and RGB values). The sensor list holds SensorData entries (an ambient
 * range with light and RGB values). TimeSort reorders the timing list by StartTime. CopyAutoSet
 * replaces both lists with per-entry copies taken from another instance. Both entry types are
 * structs, so each list slot holds its own values rather than shared objects.
 */
using System.Collections.Generic;

namespace BelreDor.DAL.UI
{
    /// <summary>
    /// The scalar properties start at their type defaults (0, false, and null for strSerial). Only
    /// the two lists are created by the constructor.
    /// </summary>
    public class CAutoLight_Data
    {

        //组合屏Asic序列号
        public string strSerial { get; set; }

        //当前控制方式
        public int nAdjustMode { get; set; }

        //当前环境亮度
        public int nCurLux { get; set; }

        //亮度
        public int nLight { get; set; }

        //是否变色
        public bool bStartColor { get; set; }

        //是否支持变色
        public bool bSupportColor { get; set; }

        //分色亮度 红色分量
        public int nCurRed { get; set; }

        //分色亮度 绿色分量
        public int nCurGreen { get; set; }

        //分色亮度 蓝色分量
        public int nCurBlue { get; set; }

        /// <summary>
        /// 定时控制参数列表
        /// </summary>
        public List<TimingData> listTiming { get; set; }

        /// <summary>
        /// 传感器控制参数列表
        /// </summary>
        public List<SensorData> listSensor { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        public CAutoLight_Data()
        {
            // Both lists are created here, so TimeSort and CopyAutoSet can call Clear and AddRange
            // on a freshly built instance.
            listTiming = new List<TimingData>();
            listSensor = new List<SensorData>();
        }
        /// <summary>
        /// 时间点按顺序排列
        /// </summary>
        public void TimeSort()
        {
            // ToArray gives a separate array of struct copies. The sort rearranges that array, and
            // the list is rebuilt from it at the end.
            TimingData[] pData = listTiming.ToArray();
            // This is an insertion sort on StartTime: each element from index 1 on moves left past
            // every earlier element with a larger StartTime. The test is strict greater-than, so
            // entries with equal times keep their order. Example: times 30, 10, 20 become 10, 20,
            // 30. Empty and one-element lists skip the loop.
            for (int i = 1; i < pData.Length; i++)
            {
                // The current entry is saved first because the shifts below overwrite slot i.
                TimingData pCurData = new TimingData();
                pCurData.CopyData(pData[i]);
                int nCurTime = pData[i].StartTime;
                int n = i;
                while (n > 0 && pData[n - 1].StartTime > nCurTime)
                {
                    // CopyData on an array element changes the stored struct in place, so slot n
                    // takes its left neighbour's values.
                    pData[n].CopyData(pData[n - 1]);
                    --n;
                }
                pData[n].CopyData(pCurData);
            }
            // The list content is replaced by the sorted array, keeping the same list object.
            listTiming.Clear();
            listTiming.AddRange(pData);
        }
        /// <summary>
        /// 拷贝属性
        /// </summary>
        /// <param name="data"></param>
        public void CopyAutoSet(CAutoLight_Data data)
        {
            // Only the two lists are replaced. strSerial, nAdjustMode, the light values and the
            // colour values of this instance stay as they were.
            listTiming.Clear();
            listSensor.Clear();
            for (int i = 0; i < data.listTiming.Count; i++)
            {
                // Each copy is a fresh struct filled by CopyData, so later edits to one list do
                // not show in the other.
                TimingData newData = new TimingData();
                newData.CopyData(data.listTiming[i]);
                listTiming.Add(newData);
            }
            for (int i = 0; i < data.listSensor.Count; i++)
            {
                SensorData newData = new SensorData();
                newData.CopyData(data.listSensor[i]);
                listSensor.Add(newData);
            }
        }
    }
    /// <summary>
    /// 定时控制用到的参数
    /// </summary>
    public struct TimingData
    {
        /// <summary>
        /// 时间点
        /// </summary>
        public int StartTime { get; set; }
        /// <summary>
        /// 亮度值
        /// </summary>
        public int Light { get; set; }
        /// <summary>
        /// R色亮度
        /// </summary>
        public int Red { get; set; }
        /// <summary>
        /// G色亮度
        /// </summary>
        public int Green { get; set; }
        /// <summary>
        /// B色亮度
        /// </summary>
        public int Blue { get; set; }
        /// <summary>
        /// 拷贝数据
        /// </summary>
        /// <param name="data"></param>
        public void CopyData(TimingData data)
        {
            // This overwrites all five values of the storage the call is made on. Called on a
            // local or an array slot it takes effect; called on a value read out of a List indexer
            // it changes only a temporary copy.
            this.StartTime = data.StartTime;
            this.Light = data.Light;
            this.Red = data.Red;
            this.Green = data.Green;
            this.Blue = data.Blue;
        }
    }

    /// <summary>
    /// 传感器控制用到的参数
    /// </summary>
    public struct SensorData
    {
        /// <summary>
        /// 起始环境亮度
        /// </summary>
        public int StartLux { get; set; }
        /// <summary>
        /// 结束环境亮度
        /// </summary>
        public int EndLux { get; set; }
        /// <summary>
        /// 亮度值
        /// </summary>
        public int Light { get; set; }
        /// <summary>
        /// R色亮度
        /// </summary>
        public int Red { get; set; }
        /// <summary>
        /// G色亮度
        /// </summary>
        public int Green { get; set; }
        /// <summary>
        /// B色亮度
        /// </summary>
        public int Blue { get; set; }
        /// <summary>
        /// 拷贝数据
        /// </summary>
        /// <param name="data"></param>
        public void CopyData(SensorData data)
        {
            // This overwrites all six values, with the same struct rule as TimingData.CopyData:
            // only an array slot or a local is changed in place.
            this.StartLux = data.StartLux;
            this.EndLux = data.EndLux;
            this.Light = data.Light;
            this.Red = data.Red;
            this.Green = data.Green;
            this.Blue = data.Blue;
        }
    }
}
