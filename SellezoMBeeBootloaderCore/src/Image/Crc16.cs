/*
 * Table-driven reflected CRC-16 with polynomial 0xA001 (0x8005 bit-reversed) and zero start value,
 * used for the firmware file checksum. The static constructor fills the 256-entry table once. Both
 * Compute overloads run the same byte update and skip the two bytes at the given checksum
 * position, so a buffer can be checked with its stored checksum still in place.
 */
namespace Sellezo.MBee.BootloaderCore.Image
{
    public static class Crc16
    {
        private static readonly ushort[] _table;
        static Crc16()
        {
            _table = new ushort[256];
            ushort temp, a;
            for (ushort i = 0; i < _table.Length; i++)
            {
                temp = 0;
                a = (ushort)i;
                for (byte j = 0; j < 8; ++j)
                {
                    // One bit is processed per pass, low bit first, so each entry is the register
                    // update for one input byte.
                    if (((temp ^ a) & 0x0001) != 0)
                    {
                        temp = (ushort)((temp >> 1) ^ 0xA001);
                    }
                    else
                    {
                        temp >>= 1;
                    }
                    a >>= 1;
                }
                _table[i] = temp;
            }
        }

        public static ushort Compute(byte[] headerData, byte[] imageData, int headerCheckSumPosition)
        {
            ushort check = 0;
            for (int i = 0; i < headerData.Length; i++)
            {
                // The header pass skips its checksum bytes, and the image pass continues from the
                // same register, so the result covers header and image as one stream.
                if (i == headerCheckSumPosition || i == headerCheckSumPosition + 1) continue;
                var index = (byte)(check ^ headerData[i]);
                check = (ushort)((check >> 8) ^ _table[index]);
            }

            for (int i = 0; i < imageData.Length; i++)
            {
                var index = (byte)(check ^ imageData[i]);
                check = (ushort)((check >> 8) ^ _table[index]);
            }
            return check;
        }
        public static ushort Compute(byte[] data, int headerCheckSumPosition)
        {
            ushort check = 0;
            for (int i = 0; i < data.Length; i++)
            {
                if (i == headerCheckSumPosition || i == headerCheckSumPosition + 1) continue;
                var index = (byte)(check ^ data[i]);
                check = (ushort)((check >> 8) ^ _table[index]);
            }
            return check;
        }
        private static bool IsOdd(int i)
        {
            return i % 2 != 0;
        }
        /// <summary>
        /// Low-bit test that SELLEZO_Defs uses to decode the boot jumper byte.
        /// </summary>
        internal static bool IsOdd(byte b)
        {
            return (b & 0x1) != 0;
        }

    }
}
