using System;
using System.IO.Ports;
using System.Threading;

namespace SP.SerialPort
{
    /// <summary>
    /// Mono's SerialPort never raises DataReceived. Started beside an open port, this hands the
    /// received bytes to the same handler from a background thread, as DataReceived would, until
    /// the port closes; under .NET, where the event is raised, it does nothing.
    /// </summary>
    public static class CReceivePoll
    {
        public static void Start(System.IO.Ports.SerialPort port, SerialDataReceivedEventHandler handler)
        {
            if (Type.GetType("Mono.Runtime") == null)
                return;
            Thread poll = new Thread(() =>
            {
                try
                {
                    while (port.IsOpen)
                    {
                        if (port.BytesToRead > 0)
                            handler(port, null);
                        Thread.Sleep(20);
                    }
                }
                catch (InvalidOperationException)
                {
                    // the port closed between the check and the read
                }
            });
            poll.IsBackground = true;
            poll.Start();
        }
    }
}
