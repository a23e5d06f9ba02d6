using System.Windows.Forms;
using Calculation.Utilities;

namespace Calculation
{
    /// <summary>
    /// Holds the distributor settings last sent from UC_Password (saved in Config\Device.xml) and
    /// commits them into the Testdata that UC_Password shows and sends. The object is shared, so
    /// GetData changes the caller's data in place.
    /// </summary>
    public partial class UC_Initialize : UserControl
    {
        private string _setPath = Application.StartupPath + @"\Config\Device.xml";
        private OperateToXML _operateToXML = new OperateToXML();
        Testdata _data;

        public UC_Initialize(Testdata DATA)
        {
            _data = DATA;
        }

        /// <summary>
        /// Returns false and leaves the data unchanged when the file is missing or holds no
        /// distributor settings (the map page writes its units to the same file).
        /// </summary>
        public bool GetData()
        {
            Testdata saved = _operateToXML.LoadFromXml(_setPath, typeof(Testdata)) as Testdata;
            if (saved == null) return false;
            _data.Main_Port = saved.Main_Port;
            _data.Dist_PHY = saved.Dist_PHY;
            _data.Command = saved.Command;
            _data.Dist_Mode = saved.Dist_Mode;
            _data.Start_Y = saved.Start_Y;
            _data.Start_X_Port0 = saved.Start_X_Port0;
            _data.Start_X_Port1 = saved.Start_X_Port1;
            _data.Start_X_Port2 = saved.Start_X_Port2;
            _data.Start_X_Port3 = saved.Start_X_Port3;
            _data.Start_X_Port4 = saved.Start_X_Port4;
            _data.Start_X_Port5 = saved.Start_X_Port5;
            _data.Start_X_Port6 = saved.Start_X_Port6;
            _data.Start_X_Port7 = saved.Start_X_Port7;
            return true;
        }
    }
}
