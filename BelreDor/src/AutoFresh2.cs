/*
 * Marshals by reference with a null lifetime lease, so a remoted instance never expires;
 * _AutoFresh only calls _Test, which returns 10.
 */
using System;

namespace BelreDor
{
    public class AutoFresh2 : MarshalByRefObject
    {
        TestRectNum _test = new TestRectNum();
        private void _AutoFresh()
        {
            _Test();
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public int _Test()
        {
            return 10;
        }
    }
}
