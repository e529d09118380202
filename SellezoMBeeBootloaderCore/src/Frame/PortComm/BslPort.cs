/*
 * Serial transport for bootloader frames, built on SerialPort with 115200 baud, no handshake, DTR
 * on, 200 ms read and write timeouts and ISO-8859-1 encoding. Write sends a frame's buffer as is.
 * After Open, each DataReceived chunk is read into a scratch buffer and fed to an IRxSplitter,
 * which returns the complete frames it finds. Each frame is raised through FrameReceived, which
 * BlpFrameRequest.Request listens to, and serial errors are passed on through ErrorReceived.
 */
using System;
using System.IO.Ports;
using System.Text;

namespace Sellezo.MBee.BootloaderCore.Frame.PortComm
{
    public class BslPort : IBslPort, IDisposable
    {
        private bool _disposed = false;

        private readonly SerialPort _port;
        private IRxSplitter _rxSplitter;
        /// <summary>
        /// The port counts as present only while its name is among the system's current port names,
        /// compared case-insensitively. IsOpen therefore turns false when the device disappears,
        /// even if SerialPort still reports open.
        /// </summary>
        private bool Exists
        {
            get
            {
                var portNames = System.IO.Ports.SerialPort.GetPortNames();
                var comparer = StringComparer.OrdinalIgnoreCase;
                foreach (var portName in portNames)
                {
                    if (comparer.Equals(_port.PortName, portName))
                        return true;
                }
                return false;
            }
        }

        public BslPort()
        {
            var enc = Encoding.GetEncoding("ISO-8859-1");
            _port = new SerialPort
            {
                Encoding = enc,
                ReadTimeout = 200,
                WriteTimeout = 200,
                DtrEnable = true,
                BaudRate = 115200,
                Handshake = Handshake.None
            };
            // The scratch buffer and the splitter start with the same capacity and are replaced
            // together when a larger chunk arrives.
            var tempBufferSize = RxBufferBase.RX_BUFFER_SIZE;
            _tempBuffer = new byte[tempBufferSize];
            _rxSplitter = new RxSplitter(tempBufferSize);
        }

        public event EventHandler<FrameReceivedEventArgs> FrameReceived;

        public event EventHandler<SerialErrorReceivedEventArgs> ErrorReceived;

        public bool IsOpen { get { return Exists && _port.IsOpen; } }

        public string PortName
        {
            get
            {
                return _port.PortName;
            }
            set
            {
                _port.PortName = value;
            }
        }

        public void Open()
        {
            if (!IsOpen)
            {
                _port.Open();
                // Stale bytes in both driver buffers are dropped before the handlers attach, so no
                // leftover data reaches the splitter.
                _port.DiscardInBuffer();
                _port.DiscardOutBuffer();
                _port.DataReceived += Port_DataReceived;
                _port.ErrorReceived += Port_ErrorReceived;
            }
        }

        public void Close()
        {
            // The serial port's own state decides, so a port whose device has vanished is closed
            // and its handlers removed too.
            if (_port.IsOpen)
            {
                _port.DataReceived -= Port_DataReceived;
                _port.ErrorReceived -= Port_ErrorReceived;
                _port.Close();
            }
        }

        public void Write(BlpFrame frame)
        {
            _port.Write(frame.FrameBuffer, 0, frame.FrameBuffer.Length);
        }

        byte[] _tempBuffer;
        private void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // A chunk holding the end-of-file byte comes as Eof; its bytes are read all the same.
            if (e.EventType == SerialData.Chars || e.EventType == SerialData.Eof)
            {
                var bytesToRead = _port.BytesToRead;
                if (bytesToRead > _tempBuffer.Length)
                {
                    // A chunk larger than the scratch buffer gets a buffer twice its size and a
                    // splitter sized to match, e.g. 600 waiting bytes give 1200.
                    _tempBuffer = new byte[bytesToRead * 2];
                    _rxSplitter = new RxSplitter(_tempBuffer.Length);
                }
                // Read may return fewer bytes than requested, so only the returned count is passed
                // on.
                bytesToRead = _port.Read(_tempBuffer, 0, bytesToRead);
                var frames = _rxSplitter.DataReceived(_tempBuffer, bytesToRead);

                if (frames.Count > 0 && FrameReceived != null)
                {
                    foreach (var frame in frames)
                    {
                        // Subscribers run on the thread SerialPort uses for DataReceived, not on
                        // the caller's thread.
                        FrameReceived?.Invoke(this, new FrameReceivedEventArgs(frame));
                    }
                }
            }
        }
        private void Port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            ErrorReceived?.Invoke(this, e);
        }

        public void Dispose()
        {
            // Calls after the first Dispose do nothing.
            if (!_disposed)
            {
                _disposed = true;
                Close();
                _port.Dispose();
            }
        }
    }
}
