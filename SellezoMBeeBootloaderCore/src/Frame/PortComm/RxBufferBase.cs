namespace Sellezo.MBee.BootloaderCore.Frame.PortComm
{
    using System;

    /// <summary>
    /// A data buffer to V_212 protocol decomposition.
    /// A frame represents a contiguous sequence of bytes, the beginning
    /// (SOF) is known and the complete data length includes checksum and
    /// recorded in the frame.
    /// Lost SOF makes it impossible data realignment.
    /// </summary>
    public abstract class RxBufferBase
    {
        /// <summary>
        /// The size of the buffer.
        /// </summary>
        public const int RX_BUFFER_SIZE = 256;

        #region Errors codes
        /// <summary>
        /// The error message constants.
        /// </summary>
        private const string ERR_MSG_OVERFLOW = "The RxBuffer size is insufficient to receive data";
        #endregion

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="capacity">The buffer capacity.</param>
        protected RxBufferBase(int capacity = RX_BUFFER_SIZE)
        {
            // The capacity is fixed here, and Explain refuses any append that would go past it.
            Data = new byte[capacity];
            Occupancy = 0;
        }

        /// <summary>
        /// Data specifies the buffer containing the data.
        /// </summary>
        /// <remarks>Descendants can not write the data directly.</remarks>
        protected byte[] Data { get; }

        /// <summary>
        /// Occupancy specifies an occupancy data buffer.
        /// </summary>
        protected int Occupancy { get; private set; }

        /// <summary>
        /// Discards data from the buffer.
        /// </summary>
        protected void Discard()
        {
            Occupancy = 0;
            // Bytes past Occupancy are zeroed, so leftovers from earlier data never appear as the
            // header of the next frame.
            ClearTail();
        }

        /// <summary>
        /// Discards data from the buffer.
        /// </summary>
        protected void DiscardBelow(int pos)
        {
            // pos is the count of leading bytes to drop, from 1 up to Occupancy inclusive.
            if (pos < 1 || pos > Occupancy)
            {
                throw new ArgumentOutOfRangeException(nameof(pos));
            }

            if (pos < Occupancy)
            {
                // The remaining bytes shift to the front. For example, with Occupancy 10 and pos
                // 4, bytes 4..9 move to 0..5 and Occupancy becomes 6.
                Occupancy -= pos;
                Array.Copy(Data, pos, Data, 0, Occupancy);
            }
            else
            {
                Occupancy = 0;
            }

            ClearTail();
        }

        /// <summary>
        /// Expression of the data in the buffer.
        /// </summary>
        protected void Explain(byte[] tmp, int len)
        {
            if (tmp == null)
            {
                throw new ArgumentNullException(nameof(tmp));
            }

            if (tmp.Length < len)
            {
                throw new IndexOutOfRangeException("tmp.Length < len");
            }

            if (len < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(len));
            }

            // On overflow everything already buffered is discarded before the throw, so the next
            // call starts from an empty buffer.
            if (!CanExplain(len))
            {
                Discard();
                throw new InvalidOperationException(ERR_MSG_OVERFLOW);
            }

            if (len > 1)
            {
                Array.Copy(tmp, 0, Data, Occupancy, len);
                Occupancy += len;
            }
            else if (len == 1)
            {
                Data[Occupancy] = tmp[0];
                Occupancy += 1;
            }
        }

        /// <summary>
        /// SkipTo to cut the buffer the value sof.
        /// If the sof is not available, you must discard the buffer.
        /// </summary>
        /// <param name="sof">The byte for search.</param>
        /// <returns>True, if the occurrence of the byte sof.
        /// False occurrence of the byte sof not found.</returns>
        protected bool ScrollTo(byte sof)
        {
            var result = false;
            if (Occupancy > 0)
            {
                // The loop stops at the first SOF, and the bytes before it are dropped so that SOF
                // sits at index 0. If no SOF is found, the buffer is left as it is and false is
                // returned.
                for (var i = 0; i < Occupancy && !result; i++)
                {
                    result = Data[i] == sof;
                    if (result && i > 0)
                    {
                        DiscardBelow(i);
                    }
                }
            }

            return result;
        }

        #region FIUO
        /// <summary>
        /// Clears sampling end of frame.
        /// </summary>
        private void ClearTail()
        {
            for (var i = Occupancy; i < Data.Length; i++)
            {
                Data[i] = 0;
            }
        }

        /// <summary>
        /// Determines the possibility of the buffer with the given length expression.
        /// </summary>
        /// <param name="len">Expressed length is determined.</param>
        /// <returns>True, if buffer length of sufficient possibility of expression.
        /// False if the length of the buffer is not sufficient possibility of expression.</returns>
        private bool CanExplain(int len)
        {
            // For example, with capacity 256 and Occupancy 250, a len of 6 fits and a len of 7
            // does not.
            var result = Data.Length >= len + Occupancy;
            return result;
        }
        #endregion FIUO
    }
}
