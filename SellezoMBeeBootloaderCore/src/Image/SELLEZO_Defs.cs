/*
 * Bootloader descriptor that puts two bytes, talk version and boot jumper state, in front of the
 * BSL_Defs fields. It is read either from a file header at an offset, or from a ping-type
 * response, where those two bytes come from the frame's WA field.
 */
using Sellezo.MBee.BootloaderCore.Bootstrap;

namespace Sellezo.MBee.BootloaderCore.Image
{
    public class SELLEZO_Defs : BSL_Defs
    {
        const int INHERITED = 2;

        public static new int SizeOf(TalkVersion tv)
        {
            var size = BSL_Defs.SizeOf(tv);
            size += INHERITED;
            return size;
        }

        public SELLEZO_Defs(byte[] data, int offset)
            : this(data[offset], data[offset + 1], data, offset + INHERITED)
        {

        }

        public SELLEZO_Defs(byte tv, byte bj, byte[] data, int offset)
            : base(data, offset, (TalkVersion)tv)
        {

            TalkVersion = (TalkVersion)tv;
            // Jumper byte 0 means Unknown, an odd value Closed and any other value Open, e.g. 3 is
            // Closed and 2 is Open.
            if (bj == 0)
            {
                BootJumperState = BootJumperState.Unknown;
            }
            else
            {
                BootJumperState = Crc16.IsOdd(bj) ? BootJumperState.Closed : BootJumperState.Open;
            }
        }

        public BootJumperState BootJumperState { get; private set; }
        public TalkVersion TalkVersion { get; private set; }


    }
}
