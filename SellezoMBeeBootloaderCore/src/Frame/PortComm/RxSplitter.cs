namespace Sellezo.MBee.BootloaderCore.Frame.PortComm
{
    /// <summary>
    /// RxSplitter for decomposition of frames.
    /// RxSplitter not implement notification about the status and remove invalid data.
    /// </summary>
    public class RxSplitter : RxSplitterBase
    {
        /// <summary>
        /// RxSplitter instance of the current class is fast but need to tune.
        /// </summary>
        /// <param name="capacity">The buffer capacity.</param>
        public RxSplitter(int capacity = RX_BUFFER_SIZE) : base(capacity)
        {
        }

        /// <summary>
        /// OnFrameCorrupted: This method is called when the frame is corrupted.
        /// </summary>
        protected override void OnFrameCorrupted(string _)
        {
            // Corrupt data is dropped silently and nothing is reported.
            RemoveGarbage();
        }
    }
}
