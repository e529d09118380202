namespace Sellezo.MBee.BootloaderCore.Frame.PortComm
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Base class for decomposition of frames.
    /// </summary>
    public abstract class RxSplitterBase : RxBufferBase, IRxSplitter
    {
        /// <summary>
        /// SOF frame start character.
        /// </summary>
        protected readonly byte SOF = BlpFrame.SB_SOF;

        /// <summary>
        /// The minimum number of bytes needed to inspect a frame.
        /// </summary>
        private readonly int MIN_LENGTH = BlpFrame.META_LENGTH;

        #region Errors codes
        /// <summary>
        /// Message invalide frame checksum.
        /// </summary>
        private const string INVALID_CHKSUM = "Wrong BlpFrame checksum.";

        /// <summary>
        /// The message is invalid frame length.
        /// </summary>
        private const string INVALID_LENGTH = "The BlpFrame Length exceeds the maximum.";

        /// <summary>
        /// Message invalid command.
        /// </summary>
        private const string INVALID_COMMAND = "Unknown BlpCommand [0x{0:X2}].";
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public RxSplitterBase(int capacity = RX_BUFFER_SIZE) : base(capacity)
        {
        }

        /// <summary>
        /// OnFrameCorrupted - event is generated when the frame is corrupted.
        /// </summary>
        protected abstract void OnFrameCorrupted(string message);

        /// <summary>
        /// DataReceived method that adds the decomposition function received data.
        /// </summary>
        /// <param name="data">Receive Buffer.</param>
        /// <param name="length">Data length.</param>
        /// <returns>Returns a collection of received frames.</returns>
        public ICollection<BlpFrame> DataReceived(byte[] data, int length)
        {
            // Explain may throw on overflow after it has emptied the buffer, and then no frames
            // are decomposed.
            Explain(data, length);
            return Decompose();
        }

        /// <summary>
        /// DataReceived method that adds the decomposition function received data.
        /// </summary>
        /// <param name="data">RX_BUFFER.</param>
        /// <returns>Returns a collection of received frames.</returns>
        public ICollection<BlpFrame> DataReceived(byte[] data)
        {
            return DataReceived(data, data.Length);
        }

        /// <summary>
        /// Decompose returns a collection of frames received.
        /// </summary>
        /// <returns>Returns a collection of received frames.</returns>
        private ICollection<BlpFrame> Decompose()
        {
            var res = new List<BlpFrame>();
            // ScrollTo first places a SOF at index 0, because the header reads below take Data
            // from position 0. MIN_LENGTH makes sure the length and type fields are present before
            // they are read.
            while (ScrollTo(SOF) && Occupancy >= MIN_LENGTH)
            {
                var allegedLen = BlpFrame.PickFrameLength(Data);
                // A length above 70 is treated as corruption right away instead of waiting for
                // more bytes.
                if (allegedLen > BlpFrame.META_LENGTH + BlpFrame.MAX_PAYLOAD)
                {
                    OnFrameCorrupted(INVALID_LENGTH);
                    // OnFrameCorrupted has dropped bytes up to a later SOF, or the whole buffer,
                    // so the loop scans again from the new start.
                    continue;
                }

                var frameType = BlpFrame.PickFrameType(Data);
                if (frameType == 0 || !Enum.IsDefined(typeof(BlpCommand), frameType))
                {
                    OnFrameCorrupted(string.Format(INVALID_COMMAND, frameType));
                    continue;
                }

                // The frame is not complete yet. Its bytes stay buffered until a later
                // DataReceived call brings the rest.
                if (Occupancy < allegedLen)
                {
                    break;
                }

                var buff = new byte[allegedLen];
                Array.Copy(Data, 0, buff, 0, buff.Length);
                // The checksum is checked over exactly allegedLen bytes, which are copied out of
                // the shared buffer.
                if (!BlpFrame.VerifyChecksum(buff))
                {
                    OnFrameCorrupted(INVALID_CHKSUM);
                    continue;
                }

                var bhf = new BlpFrame(buff);
                res.Add(bhf);
                // A frame's bytes are removed only after it has been accepted.
                DiscardBelow(allegedLen);
            }

            // The result is empty when no complete valid frame was found.
            return res.ToArray();
        }

        /// <summary>
        /// This searches forwards from index 1 and keeps data from the next SOF. Index 0 is
        /// excluded, so the current SOF is always dropped and the decode loop always moves on. For
        /// example, FE aa FE bb FE cc keeps FE bb FE cc. If no SOF is found, everything is
        /// discarded.
        /// </summary>
        protected void RemoveGarbage()
        {
            var indexOfSof = -1;
            for (var i = 1; i < Occupancy; i++)
            {
                if (Data[i] == SOF)
                {
                    indexOfSof = i;
                    break;
                }
            }

            if (indexOfSof == -1)
            {
                Discard();
            }
            else
            {
                DiscardBelow(indexOfSof);
            }
        }
    }
}
