namespace Sellezo.MBee.DumblFour.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO.Ports;
    using Sellezo.MBee.BootloaderCore.Frame;
    using Sellezo.MBee.BootloaderCore.Frame.PortComm;

    /// <summary>
    /// A port that records the frames written to it and answers each with the frame the test's
    /// responder gives, or not at all when it gives null.
    /// </summary>
    internal sealed class PortDouble : IBslPort
    {
        public Func<BlpFrame, BlpFrame> Responder { get; set; } = request => null;

        public List<BlpFrame> Written { get; } = new List<BlpFrame>();

        public event EventHandler<FrameReceivedEventArgs> FrameReceived;

        public event EventHandler<SerialErrorReceivedEventArgs> ErrorReceived { add { } remove { } }

        public bool IsOpen { get; private set; }

        public string PortName { get; set; }

        public void Open() => IsOpen = true;

        public void Close() => IsOpen = false;

        public void Dispose() => Close();

        public void Write(BlpFrame frame)
        {
            Written.Add(frame);
            var response = Responder(frame);
            if (response != null)
                FrameReceived?.Invoke(this, new FrameReceivedEventArgs(response));
        }
    }
}
