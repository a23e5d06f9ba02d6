// Stands in for the maker's separate light-sensor module (ShowBox.LightSensor.UI data): the
// auto-brightness settings the screen editors save to autoLight.xml with XmlSerializer.
using System;
using System.Collections.Generic;

namespace ShowBox.LightSensor.UI
{
    /// <summary>Auto-brightness settings. mode: 0 off, 1 by timetable, 2 by light sensor.</summary>
    public class CAutoLight
    {
        public int mode;
        /// <summary>1: the level is sent as the high-gray (physical address) value.</summary>
        public int highgray;
        public List<CTiming> m_listTiming = new List<CTiming>();
        public List<CLightSensor> m_listLightSensor = new List<CLightSensor>();
    }

    /// <summary>A timetable for the controllers on the named serial ports.</summary>
    public class CTiming
    {
        public List<string> strControlSerial = new List<string>();
        public List<DataLight> timeList = new List<DataLight>();
    }

    /// <summary>A sensor on one serial port and the brightness per light range it sets on the controllers.</summary>
    public class CLightSensor
    {
        public string strSensorSerial;
        public List<string> strControlSerial = new List<string>();
        public List<DataLight> lightList = new List<DataLight>();
    }

    /// <summary>One entry: a time of day StartTime..StopTime or a reading Light1..Light2, and its brightness.</summary>
    public class DataLight
    {
        public DateTime StartTime { get; set; }
        public DateTime StopTime { get; set; }
        public int Light1 { get; set; }
        public int Light2 { get; set; }
        public int Brightness { get; set; }
    }
}
