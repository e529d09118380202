/*
 * Builds, parses and exchanges bootloader frames laid out as start byte 0xFE, payload length,
 * command, two-byte WA parameter, payload and an XOR checksum byte. BlpFrame wraps a raw buffer
 * and reads every field straight from it, while its serializing constructors build that buffer
 * from a command, WA and payload. Each BlpFrameRequest subclass fixes the command and the meaning
 * of WA and payload for one operation. Request sends the frame through an IBslPort, listens on
 * FrameReceived for the code with the response bit set, and returns that frame or throws on
 * timeout or cancellation. Ping, finalize, set-parameter and TX-power responses can be cast to
 * SELLEZO_Defs.
 */
using Sellezo.MBee.BootloaderCore.Image;
using System;
using System.Text;

namespace Sellezo.MBee.BootloaderCore.Frame
{
    /// <summary>
    /// Every property indexes FrameBuffer directly, so a buffer shorter than the five header bytes
    /// fails on its first read.
    /// </summary>
    public class BlpFrame
    {
        const int SOFB_INDEX = 0;
        const int DLEN_INDEX = 1;
        const int CMND_INDEX = 2;
        const int WDAD_INDEX = 3;

        /// <summary>
        /// WA Low
        /// </summary>
        protected const int WDLO_INDEX = 3;
        /// <summary>
        /// WA High
        /// </summary>
        protected const int WDHI_INDEX = 4;

        const int PLDT_INDEX = 5;
        
        /// <summary>
        /// Five header bytes plus the trailing checksum, so a frame is always META_LENGTH + LEN
        /// bytes, e.g. 70 bytes for a 64-byte write.
        /// </summary>
        internal const int META_LENGTH = 6;
        internal const int MAX_PAYLOAD = 64;

        internal const byte SB_SOF = 0xFE;
        // SB_SOF 1 0xFE 
        // LEN 1 0-64 Number bytes in the Data field 
        // CMD 1 
        // WA 2 0x0000 – 0xFFFF 
        // DATA LEN 0 – 64 
        // FCS 1 – 

        internal const byte SB_RESPONSE_BIT = 0x80; // msb - Response Command
  
        /// <summary>
        /// Создание запроса на основе данных.
        /// </summary>
        /// <param name="cmd">Команда.</param>
        /// <param name="wl">Параметр команды lo part.</param>
        /// <param name="wh">Параметр команды hi part.</param>
        /// <param name="payload">Поле данных.</param>
        public BlpFrame(BlpCommand cmd, byte wl, byte wh, byte[] payload)
            :this(Serialize(cmd, wl, wh, payload))
        {
        }

        /// <summary>
        /// Создание запроса на основе данных.
        /// </summary>
        public BlpFrame(BlpCommand cmd, ushort wa, byte[] payload):this(Serialize(cmd, wa, payload))
        {
        }

        /// <summary>
        /// Разложение буфера данных на основе запроса.
        /// </summary>
        /// <param name="data">Данные запроса или ответа.</param>
        public BlpFrame(byte[] data)
        {
            // The buffer is kept as given; its length and checksum are not checked here, and
            // VerifyChecksum does the checksum test.
            FrameBuffer = data ?? throw new ArgumentNullException(nameof(data));
        }

        public BlpCommand CommandId { get { return (BlpCommand)PickFrameType(FrameBuffer); } }

        public byte DataLength { get { return FrameBuffer[DLEN_INDEX]; } }

        /// <summary>
        /// Буфер запроса или ответа на запрос.
        /// </summary>
        public byte[] FrameBuffer { get; protected set; }

        /// <summary>
        /// BitConverter reads in host byte order, which on little-endian hosts makes byte 3 the low
        /// half, matching how Serialize stores WA.
        /// </summary>
        public ushort WordAddress { get { return BitConverter.ToUInt16(FrameBuffer, WDAD_INDEX); } }
        public byte WaLo { get { return FrameBuffer[WDLO_INDEX]; } }
        public byte WaHi { get { return FrameBuffer[WDHI_INDEX]; } }
        /// <summary>
        /// Payload FrameBlpData
        /// </summary>
        public byte[] GetPayloadBytes()
        {
            // A frame without payload throws rather than returning an empty array, so check
            // DataLength first when a response may be bare.
            if (DataLength == 0)
                throw new InvalidOperationException(string.Format("Фрейм {0} не содержит поле данных.", CommandId));

            var result = new byte[DataLength];
            Array.Copy(FrameBuffer, PLDT_INDEX, result, 0, DataLength);
            return result;
        }
        /// <summary>
        /// Вычисление контрольной суммы.
        /// </summary>
        static byte Compute(byte[] buffer)
        {
            // The start byte and the checksum slot are excluded, so the same routine serves
            // building (slot still zero) and verifying. Example: an erase request FE 00 15 00 00
            // gives 0x00 ^ 0x15 ^ 0x00 ^ 0x00 = 0x15.
            var count = buffer.Length - 1; // -1 Не включая контрольный байт буфера данных.
            var fcs = 0;
            for (int i = 1; i < count; i++)//без кадра начала
                fcs ^= buffer[i];
            return (byte)fcs;
        }
        /// <summary>
        /// Serialize simple request (WA)
        /// </summary>
        static byte[] Serialize(BlpCommand cmdId, ushort wa, byte[] payload)
        {
            // GetBytes uses host byte order; on little-endian hosts wbytes[0] is the low byte and
            // goes to WALO, so WA 0x0630 is sent as 30 06.
            var wbytes = BitConverter.GetBytes(wa);
            return Serialize(cmdId, wbytes[0], wbytes[1], payload);
        }
        /// <summary>
        /// Serialize simple request (WA)
        /// </summary>
        static byte[] Serialize(BlpCommand cmdId, byte wl, byte wh, byte[] payload)
        {
            // A null payload yields a six-byte frame with LEN 0.
            byte dataLen = 0;
            if (payload != null)
                dataLen = (byte)payload.Length;

            // [sof][data len][cmd][wal][wah][ data len bytes of payload ] [checksum]
            var sframe = new byte[META_LENGTH + dataLen];
            sframe[SOFB_INDEX] = SB_SOF;
            sframe[DLEN_INDEX] = dataLen;
            sframe[CMND_INDEX] = (byte)cmdId;
            sframe[WDAD_INDEX] = wl;
            sframe[WDHI_INDEX] = wh;

            for (int i = 0; i < dataLen; i++)
                sframe[PLDT_INDEX + i] = payload[i];

            // The checksum is computed last, after all other fields are in place, over a buffer
            // whose final byte is still zero.
            sframe[sframe.Length - 1] = Compute(sframe);
            return sframe;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("BLP frame:");
            sb.AppendFormat(" DataLength:  {0} bytes    \r\n", DataLength);
            sb.AppendFormat(" CommandId:   {0} 0x{1:X2} \r\n", CommandId, (byte)CommandId);
            sb.AppendFormat(" WordAddress: {0} 0x{0:X4} \r\n", WordAddress);
            if (DataLength == 0)
            {
                sb.Append(" PayloadData: null");
            }
            else
            {
                sb.AppendFormat(" PayloadData: {0} ", BitConverter.ToString(FrameBuffer, PLDT_INDEX, DataLength));
            }
            return sb.ToString();
        }

        public static int PickFrameLength(byte[] buffer)
        {
            // Total frame length from the LEN byte alone, e.g. LEN 0x40 gives 70; only the first
            // two bytes need to be present.
            return buffer[DLEN_INDEX] + META_LENGTH;
        }
        public static byte PickFrameType(byte[] buffer)
        {
            return buffer[CMND_INDEX];
        }

        public static bool VerifyChecksum(byte[] buffer)
        {
            // True when the XOR of bytes 1 through length-2 equals the last byte. It uses the
            // whole array, so the buffer must hold exactly one frame.
            return Compute(buffer) == buffer[buffer.Length - 1];
        }

        public static explicit operator SELLEZO_Defs(BlpFrame frame)
        {
            ThrowIfInvalidCast(frame);

            // For these responses WALO carries the talk version and WAHI the boot jumper byte.
            // SELLEZO_Defs otherwise reads these from its first two data bytes, so here the
            // payload starts directly at the BSL_Defs part.
            var tv = frame.WaLo;
            var jbs = frame.WaHi;
            var payload = frame.GetPayloadBytes();

            // Check the payload length is enough.
            var es = Image.BSL_Defs.SizeOf((TalkVersion)tv);
            // The payload must be exactly BSL_Defs.SizeOf for the reported version, because that
            // size varies by version; any other length throws InvalidCastException.
            if (payload.Length != es)
                throw new System.InvalidCastException("BlpFrame cannot be converted to SELLEZO_Defs because the size of the payload does not match the reference.");

            return new SELLEZO_Defs(tv, jbs, payload, 0);
        }

        private static void ThrowIfInvalidCast(BlpFrame frame)
        {
            var cmd = frame.CommandId;
            // Only these four response codes carry the descriptor block; every other command
            // throws.
            if (cmd == BlpCommand.PingRsp ||
               cmd == BlpCommand.SbFinalizeRsp ||
               cmd == BlpCommand.SetParamRsp ||
               cmd == BlpCommand.WriteTxPowerRsp) return;

            throw new System.InvalidCastException(string.Format("BlpFrame [{0}] cannot be converted to SELLEZO_Defs.", frame.CommandId));
        }
    }

    public class BlpFrameEraseFlash : BlpFrameRequest
    {
        /// <summary>
        /// Erase carries WA 0 and no payload.
        /// </summary>
        public BlpFrameEraseFlash() :
            base(BlpCommand.FlashEraseReq, 0, null)
        {
        }
    }



    public class BlpFrameFinalize : BlpFrameRequest
    {
        /// <summary>
        /// WA is the address of the last block, (totalBlocks - 1) * 16, e.g. 100 blocks give 99 *
        /// 16 = 1584 (0x0630). The single data byte is 1 to leave the bootloader and 0 to stay.
        /// </summary>
        public BlpFrameFinalize(int totalBlocks, bool exitFromBootloader) :
            base(BlpCommand.SbFinalizeReq, (ushort)((totalBlocks - 1) * 16), BuildDataField(exitFromBootloader))
        {
        }


        private static byte[] BuildDataField(bool exitFromBootloader)
        {
            return new byte[] { exitFromBootloader ? (byte)1 : (byte)0 };
        }
    }

    public class BlpFrameIpRead : BlpFrameRequest
    {
        /// <summary>
        /// WA puts the page in the high byte and the offset in the low byte, so WAHI is the page
        /// and WALO the offset. The one payload byte is the number of bytes to read.
        /// </summary>
        public BlpFrameIpRead(Cc430IPsIndex page, byte offset, byte len) :
            base(BlpCommand.IpReadReq, (ushort)(((byte)page << 8) + offset), new byte[] { len })
        {

        }
    }
    /// <summary>
    /// Ping - получение сигнатуры SELLEZO_Defs
    /// </summary>
    public class BlpFramePing : BlpFrameRequest
    {
        public const int SELLEZO_DEFS_OFFSET = 3;

        /// <summary>
        /// Ping - получение сигнатуры SELLEZO_Defs
        /// </summary>
        /// <param name="tv">SELLEZO_Defs opt ping case (id)</param>
        /// <param name="algorithm">Параметр алгоритма расчета контрольной суммы.</param>
        /// <remarks>
        /// Returns SELLEZO_Defs:
        /// SELLEZO_Defs.Tv - Talk version
        /// SELLEZO_Defs.Jbs - Hardware boot jumper state 0(Unknown), odd (Closed) or even (Open).
        /// </remarks>
        public BlpFramePing(TalkVersion tv, byte algorithm) :
             base(BlpCommand.PingReq, (byte)tv, algorithm, null)
        {
        }

        public BlpFramePing() :
            this(TalkVersion.Defualt17, 0)
        {
        }
    }

    /// <summary>
    /// Запрос на сервер.
    /// </summary>
    public abstract class BlpFrameRequest : BlpFrame, IRequest
    {
        /// <summary>
        /// Default wait for a response, in milliseconds.
        /// </summary>
        internal const int TIMEOUT_MS = 200;
        /// <summary>
        /// _autoReset and _response hold the state of the request in progress. Request sets them
        /// and Port_FrameReceived writes them, so one instance should run one Request at a time.
        /// </summary>
        private System.Threading.AutoResetEvent _autoReset;
        private BlpFrame _response;

        protected BlpFrameRequest(BlpCommand cmd, byte wl, byte wh, byte[] payload) :
            base(cmd, wl, wh, payload)
        {
        }
        /// <summary>
        /// Создание запроса на основе данных.
        /// </summary>
        protected BlpFrameRequest(BlpCommand cmd, ushort wa, byte[] payload) :
            base(cmd, wa, payload)
        {
        }

        public BlpFrame Request(Frame.PortComm.IBslPort port)
        {
            // This event is passed in as the external one, so the inner overload does not dispose
            // it and the using block does. The token can never be cancelled, so only a response or
            // the timeout ends the wait.
            using (var autoReset = new System.Threading.AutoResetEvent(false))
            {
                var source = new System.Threading.CancellationToken(false);
                return Request(port, source, autoReset);
            }
        }

        /// <summary>
        /// Отправка запроса на сервер с ожиданием ответа.
        /// </summary>
        public BlpFrame Request(Frame.PortComm.IBslPort port, System.Threading.CancellationToken token,
            System.Threading.AutoResetEvent externalSemaphore = null, int timeout = TIMEOUT_MS)
        {
            // Without an external event, a private one is created here and disposed in finally.
            if (externalSemaphore == null)
            {
                _autoReset = new System.Threading.AutoResetEvent(false);
            }
            else
            {
                _autoReset = externalSemaphore;
            }
            // Resetting the event and clearing _response drop any signal or frame left from an
            // earlier call on the same event or instance.
            _autoReset.Reset();
            _response = null;

            // The handler is attached before writing, so a reply that comes while Write is still
            // returning is not missed. The finally block detaches it even when Write or the wait
            // throws.
            port.FrameReceived += Port_FrameReceived;
            try
            {
                port.Write(this);
                WaitResponse(timeout, token);
                // A null response here means the timeout elapsed, because cancellation has already
                // thrown OperationCanceledException inside WaitResponse.
                if (_response == null)
                    throw new System.TimeoutException(string.Format("No response {0}/{1}.", port.PortName, CommandId));
            }
            finally
            {
                port.FrameReceived -= Port_FrameReceived;
                if (externalSemaphore == null)
                {
                    _autoReset.Dispose();
                }
            }

            return _response;
        }

        private void Port_FrameReceived(object sender, PortComm.FrameReceivedEventArgs e)
        {
            // Any frame whose code equals this request's code with bit 0x80 set is taken. The
            // handler runs on the port's receive thread.
            if (e.Frame.CommandId.IsResponse(this.CommandId))
            {
                // _response is assigned before the event is set, so the wait loop's null check
                // ends the wait.
                _response = new BlpFrame(e.Frame.FrameBuffer);
                _autoReset.Set();
            }
        }

        private void WaitResponse(int timeout, System.Threading.CancellationToken token)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            // Waiting in 30 ms slices lets a cancelled token end the loop within about one slice
            // even though nothing signals the event. The loop stops when a response is stored, the
            // timeout passes or the token is cancelled.
            const int SLICE = 30;
            while ((!token.IsCancellationRequested) && (sw.ElapsedMilliseconds < timeout) && _response == null)
            {
                _autoReset.WaitOne(SLICE, true);
            }
            sw.Stop();
            // Throws OperationCanceledException if cancellation ended the wait, before Request
            // checks for a timeout.
            token.ThrowIfCancellationRequested();
        }
    }

    public class BlpFrameSetParams : BlpFrameRequest
    {
        /// <summary>
        /// WALO is the talk version and WAHI is 0. The two payload bytes are the baud-rate value
        /// and then the flow-control value.
        /// </summary>
        public BlpFrameSetParams(TalkVersion tv, byte uartBaudRate, byte uartFlowControl) :
            base(BlpCommand.SetParamReq, (byte)tv, (byte)0, new byte[] { uartBaudRate, uartFlowControl })
        {
        }
    }
    /// <summary>
    /// Write block
    /// </summary>
    public class BlpFrameWrite : BlpFrameRequest
    {
        /// <summary>
        /// WA is the block number times 16, e.g. block 3 gives 48 (0x0030), and the payload is that
        /// block's 64 bytes of the image.
        /// </summary>
        public BlpFrameWrite(int blockIndex, byte[] imageData) :
            base(BlpCommand.SbWriteReq, (ushort)(blockIndex * 16), BuildDataField(blockIndex, imageData))
        {
        }

        private static byte[] BuildDataField(int blockIndex, byte[] imageData)
        {
            if (imageData == null)
                throw new ArgumentNullException(nameof(imageData));
            // The image must reach the end of the requested block, e.g. block 3 needs at least 4 *
            // 64 = 256 bytes.
            if (imageData.Length < ((blockIndex + 1) * FileImage.DATA_BLOCK_SIZE))
                throw new ArgumentOutOfRangeException("imageData.Length < ((blockIndex + 1) * FileImage.DATA_BLOCK_SIZE)", nameof(blockIndex));

            var result = new byte[FileImage.DATA_BLOCK_SIZE];
            Array.Copy(imageData, blockIndex * FileImage.DATA_BLOCK_SIZE, result, 0, result.Length);

            return result;
        }
    }
    /// <summary>
    /// Read block
    /// </summary>
    public class BlpFrameRead : BlpFrameRequest
    {
        /// <summary>
        /// Same WA rule as writes, block number times 16, with no payload;
        /// FileImageDumb.Verification checks the SbReadRsp payload.
        /// </summary>
        public BlpFrameRead(int blockIndex) :
            base(BlpCommand.SbReadReq, (ushort)(blockIndex * 16), null)
        {

        }
    }

    public class BlpFrameWriteTxPower : BlpFrameRequest
    {
        /// <summary>
        /// WA 0 and a one-byte payload holding the given value.
        /// </summary>
        public BlpFrameWriteTxPower(byte patbl0) :
            base(BlpCommand.WriteTxPowerReq, 0, new byte[] { patbl0 })
        {

        }
    }

    public class BlpFrameIpWrite : BlpFrameRequest
    {
        /// <summary>
        /// Same WA packing as BlpFrameIpRead (page high, offset low), with the bytes to write as
        /// payload.
        /// </summary>
        public BlpFrameIpWrite(Cc430IPsIndex page, byte offset, byte[] data) :
            base(BlpCommand.IpWriteReq, (ushort)(((byte)page << 8) + offset), data)
        {

        }
    }
}
