/*
 * Loads a firmware file made of a 64-byte header followed by the flash image, and checks image
 * blocks read back from the device. Open rejects files shorter than two 64-byte blocks or not a
 * multiple of 64 bytes, clears the previous header, image and checksum, reads the file and hands
 * it to Parse. FileImageDumb.Parse checks the signature and header checksum, decodes the header as
 * SELLEZO_Defs and keeps the bytes after the header as FlashImageData, which BlpFrameWrite slices
 * into 64-byte blocks. Verification compares an SbReadRsp for one block with the same block of the
 * image.
 */
using Sellezo.MBee.BootloaderCore.Frame;
using System.IO;

namespace Sellezo.MBee.BootloaderCore.Image
{
    public abstract class FileImage
    {
        public static readonly byte[] HEADER_SIGNATURE = new byte[] { 0x53, 0x4D, 0x43 }; // "SELLEZO"
        /// <summary>
        /// Полный размер блока данных пакета передачи прошивки.
        /// </summary>
        public const int DATA_BLOCK_SIZE = 64;
        /// <summary>
        /// Размер заголовка файла образа.
        /// </summary>
        public const int HEADER_SIZE = 64;
        /// <summary>
        /// Offset of the two checksum bytes, the last two of the 64-byte header.
        /// </summary>
        public const int HEADER_CRC_POSITION = 62;

        public byte[] FlashImageData { get; protected set; }
        public SELLEZO_Defs Header{ get; protected set; }
        public ushort HeaderCheckSum { get; protected set; }

        /// <summary>
        /// Number of whole 64-byte blocks in the image, 0 before a file is loaded; e.g. an
        /// 8256-byte file leaves 8192 image bytes, which is 128 blocks.
        /// </summary>
        public int TotalBlocks
        {
            get {
                var block = 0;
                if (FlashImageData != null)
                {
                    block = FlashImageData.Length / DATA_BLOCK_SIZE;
                }
                return block;
            }
        }

        protected abstract void Parse(byte[] fileData);

        public void Open(string filePath)
        {
            var fi = new FileInfo(filePath);
            // The size checks use the file-system length before anything is read, so a failed
            // check leaves the previous image in place.
            if (fi.Length < DATA_BLOCK_SIZE * 2)
                throw new FirmwareConstraintsException(InvalidFirmwareError.Length);
            if (fi.Length % DATA_BLOCK_SIZE != 0)
                throw new FirmwareConstraintsException(InvalidFirmwareError.Rest);

            // State is cleared before parsing, so if Parse throws the object does not keep the
            // previous file's header and image.
            FlashImageData = null;
            Header = null;
            HeaderCheckSum = ushort.MaxValue;

            var fileData = File.ReadAllBytes(filePath);
            Parse(fileData);
        }
    }

    public sealed class FileImageDumb : FileImage
    {

        public void Verification(BlpFrame response, int blockIndex)
        {
            if (response.CommandId != BlpCommand.SbReadRsp)
                throw new System.InvalidOperationException("The SbReadRsp only handles is implied for Verification.");
            // Byte offset of the block in the image, e.g. block 3 starts at 192.
            var pos = blockIndex * FileImage.DATA_BLOCK_SIZE;

            switch (Header.TalkVersion)
            {
                case TalkVersion.Unknown:
                    break;
                // This version returns the raw 64 bytes, which are compared one by one.
                case TalkVersion.FirstOnCC2530:
                    var data = response.GetPayloadBytes();
                    for (int i = 0; i < FileImage.DATA_BLOCK_SIZE; i++)
                    {
                        if (FlashImageData[pos + i] != data[i])
                            throw new FirmwareConstraintsException("Verification failed.", blockIndex);
                    }
                    return;
                case TalkVersion.TV_ANCHOR_SENSOR:
                    break;
                // Any other version returns a two-byte CRC of the block, read in host byte order
                // and checked against ChipconCrc over the same 64 image bytes.
                default:
                    var blockCrc = System.BitConverter.ToUInt16(response.GetPayloadBytes(), 0);
                    if (ChipconCrc.Compute(FlashImageData, pos, FileImage.DATA_BLOCK_SIZE) != blockCrc)
                        throw new FirmwareConstraintsException("Verification failed.", blockIndex);
                    return;
            }
            // Reached for Unknown and TV_ANCHOR_SENSOR, which have no check.
            throw new System.NotImplementedException(
                string.Format("Verification not implemented for:{0}.", Header.TalkVersion));

        }

        protected override void Parse(byte[] fileData)
        {
            // The order matters: signature first, then the checksum over the raw file, then the
            // header decode from just past the signature.
            ThrowIfSignature(fileData);
            HeaderCheckSum = ThrowIfHeaderCheckSumm(fileData);
            // SELLEZO_Defs starts right after the signature bytes and takes the talk version and
            // jumper byte from the next two bytes.
            Header = new SELLEZO_Defs(fileData, FileImage.HEADER_SIGNATURE.Length);

            FlashImageData = new byte[fileData.Length - FileImage.HEADER_SIZE];
            System.Array.Copy(fileData, FileImage.HEADER_SIZE, FlashImageData, 0, FlashImageData.Length);
        }

        private static void ThrowIfSignature(byte[] fileData)
        {
            for (int i = 0; i < FileImage.HEADER_SIGNATURE.Length; i++)
            {
                if (FileImage.HEADER_SIGNATURE[i] != fileData[i])
                    throw new FirmwareConstraintsException(InvalidFirmwareError.Signature);
            }
        }
        private static ushort ThrowIfHeaderCheckSumm(byte[] fileData)
        {
            var headerCheckSum = System.BitConverter.ToUInt16(fileData, FileImage.HEADER_CRC_POSITION);
            // The checksum covers the whole file, header and image, except bytes 62 and 63, and is
            // compared with the value stored there in host byte order.
            var crc = Crc16.Compute(fileData, FileImage.HEADER_CRC_POSITION);
            if (headerCheckSum != crc)
                throw new FirmwareConstraintsException(InvalidFirmwareError.SellezoHeaderSumm);
            return headerCheckSum;
        }
    }
}
