/*
 * Event payload that hands one received BlpFrame to FrameReceived subscribers.
 */
namespace Sellezo.MBee.BootloaderCore.Frame.PortComm
{
    public class FrameReceivedEventArgs : System.EventArgs
    {
        public FrameReceivedEventArgs(BlpFrame frame)
        {
            Frame = frame;
        }

        public BlpFrame Frame { get; }
    }
}
