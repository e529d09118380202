namespace Sellezo.MBee.BootloaderCore.Frame.PortComm
{
    using System;

    /// <summary>
    /// RxSplitterDebug for frame decomposition.
    /// RxSplitterDebug allows the validity checks, length checks and checksum data with detailed notification about the status.
    /// </summary>
    public class RxSplitterDebug : RxSplitterBase, IRxSplitterDebug
    {
        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="capacity">The buffer capacity.</param>
        public RxSplitterDebug(int capacity = RX_BUFFER_SIZE) : base(capacity)
        {
        }

        /// <summary>
        /// Invoked when a frame is corrupted.
        /// </summary>
        public event EventHandler<FrameCorruptedEventArgs> FrameCorrupted;

        /// <summary>
        /// OnFrameCorrupted: The event is generated when the frame is corrupted.
        /// </summary>
        protected override void OnFrameCorrupted(string message)
        {
            // The bytes are copied before RemoveGarbage shifts the buffer, so the exception
            // carries the data as it was when the fault was found.
            var tmp = new byte[Occupancy];
            Array.Copy(Data, 0, tmp, 0, tmp.Length);
            var ex = new InvalidFrameDataException(tmp, message);
            RemoveGarbage();
            // With no subscriber the exception leaves DataReceived, and frames already decoded in
            // the same call are not returned to the caller.
            if (FrameCorrupted != null)
            {
                FrameCorrupted(this, new FrameCorruptedEventArgs(ex));
            }
            else
            {
                throw ex;
            }
        }
    }
}
