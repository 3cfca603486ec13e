/*
 * Models a CANcoder node on top of CanDevice. Initialize starts the node and fills the cached
 * register, positions, velocities, resolution and capture buffer by SDO reads, without raising
 * events. After that, TPDOs arriving on the bridge's receive thread are posted to the
 * SynchronizationContext captured in the constructor. Apply compares each decoded value with the
 * cached one and raises a change event only when it differs. When the buffer status turns Ready,
 * the samples are read again by SDO before CaptureBufferReady is raised; presets, the capture
 * trigger and the two commands are plain SDO writes.
 */
using System;
using System.Threading;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Common;

namespace Ellalin.Metrology.Can.Device
{
    /// <summary>
    /// A CANcoder: a two-channel encoder interface with a status register, positions and
    /// velocities, presets and a capture buffer. The node reports changes in TPDO1 (status, buffer
    /// status, buffer index), TPDO2 (positions), TPDO3 (velocities) and TPDO4 (step resolution).
    /// Events are raised on the thread that created the encoder (the window's thread).
    /// </summary>
    public class CanCoder : CanDevice
    {
        /// <summary>Status register, UNSIGNED32, read-only (bits in CanCoderStatusRegister).</summary>
        public const ushort StatusRegisterIndex = 0x2000;
        /// <summary>Capture buffer status, UNSIGNED8, read-only (CanCoderCaptureBufferStatus).</summary>
        public const ushort CaptureBufferStatusIndex = 0x2001;
        /// <summary>Number of samples in the capture buffer, UNSIGNED16, read-only.</summary>
        public const ushort CaptureBufferCountIndex = 0x2002;
        /// <summary>Capture buffer samples, DOMAIN of INTEGER32 little-endian, read-only.</summary>
        public const ushort CaptureBufferDataIndex = 0x2003;
        public const ushort Encoder1PositionIndex = 0x2004;
        public const ushort Encoder2PositionIndex = 0x2005;
        public const ushort Encoder1VelocityIndex = 0x2006;
        public const ushort Encoder2VelocityIndex = 0x2007;
        /// <summary>Measuring step resolution, REAL32, read-only.</summary>
        public const ushort MeasuringStepResolutionIndex = 0x2008;
        public const ushort Encoder1PresetIndex = 0x2009;
        public const ushort Encoder2PresetIndex = 0x200A;
        /// <summary>Capture trigger, UNSIGNED16: writing it sets the trigger of the next capture.</summary>
        public const ushort CaptureTriggerIndex = 0x200B;
        /// <summary>Command, UNSIGNED8 write-only: 1 clears the Home Required bit.</summary>
        public const ushort ResetHomeRequiredIndex = 0x200C;
        /// <summary>Command, UNSIGNED8 write-only: 1 resets the DMI channels.</summary>
        public const ushort ResetDmiIndex = 0x200D;

        /// <summary>
        /// The value written to ResetHomeRequiredIndex and ResetDmiIndex to carry out the command.
        /// </summary>
        private const byte Command = 1;

        /// <summary>
        /// Captured at construction. It is null when the creating thread has no context, and then
        /// TPDOs are applied on the bridge's receive thread.
        /// </summary>
        private readonly SynchronizationContext context;
        /// <summary>
        /// The raw register; StatusWord decodes a fresh copy each time it is read.
        /// </summary>
        private uint statusRegister;
        /// <summary>
        /// Set by Initialize from CaptureBufferCountIndex and by TPDO1's 16-bit field, and used by
        /// ReadCaptureBuffer to size its read.
        /// </summary>
        private int captureBufferSize;
        private int encoder1Position;
        private int encoder2Position;
        private int encoder1Velocity;
        private int encoder2Velocity;

        public CanCoder(IDS301Device device) : base(device)
        {
            context = SynchronizationContext.Current;
            // Starts empty, so CaptureBuffer is never null before the first read.
            CaptureBuffer = new int[0];
        }

        public event EventHandler<CanCoderCaptureBufferStatusChangedEventArgs> CanCoderCaptureBufferStatusChanged;
        public event EventHandler<CanCoderStatusRegisterChangedEventArgs> CanCoderStatusRegisterChanged;
        public event EventHandler<Int32ValueEventArgs> CaptureBufferIndexChanged;
        public event EventHandler<Int32ValueEventArgs> Encoder1PositionChanged;
        public event EventHandler<Int32ValueEventArgs> Encoder2PositionChanged;
        public event EventHandler<Int32ValueEventArgs> Encoder1VelocityChanged;
        public event EventHandler<Int32ValueEventArgs> Encoder2VelocityChanged;
        public event EventHandler<DoubleValueEventArgs> MeasuringStepResolutionChanged;
        public event EventHandler<EventArgs> CaptureBufferReady;

        public CanCoderCaptureBufferStatus CaptureBufferStatus { get; private set; }

        public CanCoderStatusRegister StatusWord
        {
            get { return new CanCoderStatusRegister(statusRegister); }
        }

        /// <summary>Number of samples captured; the "Buffer Size" the node reports.</summary>
        public int CaptureBufferSize
        {
            get { return captureBufferSize; }
        }

        public int Encoder1Position
        {
            get { return encoder1Position; }
        }

        public int Encoder2Position
        {
            get { return encoder2Position; }
        }

        public int Encoder1Velocity
        {
            get { return encoder1Velocity; }
        }

        public int Encoder2Velocity
        {
            get { return encoder2Velocity; }
        }

        public double MeasuringStepResolution { get; private set; }

        /// <summary>The samples of the last capture read from the node; empty when none.</summary>
        public int[] CaptureBuffer { get; private set; }

        public uint Encoder1PresetValue
        {
            // Write-only: a four-byte SDO write, with no cached value to read back.
            set { WriteUnsigned(Encoder1PresetIndex, 0, value, 4); }
        }

        public uint Encoder2PresetValue
        {
            set { WriteUnsigned(Encoder2PresetIndex, 0, value, 4); }
        }

        /// <summary>Starts the node, so that it reports its changes in TPDOs, and reads its values.</summary>
        public void Initialize()
        {
            // The node is started first so that it sends TPDOs. The capture count is read before
            // ReadCaptureBuffer because that count sets how many bytes are requested. Values are
            // stored directly, so no change events fire here.
            Bridge.SetNodeState(NodeId, NmtCommand.StartRemoteNode);
            statusRegister = ReadUnsigned(StatusRegisterIndex, 0, 4);
            CaptureBufferStatus = (CanCoderCaptureBufferStatus)ReadUnsigned(CaptureBufferStatusIndex, 0, 1);
            captureBufferSize = (int)ReadUnsigned(CaptureBufferCountIndex, 0, 2);
            encoder1Position = ReadSigned(Encoder1PositionIndex, 0, 4);
            encoder2Position = ReadSigned(Encoder2PositionIndex, 0, 4);
            encoder1Velocity = ReadSigned(Encoder1VelocityIndex, 0, 4);
            encoder2Velocity = ReadSigned(Encoder2VelocityIndex, 0, 4);
            MeasuringStepResolution = ReadReal32(MeasuringStepResolutionIndex, 0);
            ReadCaptureBuffer();
        }

        public void ResetHomeRequired()
        {
            WriteUnsigned(ResetHomeRequiredIndex, 0, Command, 1);
        }

        public void ResetDmi()
        {
            WriteUnsigned(ResetDmiIndex, 0, Command, 1);
        }

        public void SetCaptureTrigger(ushort value)
        {
            WriteUnsigned(CaptureTriggerIndex, 0, value, 2);
        }

        protected override void OnTpdo(int number, byte[] data)
        {
            // The values are applied on the window's thread, so that the events reach it there.
            if (context != null)
            {
                // Post queues Apply to run later on that thread. data is a fresh copy made in
                // CanDevice, so it stays valid until Apply runs, and an exception from Apply, such
                // as from the capture buffer read, surfaces on that thread.
                context.Post(delegate { Apply(number, data); }, null);
            }
            else
            {
                Apply(number, data);
            }
        }

        private void Apply(int number, byte[] data)
        {
            switch (number)
            {
                case 1:
                    // TPDO1 holds the status register in bytes 0-3, the buffer status in byte 4
                    // and the buffer count in bytes 5-6, read by BitConverter in host byte order.
                    // Short frames of any TPDO, and any number other than 1 to 4, are ignored.
                    if (data.Length >= 7)
                    {
                        ApplyStatus(BitConverter.ToUInt32(data, 0), (CanCoderCaptureBufferStatus)data[4], BitConverter.ToUInt16(data, 5));
                    }
                    break;
                case 2:
                    if (data.Length >= 8)
                    {
                        Update(ref encoder1Position, BitConverter.ToInt32(data, 0), Encoder1PositionChanged);
                        Update(ref encoder2Position, BitConverter.ToInt32(data, 4), Encoder2PositionChanged);
                    }
                    break;
                case 3:
                    if (data.Length >= 8)
                    {
                        Update(ref encoder1Velocity, BitConverter.ToInt32(data, 0), Encoder1VelocityChanged);
                        Update(ref encoder2Velocity, BitConverter.ToInt32(data, 4), Encoder2VelocityChanged);
                    }
                    break;
                case 4:
                    if (data.Length >= 4)
                    {
                        // The REAL32 is widened to double, as Initialize also stores it, so an
                        // unchanged value compares equal and raises nothing.
                        double resolution = BitConverter.ToSingle(data, 0);
                        if (resolution != MeasuringStepResolution)
                        {
                            MeasuringStepResolution = resolution;
                            Raise(MeasuringStepResolutionChanged, new DoubleValueEventArgs(resolution));
                        }
                    }
                    break;
            }
        }

        private void ApplyStatus(uint register, CanCoderCaptureBufferStatus bufferStatus, int bufferIndex)
        {
            if (register != statusRegister)
            {
                statusRegister = register;
                Raise(CanCoderStatusRegisterChanged, new CanCoderStatusRegisterChangedEventArgs(StatusWord));
            }
            // The count is updated before the buffer status is checked, so a Ready transition
            // reads the buffer using the count from the same TPDO.
            Update(ref captureBufferSize, bufferIndex, CaptureBufferIndexChanged);
            if (bufferStatus != CaptureBufferStatus)
            {
                CaptureBufferStatus = bufferStatus;
                Raise(CanCoderCaptureBufferStatusChanged, new CanCoderCaptureBufferStatusChangedEventArgs(bufferStatus));
                // Only the transition into Ready reads the buffer; further TPDO1s while the status
                // stays Ready don't. CaptureBufferReady fires after CaptureBuffer holds the new
                // samples, so handlers can read them.
                if (bufferStatus == CanCoderCaptureBufferStatus.Ready)
                {
                    ReadCaptureBuffer();
                    Raise(CaptureBufferReady, EventArgs.Empty);
                }
            }
        }

        /// <summary>Reads CaptureBufferSize samples of the capture buffer.</summary>
        private void ReadCaptureBuffer()
        {
            // A count of 3 requests 12 bytes; if the node returns 10, two samples are kept and the
            // two spare bytes dropped. A count of 0 sends no SDO and yields an empty buffer.
            byte[] data = CaptureBufferSize > 0 ? Read(CaptureBufferDataIndex, 0, 4 * CaptureBufferSize) : new byte[0];
            var samples = new int[data.Length / 4];
            for (int i = 0; i < samples.Length; i++)
            {
                samples[i] = BitConverter.ToInt32(data, 4 * i);
            }
            // The array is replaced, not filled in place, so an array a caller took earlier keeps
            // the old samples.
            CaptureBuffer = samples;
        }

        private void Update(ref int value, int newValue, EventHandler<Int32ValueEventArgs> handler)
        {
            // The field is written before the handler runs, so handlers see the new value through
            // the property.
            if (newValue != value)
            {
                value = newValue;
                Raise(handler, new Int32ValueEventArgs(newValue));
            }
        }

        private void Raise<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            // handler is the delegate value passed in, so the null check and the call use the same
            // instance even if subscribers change in between.
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
