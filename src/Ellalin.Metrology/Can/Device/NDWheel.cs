using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Ellalin.Metrology.Can.DS301;

namespace Ellalin.Metrology.Can.Device
{
    /// <summary>
    /// The neutral density wheel of a dual-motor node. Writing a target light level (percent) moves
    /// the wheel; the node reports the level reached in TPDO1. Homing is a handshake: the host writes
    /// a new request number and the node echoes it in the "homed" entry once homed (0: never homed).
    /// </summary>
    public class NDWheel : CanDevice
    {
        private const ushort DriveEnableIndex = 0x2000;
        private const ushort TargetLightLevelIndex = 0x2001;
        private const ushort ActualLightLevelIndex = 0x2002;
        private const ushort HomeRequestIndex = 0x2003;
        private const ushort HomedIndex = 0x2004;
        private const int HomeTimeout = 10000;

        private readonly object stateLock = new object();
        private bool moving;
        private float movingTo;
        private bool homing;
        private byte homeRequest;

        public NDWheel(IDS301Device device) : base(device)
        {
            HomeOnInitialize = true;
        }

        public event EventHandler MoveStart;

        public event EventHandler MoveComplete;

        public event EventHandler HomeStart;

        public event EventHandler HomeComplete;

        /// <summary>When true (the default), Initialize homes the wheel.</summary>
        public bool HomeOnInitialize { private get; set; }

        public bool IsEnabled
        {
            get { return ReadUnsigned(DriveEnableIndex, 0, 1) != 0; }
        }

        public double TargetLightLevelPercent
        {
            get { return ReadReal32(TargetLightLevelIndex, 0); }
        }

        /// <summary>True while the level the wheel reports differs from its target.</summary>
        public bool IsMoving
        {
            get { return !ReadReal32(ActualLightLevelIndex, 0).Equals(ReadReal32(TargetLightLevelIndex, 0)); }
        }

        /// <summary>True while the node has not yet echoed the last home request.</summary>
        public bool IsHoming
        {
            get { return ReadUnsigned(HomeRequestIndex, 0, 1) != ReadUnsigned(HomedIndex, 0, 1); }
        }

        public bool IsHomed
        {
            get
            {
                uint homed = ReadUnsigned(HomedIndex, 0, 1);
                return homed != 0 && homed == ReadUnsigned(HomeRequestIndex, 0, 1);
            }
        }

        /// <summary>Starts the node so that it reports in TPDO1, and homes the wheel if HomeOnInitialize.</summary>
        public void Initialize()
        {
            Bridge.SetNodeState(NodeId, NmtCommand.StartRemoteNode);
            homeRequest = (byte)ReadUnsigned(HomeRequestIndex, 0, 1);
            if (HomeOnInitialize)
            {
                Home();
            }
        }

        /// <summary>Starts a move to the level (0 to 100 %); MoveComplete follows when the wheel reports it.</summary>
        public void SetLightLevel(double percent)
        {
            lock (stateLock)
            {
                moving = true;
                movingTo = (float)percent;
            }
            Raise(MoveStart);
            WriteReal32(TargetLightLevelIndex, 0, (float)percent);
        }

        /// <summary>Homes the wheel and waits until the node reports it homed.</summary>
        public void Home()
        {
            byte request;
            lock (stateLock)
            {
                // 1 to 255: 0 stays the "never homed" value.
                homeRequest = (byte)(homeRequest % 255 + 1);
                request = homeRequest;
                homing = true;
            }
            Raise(HomeStart);
            WriteUnsigned(HomeRequestIndex, 0, request, 1);
            Stopwatch watch = Stopwatch.StartNew();
            while (ReadUnsigned(HomedIndex, 0, 1) != request)
            {
                if (watch.ElapsedMilliseconds > HomeTimeout)
                {
                    lock (stateLock)
                    {
                        homing = false;
                    }
                    throw new TimeoutException(String.Format("ND wheel node 0x{0:X} did not report homed in {1} ms", NodeId, HomeTimeout));
                }
                Thread.Sleep(10);
            }
            EndHoming(request);
        }

        /// <summary>Runs Home on a worker thread; HomeComplete tells when it is done.</summary>
        public IAsyncResult BeginHome(AsyncCallback callback, object state)
        {
            Task task = Task.Factory.StartNew(s => Home(), state);
            if (callback != null)
            {
                task.ContinueWith(t => callback(t));
            }
            return task;
        }

        /// <summary>TPDO1: the actual light level (REAL32) and the homed entry (UNSIGNED8).</summary>
        protected override void OnTpdo(int number, byte[] data)
        {
            if (number != 1 || data.Length < 5)
            {
                return;
            }
            float level = BitConverter.ToSingle(data, 0);
            bool moveDone;
            lock (stateLock)
            {
                moveDone = moving && level.Equals(movingTo);
                if (moveDone)
                {
                    moving = false;
                }
            }
            if (moveDone)
            {
                Raise(MoveComplete);
            }
            EndHoming(data[4]);
        }

        /// <summary>HomeComplete, once, when the node has echoed the pending request.</summary>
        private void EndHoming(byte homed)
        {
            lock (stateLock)
            {
                if (!homing || homed != homeRequest)
                {
                    return;
                }
                homing = false;
            }
            Raise(HomeComplete);
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
