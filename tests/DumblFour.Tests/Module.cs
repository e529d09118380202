namespace Sellezo.MBee.DumblFour.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Sellezo.MBee.BootloaderCore;
    using Sellezo.MBee.BootloaderCore.Frame;
    using Sellezo.MBee.BootloaderCore.Image;

    /// <summary>
    /// Frames and image files as a module and the build tools make them.
    /// </summary>
    internal static class Module
    {
        public const byte BOARD = 0x40;      // MBee-868-3.0
        public const byte PROJECT = 0x18;    // SerialStar-868
        public const byte ROLE = 0x18;       // Modem

        /// <summary>
        /// The descriptor laid out as BSL_Defs reads it: CRC, CRC shadow, transport 2, Tx power,
        /// project, role, board, a reserved byte after talk version 0x11, build stamp, UART.
        /// </summary>
        public static byte[] Descriptor(TalkVersion tv, ushort crc, ushort crcShadow, byte board = BOARD)
        {
            var d = new List<byte>();
            d.AddRange(BitConverter.GetBytes(crc));
            d.AddRange(BitConverter.GetBytes(crcShadow));
            d.AddRange(new byte[] { 2, 0xC1, PROJECT, ROLE, board });
            if (tv != TalkVersion.FirstOnCC2530)
                d.Add(0);
            d.AddRange(BitConverter.GetBytes(BuildStamp.FromDate(new DateTime(2024, 3, 1, 10, 30, 0)).PacketStamp));
            d.AddRange(new byte[] { 4, 0 });
            return d.ToArray();
        }

        public static BlpFrame DescriptorFrame(BlpCommand response, TalkVersion tv, ushort crc, ushort crcShadow, byte board = BOARD)
        {
            return new BlpFrame(response, (byte)tv, 2, Descriptor(tv, crc, crcShadow, board));
        }

        /// <summary>
        /// An image file: signature, talk version, jumper byte, descriptor, then the blocks; the
        /// header checksum covers the whole file but its own two bytes.
        /// </summary>
        public static byte[] ImageFile(byte[] image, byte board = BOARD, TalkVersion tv = TalkVersion.Defualt17)
        {
            var crc = ChipconCrc.Compute(image, 0, image.Length);
            var header = new byte[FileImage.HEADER_SIZE];
            var fields = new byte[] { 0x53, 0x4D, 0x43, (byte)tv, 2 }.Concat(Descriptor(tv, crc, crc, board)).ToArray();
            fields.CopyTo(header, 0);
            var file = header.Concat(image).ToArray();
            BitConverter.GetBytes(Crc16.Compute(file, FileImage.HEADER_CRC_POSITION)).CopyTo(file, FileImage.HEADER_CRC_POSITION);
            return file;
        }

        public static byte[] Blocks(int count)
        {
            return Enumerable.Range(0, count * FileImage.DATA_BLOCK_SIZE).Select(i => (byte)(i * 7 + 3)).ToArray();
        }

        public static string WriteTemp(byte[] file)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".smcbin");
            File.WriteAllBytes(path, file);
            return path;
        }
    }
}
