/*
 * Scrolls an IGrid pattern. SetGrid stores the settings, draws them and takes their Speed as the
 * timer interval, and each tick redraws with Offset moved by one pixel. Speed only takes effect
 * after SetGrid has run.
 */
using System;


namespace BelreDor.BLL.Test
{
    class CGridTest : IGridTest
    {
        private IGrid _iGrid;
        private CEngine _cEngine;
        private SGrid _data;

        public CGridTest(IGrid iGrid)
        {
            _iGrid = iGrid;
            _cEngine = new CEngine();
            _cEngine.Action += new EventHandler(Engine_Action);
        }

        /// <summary>
        /// Offset cycles so the pattern repeats: with ScaleWidth 10 the drawn offsets go 0, 1, …
        /// 10, then 1 again.
        /// </summary>
        private void Engine_Action(object sender, EventArgs e)
        {
            _iGrid.SetGrid(_data);
            if (_data.Offset >= _data.ScaleWidth)
                _data.Offset = 0;
            _data.Offset += 1;

        }
        #region IGridTest 成员

        public SGrid Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        public void Start()
        {
            _cEngine.Stop();
            _cEngine.Start();
        }

        public void Stop()
        {
            _cEngine.Stop();
        }

        #endregion

        #region IGrid 成员

        public void SetGrid(SGrid data)
        {
            _data = data;
            _iGrid.SetGrid(data);
            _cEngine.SetScaleTime(data.Speed);
        }

        #endregion
    }
}
