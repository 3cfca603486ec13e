using System;

namespace Ellalin.Metrology.Can.Lss
{
    /// <summary>The LSS service cannot do what was asked in its present state (not started, no bridge).</summary>
    public class LssInvalidOperationException : InvalidOperationException
    {
        public LssInvalidOperationException(string message) : base(message)
        {
        }

        public LssInvalidOperationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>No LSS slave answered a command that expects an answer.</summary>
    public class LssCommandNotAcknowledgedException : Exception
    {
        public LssCommandNotAcknowledgedException(string message) : base(message)
        {
        }
    }

    /// <summary>An LSS slave answered a command with an error code.</summary>
    public class LssResponseException : Exception
    {
        public LssResponseException(string message) : base(message)
        {
        }
    }
}
