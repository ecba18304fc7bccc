using System;

namespace LansaNex
{
    /// <summary>
    /// Kinds of failure that FPcore reports through SException.
    /// </summary>
    public enum SErrorType
    {
        FAIL,
        SE_CommandFailed,
        ITF_IDLING_CONNECTION,
        ITF_ERR_TIMEOUT,
        ITF_CHANNEL_CLOSED,
        ITF_CANT_OPEN_CHANNEL,
        ITF_SERIAL_PORT_ERROR,
        ITF_ADDRESS_ERROR,
        ErrorInC_Net_Bridge,
        INVALID_PARAM_VALUE,
        HTTP_ProtocolError,
    }

    /// <summary>
    /// Every failure of a command. STE1 and STE2 are the register's two status bytes as numbers
    /// (48 is '0'); they are 0 when the register did not answer with them.
    /// </summary>
    public class SException : Exception
    {
        public SErrorType ErrType { get; }
        public int STE1 { get; }
        public int STE2 { get; }

        public SException(SErrorType errType, string message, int ste1 = 0, int ste2 = 0, Exception inner = null)
            : base(message, inner)
        {
            ErrType = errType;
            STE1 = ste1;
            STE2 = ste2;
        }
    }
}
