/*
 * Holds SUnit settings for an IUnit target and draws them once on Start; nothing runs on a timer,
 * so Stop has nothing to halt.
 */
namespace BelreDor.BLL.Test
{
    class CUnitTest : IUnitTest
    {
        private IUnit _iUnit;
        private SUnit _data;
      
        public CUnitTest(IUnit iUnit)
        {
            _iUnit = iUnit;
        }

        #region IUnitTest 成员

        public SUnit Data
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

        /// <summary>
        /// Draws the stored Data, which stays at its default until Data or SetDraw sets it.
        /// </summary>
        public void Start()
        {
            _iUnit.SetDraw(_data);
        }

        public void Stop()
        {
            
        }

        #endregion

        #region IUnit 成员

        public void SetDraw(SUnit data)
        {
            _data = data;
            _iUnit.SetDraw(data);
        }

        #endregion
    }
}
