using Sellezo.MBee.BootloaderCore.Bootstrap;
using System;

namespace Sellezo.MBee.BootloaderCore.Image
{
    public class BSL_Defs : MtVersion, IImagePresented
    {
        private const int CRC_LEN = 2;
        private const int BUILD_TSTP_LEN = 4;
        private const int UART_CONFG_LEN = 2;

        /// <summary>
        /// Layout: CRC(2), CRC shadow(2), MtVersion fields, build stamp(4), UART config(2); its
        /// size depends on the talk version.
        /// </summary>
        public static int SizeOf(TalkVersion tv)
        {
            int size;
            size = CRC_LEN; //CRC
            size += CRC_LEN; //CRC_SHADOW
            size += MtVersion.SizeOf(tv);//BSL_DescriptorFieldsExt
            size += BUILD_TSTP_LEN; //BuildStamp
            size += UART_CONFG_LEN; //UartConfig
            return size;

        }


        public BSL_Defs(byte[] data, int offset, TalkVersion tv)
            : base(data, offset + CRC_LEN + CRC_LEN, tv)
        {
            Crc = BitConverter.ToUInt16(data, offset);
            offset += CRC_LEN;

            CrcShadow = BitConverter.ToUInt16(data, offset);
            offset += CRC_LEN;

            // Skips over the fields the base class has already read.
            offset += MtVersion.SizeOf(tv);

            BuildStamp = BuildStamp.FromStamp(BitConverter.ToUInt32(data, offset));
            offset += BUILD_TSTP_LEN;

            // Byte order is baud-rate index first, then flow control.
            UartConfig = new UartConfig(data[offset], data[offset + 1]);
        }

        //CRC of the sellezo.lib from +3 to VectorTableShadow
        public ushort Crc { get; }
        //CRC of the sellezo.lib from +3 to VectorTableShadow whith CRC and CRC_SHADOW fields eliminated.
        public ushort CrcShadow { get; }

        public BuildStamp BuildStamp { get; }

        public UartConfig UartConfig { get; }

        public bool FlashImagePresented
        {
            get
            {
                // Both CRC fields erased (0xFF) means no image; an image is present
                // when the CRC is non-zero and equals the CRC shadow.
                if (Crc == ushort.MaxValue && CrcShadow == ushort.MaxValue) return false;
                // A CRC of zero is never treated as a valid image.
                return Crc != 0 && Crc == CrcShadow;
            }
        }
    }
}
