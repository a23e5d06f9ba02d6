/*
 * Wraps a Windows Forms timer and raises each tick as the Action event, with the timer as sender;
 * ticks run on the UI thread, so handlers can change controls directly.
 */
using System;
using System.Windows.Forms;

namespace BelreDor.BLL.Test
{
    class CEngine : IEngine, IDisposable
    {
        private Timer _timer;

        public CEngine()
        {
            _timer = new Timer();

            _timer.Tick += new EventHandler(Timer_Tick);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (Action != null)
            {
                Action(sender, e);
            }
        }

        public event EventHandler Action;

        /// <summary>
        /// The interval is in milliseconds, and the timer rejects values below 1.
        /// </summary>
        public void SetScaleTime(int time)
        {
            _timer.Interval = time;
        }

        public int GetScaleTime()
        {
            return _timer.Interval;
        }        

        public void Start()
        {
            _timer.Start();
        }

        public void Stop()
        {
            _timer.Stop();
        }


        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
