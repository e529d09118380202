// Stand-in for the radio module itself, a device that can't be had here. It takes the place of
// the serial line behind IBslPort and answers each request frame as the module's bootloader does,
// from another thread after a few milliseconds. Its identity is fixed: an MBee-868-3.0 board
// (0x40) with talk version 0x17, running SerialStar-868 as a Modem; its flash is empty at start.
// It keeps what the Tune window writes: the UART settings and the Tx power, which its descriptor
// reports from then on, and its information pages, whose SerialStar-868 address page starts with
// a valid address of its own.
namespace Sellezo.MBee.DumblFour.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Linq;
    using System.Threading.Tasks;
    using Sellezo.MBee.BootloaderCore;
    using Sellezo.MBee.BootloaderCore.Bootstrap.NetAddressing;
    using Sellezo.MBee.BootloaderCore.Frame;
    using Sellezo.MBee.BootloaderCore.Frame.PortComm;
    using Sellezo.MBee.BootloaderCore.Image;

    public class ModuleStandIn : IBslPort
    {
        private const int ANSWER_DELAY_MS = 5;
        private const ushort ERASED_CRC = 0xFFFF;
        private const int INFO_PAGE_SIZE = 128;

        private const byte TALK_VERSION = 0x17;
        private const byte BOOT_JUMPER = 2;
        private const byte TRANSPORT = 2;
        /// <summary>10 dBm in the MBee-868-3.0 power table.</summary>
        private const byte TX_POWER_ID = 0xC1;
        /// <summary>SerialStar-868.</summary>
        private const byte PROJECT_ID = 0x18;
        /// <summary>Modem.</summary>
        private const byte DEV_TYPE_ID = 0x18;
        /// <summary>MBee-868-3.0.</summary>
        private const byte BOARD_ID = 0x40;
        /// <summary>115200 baud.</summary>
        private const byte UART_BAUD_INDEX = 4;
        private const byte UART_FLOW_CONTROL = 0;
        private static readonly uint BuildStampOfBootloader = BuildStamp.FromDate(new DateTime(2020, 1, 1, 12, 0, 0)).PacketStamp;

        /// <summary>
        /// Written flash blocks by index; a block missing here reads as erased.
        /// </summary>
        private readonly Dictionary<int, byte[]> _blocks = new Dictionary<int, byte[]>();
        private ushort _crc = ERASED_CRC;
        private byte _txPowerId = TX_POWER_ID;
        private byte _uartBaudIndex = UART_BAUD_INDEX;
        private byte _uartFlowControl = UART_FLOW_CONTROL;

        /// <summary>
        /// Information pages by index; a page missing here reads as erased.
        /// </summary>
        private readonly Dictionary<int, byte[]> _infoPages = new Dictionary<int, byte[]>
        {
            [(int)Cc430IPsIndex.LapMnaSerialStar868] = new MnaSerialStar868 { NetId = 0x01, SysId = 0x0001, Loab = 0x01, MyId = 0x0010, TxId = 0x0001 }
                .Serialize().Concat(Erased(INFO_PAGE_SIZE - MnaSerialStar868.SIZE_OF)).ToArray(),
        };

        public event EventHandler<FrameReceivedEventArgs> FrameReceived;

        /// <summary>
        /// There is no physical link that could fail.
        /// </summary>
        public event EventHandler<SerialErrorReceivedEventArgs> ErrorReceived { add { } remove { } }

        public bool IsOpen { get; private set; }

        public string PortName { get; set; }

        public void Open()
        {
            IsOpen = true;
        }

        public void Close()
        {
            IsOpen = false;
        }

        public void Dispose()
        {
            Close();
        }

        public void Write(BlpFrame frame)
        {
            var response = Answer(frame);
            if (response != null)
                Task.Delay(ANSWER_DELAY_MS).ContinueWith(t => FrameReceived?.Invoke(this, new FrameReceivedEventArgs(response)));
        }

        /// <returns>The response frame, or null for a request the bootloader leaves unanswered.</returns>
        private BlpFrame Answer(BlpFrame request)
        {
            var response = request.CommandId.ToResponse();
            var blockIndex = request.WordAddress / 16;
            switch (request.CommandId)
            {
                case BlpCommand.PingReq:
                    return Descriptor(response);

                case BlpCommand.FlashEraseReq:
                    _blocks.Clear();
                    _crc = ERASED_CRC;
                    return new BlpFrame(response, 0, null);

                case BlpCommand.SbWriteReq:
                    _blocks[blockIndex] = request.GetPayloadBytes();
                    return new BlpFrame(response, request.WordAddress, null);

                case BlpCommand.SbReadReq:
                    var blockCrc = ChipconCrc.Compute(Block(blockIndex), 0, FileImage.DATA_BLOCK_SIZE);
                    return new BlpFrame(response, request.WordAddress, BitConverter.GetBytes(blockCrc));

                case BlpCommand.SbFinalizeReq:
                    // The address names the last block, so the image spans blocks 0 to it.
                    var image = Enumerable.Range(0, blockIndex + 1).SelectMany(Block).ToArray();
                    _crc = ChipconCrc.Compute(image, 0, image.Length);
                    return Descriptor(response);

                case BlpCommand.IpReadReq:
                    var length = request.GetPayloadBytes()[0];
                    return new BlpFrame(response, request.WordAddress, InfoPage(request.WaHi).Skip(request.WaLo).Take(length).ToArray());

                case BlpCommand.IpWriteReq:
                    var page = InfoPage(request.WaHi);
                    request.GetPayloadBytes().CopyTo(page, request.WaLo);
                    _infoPages[request.WaHi] = page;
                    return new BlpFrame(response, request.WordAddress, null);

                case BlpCommand.SetParamReq:
                    _uartBaudIndex = request.GetPayloadBytes()[0];
                    _uartFlowControl = request.GetPayloadBytes()[1];
                    return Descriptor(response);

                case BlpCommand.WriteTxPowerReq:
                    _txPowerId = request.GetPayloadBytes()[0];
                    return Descriptor(response);

                default:
                    return null;
            }
        }

        private byte[] Block(int index)
        {
            return _blocks.TryGetValue(index, out var block)
                ? block
                : Erased(FileImage.DATA_BLOCK_SIZE);
        }

        private byte[] InfoPage(int index)
        {
            return _infoPages.TryGetValue(index, out var page)
                ? page
                : Erased(INFO_PAGE_SIZE);
        }

        private static byte[] Erased(int size)
        {
            return Enumerable.Repeat((byte)0xFF, size).ToArray();
        }

        /// <summary>
        /// The descriptor as BSL_Defs reads it for talk version 0x17; CRC and CRC shadow are equal.
        /// </summary>
        private BlpFrame Descriptor(BlpCommand response)
        {
            var payload = new List<byte>();
            payload.AddRange(BitConverter.GetBytes(_crc));
            payload.AddRange(BitConverter.GetBytes(_crc));
            payload.AddRange(new byte[] { TRANSPORT, _txPowerId, PROJECT_ID, DEV_TYPE_ID, BOARD_ID, 0 });
            payload.AddRange(BitConverter.GetBytes(BuildStampOfBootloader));
            payload.AddRange(new byte[] { _uartBaudIndex, _uartFlowControl });
            return new BlpFrame(response, TALK_VERSION, BOOT_JUMPER, payload.ToArray());
        }
    }
}
