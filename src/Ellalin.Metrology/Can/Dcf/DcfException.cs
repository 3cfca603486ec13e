/*
 * Defines what a DCF check can report: the kind of problem, carried by an exception that DcfReader
 * throws for fatal faults, and event arguments that pair it with a severity when the reader only
 * warns.
 */
using System;

namespace Ellalin.Metrology.Can.Dcf
{
    public enum DcfValidationSeverity
    {
        Warning,
        Error
    }

    /// <summary>What a DCF check found.</summary>
    public enum DcfValidationError
    {
        DefaultIdsNotFound,
        ObjectCountMismatch,
        SectionMissing,
        KeyMissing,
        InvalidValue
    }

    /// <summary>A DCF that does not follow CiA 306.</summary>
    public class DcfException : Exception
    {
        public DcfException(DcfValidationError error, string message) : base(message)
        {
            Error = error;
        }

        /// <summary>
        /// Lets a catcher or a ValidationEvent handler act on the kind of problem without parsing
        /// Message.
        /// </summary>
        public DcfValidationError Error { get; private set; }
    }

    public class DcfValidationEventArgs : EventArgs
    {
        public DcfValidationEventArgs(DcfValidationSeverity severity, DcfException exception)
        {
            Severity = severity;
            Exception = exception;
        }

        public DcfValidationSeverity Severity { get; private set; }

        public DcfException Exception { get; private set; }
    }
}
