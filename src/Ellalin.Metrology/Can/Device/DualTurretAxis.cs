using System;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Can.Network;

namespace Ellalin.Metrology.Can.Device
{
    /// <summary>
    /// What the objective and zoom turrets of a dual turret node share: the node's configuration,
    /// its 12 V supply, and the state byte and actual position that the node reads back and sends
    /// together in one TPDO.
    /// </summary>
    public abstract class DualTurretAxis<TState> : CanDevice where TState : class
    {
        public const ushort SupplyVoltageIndex = 0x2200;

        private readonly int stateTpdo;
        private readonly ushort stateIndex;
        private readonly ushort actualPositionIndex;
        private readonly object sync = new object();
        private TState state;
        private byte stateFlags;
        private int position = -1;

        protected DualTurretAxis(IDS301Device node, int stateTpdo, ushort stateIndex, ushort actualPositionIndex)
            : base(node)
        {
            this.stateTpdo = stateTpdo;
            this.stateIndex = stateIndex;
            this.actualPositionIndex = actualPositionIndex;
        }

        public event EventHandler<TurretPositionChangedEventArgs> PositionChanged;

        public TurretConfiguration TurretConfiguration { get; private set; }

        /// <summary>The position that the node reports now.</summary>
        public int GetActualPosition()
        {
            int actual = (int)ReadUnsigned(actualPositionIndex, 0, 1);
            UpdatePosition(actual);
            return actual;
        }

        /// <summary>The 12 V supply as the node measures it, in mV.</summary>
        public int Get12VActualVoltage()
        {
            return (int)ReadUnsigned(SupplyVoltageIndex, 0, 2);
        }

        /// <summary>
        /// Starts the node if it is not operational, since it sends its state and position in TPDOs
        /// only then, and reads the configuration from it.
        /// </summary>
        protected void StartAndReadConfiguration(ushort motorizedIndex, ushort positionsIndex)
        {
            if (NmtState != NodeState.Operational)
            {
                Bridge.SetNodeState(NodeId, NmtCommand.StartRemoteNode);
                CanOpenNetwork.WaitUntilNmtState(this, NodeState.Operational, 2000);
            }
            TurretConfiguration = new TurretConfiguration(ReadUnsigned(motorizedIndex, 0, 1) != 0,
                (int)ReadUnsigned(positionsIndex, 0, 1));
        }

        /// <summary>The state as the node reports it now.</summary>
        protected TState ReadState()
        {
            UpdateState((byte)ReadUnsigned(stateIndex, 0, 1));
            lock (sync)
            {
                return state;
            }
        }

        protected abstract TState CreateState(byte flags);

        protected abstract void OnStateChanged(TState newState);

        protected override void OnTpdo(int number, byte[] data)
        {
            if (number != stateTpdo || data.Length < 2)
            {
                return;
            }
            UpdateState(data[0]);
            UpdatePosition(data[1]);
        }

        private void UpdateState(byte flags)
        {
            TState newState;
            lock (sync)
            {
                if (state != null && stateFlags == flags)
                {
                    return;
                }
                stateFlags = flags;
                newState = state = CreateState(flags);
            }
            OnStateChanged(newState);
        }

        private void UpdatePosition(int newPosition)
        {
            lock (sync)
            {
                if (position == newPosition)
                {
                    return;
                }
                position = newPosition;
            }
            var handler = PositionChanged;
            if (handler != null)
            {
                handler(this, new TurretPositionChangedEventArgs(newPosition));
            }
        }
    }
}
