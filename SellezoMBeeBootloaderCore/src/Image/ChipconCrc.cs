/*
 * Computes a 16-bit CRC with polynomial 0x1021 and zero start value in augmented form. Message
 * bits are shifted into the register MSB first, and two zero bytes are fed at the end to flush
 * them through. Compute covers a slice of an array, while ComputeExcludeCrcShadow covers a whole
 * image but leaves out four bytes at the CRC position.
 */
namespace Sellezo.MBee.BootloaderCore.Image
{
    /// <summary>
    /// CRC for Chipcon chips (CC2530).
    /// </summary>
    public static class ChipconCrc
    {
        public const int HAL_SB_CRC_ADDR = 0x90;
        /// <summary>
        /// Computes the CRC over the flash image, skipping the CRC and CRC shadow fields
        /// (4 bytes starting at <paramref name="crcPosition"/>).
        /// </summary>
        /// <param name="flashImageData">HalAppFlashImage</param>
        /// <param name="crcPosition">HAL_SB_CRC_ADDR?</param>
        public static ushort ComputeExcludeCrcShadow(byte[] flashImageData, int crcPosition)
        {
            ushort crc = 0;
            for (int i = 0; i < flashImageData.Length; i++)
            {
                if (i == crcPosition)
                {
                    // Skips four bytes: i += 3 plus the loop's i++ resume at crcPosition + 4, e.g.
                    // bytes 0x90 to 0x93 are left out for crcPosition 0x90.
                    i += 3;
                    continue;
                }

                crc = RunPoly(crc, flashImageData[i]);
            }
            // The two zero bytes push the last 16 message bits out of the register.
            crc = RunPoly(crc, 0);
            crc = RunPoly(crc, 0);
            return crc;
        }

        public static ushort Compute(byte[] data, int from, int len)
        {
            ushort crc = 0;
            for (int i = 0; i < len; i++)
            {
                crc = RunPoly(crc, data[from + i]);
            }
            crc = RunPoly(crc, 0);
            crc = RunPoly(crc, 0);
            return crc;
        }
        private static ushort RunPoly(ushort crc, byte val)
        {
            for (int i = 0; i < 8; i++)
            {
                // The bit shifted out of the top decides whether the polynomial is applied after
                // the next message bit is shifted in.
                int chk = (crc & 0x8000) > 0 ? 1 : 0;
                crc <<= 1;

                if ((val & 0x80) > 0)
                    crc |= 0x0001;

                if (chk == 1)
                    crc ^= 0x1021;

                val <<= 1;
            }
            return crc;
        }
    }
}
