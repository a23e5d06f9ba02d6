/*
 * Drives an IGray target either directly through SetGray or from a 160 ms timer that sweeps the
 * value through red, green and blue in turn. Automatic steps go straight to the target and leave
 * Data unchanged.
 */
using System;


namespace BelreDor.BLL.Test
{
    class CGrayTest : IGrayTest
    {
        private IGray _iGray;
        private CEngine _cEngine;
        private int _type;
        private int _count;

        private SGray _data;

        public CGrayTest(IGray iGray)
        {
            _iGray = iGray;
            _cEngine = new CEngine();
            _cEngine.Action += new EventHandler(Engine_Action);
        }

        /// <summary>
        /// Red runs from 0 to 255. On the 255 tick _count resets and _type advances, and the
        /// increment then makes green start at 1. After blue, a tick with _type 3 sets no color, so
        /// it sends the default EColor with value 1; _type then returns to red, which resumes at 2.
        /// </summary>
        private void Engine_Action(object sender, EventArgs e)
        {
            SGray sv = new SGray();
            if (_type == 0)
            {
                sv.Color = EColor.Red;
            }
            else if (_type == 1)
            {
                sv.Color = EColor.Green;
            }
            else if (_type == 2)
            {
                sv.Color = EColor.Blue;
            }
            sv.Value = _count;

            _iGray.SetGray(sv);

            if (_type > 2) _type = 0;
            if (_count >= 255)
            {
                _count = 0;
                _type++;
            }
            _count++;
        }

        public void AutoTest()
        {
            _type = 0;
            _count = 0;
            _cEngine.Stop();
            _cEngine.SetScaleTime(160);
            _cEngine.Start();
        }

        public void Stop()
        {
            _cEngine.Stop();
        }

        #region IGrayTest 成员


        public SGray Data
        {
            get { return _data; }
            set { _data = value; }
        }

        #endregion

        #region IGray 成员

        public void SetGray(SGray data)
        {
            _data = data;
            _iGray.SetGray(data);
        }

        #endregion
    }
}
