using System;
using System.Diagnostics;
using System.Threading;
using Ellalin.Metrology.Can.DS301;

namespace Ellalin.Metrology.Can.Network
{
    /// <summary>CAN bit rates in kbit/s.</summary>
    public enum BaudRate
    {
        Baud10 = 10,
        Baud20 = 20,
        Baud50 = 50,
        Baud125 = 125,
        Baud250 = 250,
        Baud500 = 500,
        Baud800 = 800,
        Baud1000 = 1000
    }

    public static class CanOpenNetwork
    {
        /// <summary>
        /// Polls the node's NMT state until it is the one asked for; false when the timeout (ms)
        /// passes first.
        /// </summary>
        public static bool WaitUntilNmtState(IDS301Device device, NodeState state, int timeout)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (device.NmtState != state)
            {
                if (watch.ElapsedMilliseconds > timeout)
                {
                    return false;
                }
                Thread.Sleep(10);
            }
            return true;
        }
    }
}
