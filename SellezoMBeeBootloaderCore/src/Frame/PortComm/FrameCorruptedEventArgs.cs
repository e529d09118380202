/*
 * Error types for malformed received data. InvalidFrameDataException is an IOException that keeps
 * the bytes that could not be parsed as a frame in Garbage, with a default message when none is
 * given. FrameCorruptedEventArgs carries such an exception to event subscribers.
 */
namespace Sellezo.MBee.BootloaderCore.Frame.PortComm
{
    /// <summary>
    /// Uncertain data stream information
    /// </summary>
    public class InvalidFrameDataException : System.IO.IOException
    {
        const string INSUFFICIENT_FRAME_DATA = "The BlpFrame data is in wrong format or corrupted.";
        public InvalidFrameDataException(byte[] garbage) :
            this(garbage, INSUFFICIENT_FRAME_DATA, null)
        { }
        public InvalidFrameDataException(byte[] garbage, string message) :
            this(garbage, message, null)
        { }
        public InvalidFrameDataException(byte[] garbage, string message, System.Exception innerException): base(message, innerException)
        {
            this.Garbage = garbage;
        }

        public byte[] Garbage { get; }
    }

    public class FrameCorruptedEventArgs : System.EventArgs
    {
        public FrameCorruptedEventArgs(InvalidFrameDataException ex)
        {
            Error = ex;
        }

        public InvalidFrameDataException Error { get; }
    }
}
