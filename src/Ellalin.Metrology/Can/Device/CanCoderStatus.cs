/*
 * Decodes what the CANcoder node reports: the capture buffer states, a read-only view of the
 * 32-bit status register that answers one flag per bit, and the event arguments CanCoder raises
 * with a new buffer status or register.
 */
using System;

namespace Ellalin.Metrology.Can.Device
{
    /// <summary>State of the CANcoder's capture buffer, as the node reports it.</summary>
    public enum CanCoderCaptureBufferStatus
    {
        /// <summary>
        /// Of these states, only Ready triggers work in CanCoder, a read of the buffer; the others
        /// are only passed on in the change event.
        /// </summary>
        Idle = 0,
        Armed = 1,
        Triggered = 2,
        /// <summary>The capture is complete and the buffer holds its samples.</summary>
        Ready = 3
    }

    /// <summary>The CANcoder's 32-bit status register; bits 0 to 17 are used.</summary>
    public struct CanCoderStatusRegister
    {
        /// <summary>
        /// These are bit positions, not masks: bits 0 to 4 cover channel 1, bit 5 the system error,
        /// bits 6 to 10 channel 2, bit 11 the DMI error, and 12 to 17 the remaining flags.
        /// </summary>
        private const int Channel1PositionOverflow = 0;
        private const int Channel1InterpolatorOverflow = 1;
        private const int Channel1DigitalFilterError = 2;
        private const int Channel1QuadratureVelocityError = 3;
        private const int Measure1Present = 4;
        private const int SystemError = 5;
        private const int Channel2PositionOverflow = 6;
        private const int Channel2InterpolatorOverflow = 7;
        private const int Channel2DigitalFilterError = 8;
        private const int Channel2QuadratureVelocityError = 9;
        private const int Measure2Present = 10;
        private const int DmiError = 11;
        private const int ReferencePresent = 12;
        private const int DllLocked = 13;
        private const int LaserLocked = 14;
        private const int Busy = 15;
        private const int HomingRequired = 16;
        private const int VsyncError = 17;

        /// <summary>
        /// Immutable, so a copy taken for an event keeps the register as it was;
        /// default(CanCoderStatusRegister) has every flag false.
        /// </summary>
        private readonly uint value;

        public CanCoderStatusRegister(uint value)
        {
            this.value = value;
        }

        public bool IsChannel1PositionOverflow { get { return Bit(Channel1PositionOverflow); } }
        public bool IsChannel1InterpolatorOverflow { get { return Bit(Channel1InterpolatorOverflow); } }
        public bool IsChannel1DigitalFilterError { get { return Bit(Channel1DigitalFilterError); } }
        public bool IsChannel1QuadratureVelocityError { get { return Bit(Channel1QuadratureVelocityError); } }
        public bool IsMeasure1Present { get { return Bit(Measure1Present); } }
        public bool IsSystemError { get { return Bit(SystemError); } }
        public bool IsChannel2PositionOverflow { get { return Bit(Channel2PositionOverflow); } }
        public bool IsChannel2InterpolatorOverflow { get { return Bit(Channel2InterpolatorOverflow); } }
        public bool IsChannel2DigitalFilterError { get { return Bit(Channel2DigitalFilterError); } }
        public bool IsChannel2QuadratureVelocityError { get { return Bit(Channel2QuadratureVelocityError); } }
        public bool IsMeasure2Present { get { return Bit(Measure2Present); } }
        public bool IsDmiError { get { return Bit(DmiError); } }
        public bool IsReferencePresent { get { return Bit(ReferencePresent); } }
        public bool IsDllLocked { get { return Bit(DllLocked); } }
        public bool IsLaserLocked { get { return Bit(LaserLocked); } }
        public bool IsBusy { get { return Bit(Busy); } }
        public bool IsHomingRequired { get { return Bit(HomingRequired); } }
        public bool IsVsyncError { get { return Bit(VsyncError); } }

        private bool Bit(int bit)
        {
            // Tests one bit with an unsigned mask. A value of 0x12000 sets bits 13 and 16, so
            // IsDllLocked and IsHomingRequired are true and every other flag is false.
            return (value & (1u << bit)) != 0;
        }
    }

    /// <summary>
    /// CanCoder raises this only when the reported buffer status differs from the one it last
    /// stored.
    /// </summary>
    public class CanCoderCaptureBufferStatusChangedEventArgs : EventArgs
    {
        public CanCoderCaptureBufferStatusChangedEventArgs(CanCoderCaptureBufferStatus status)
        {
            Status = status;
        }

        public CanCoderCaptureBufferStatus Status { get; private set; }
    }

    public class CanCoderStatusRegisterChangedEventArgs : EventArgs
    {
        public CanCoderStatusRegisterChangedEventArgs(CanCoderStatusRegister statusWord)
        {
            StatusWord = statusWord;
        }

        /// <summary>
        /// A copy of the register taken when it changed, so later TPDOs don't alter what a handler
        /// sees.
        /// </summary>
        public CanCoderStatusRegister StatusWord { get; private set; }
    }
}
