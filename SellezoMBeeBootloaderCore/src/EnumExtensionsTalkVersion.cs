/*
 * Decides which TalkVersion values are accepted and which two versions can work together; a value
 * is supported when it is a named member other than Unknown or TV_ANCHOR_SENSOR.
 */
namespace Sellezo.MBee.BootloaderCore
{
    public static class EnumExtensionsTalkVersion
    {

        public static bool IsSupported(this TalkVersion item)
        {
            var isSupported = false;
            var isDefined = System.Enum.IsDefined(typeof(TalkVersion), item);
            if (isDefined && (item != TalkVersion.Unknown) && (item != TalkVersion.TV_ANCHOR_SENSOR))
                isSupported = true;
            return isDefined && isSupported;
        }

        public static bool IsCompatible(this TalkVersion item, TalkVersion other)
        {
            if (!item.IsSupported() || !other.IsSupported())
                return false;

            if (item == other)
                return true;

            // Two different supported versions are compatible only when both numeric values exceed
            // 17, e.g. 18 and 20 pass, 17 and 18 do not.
            if ((byte)item > 17 && (byte)other > 17)
                return true;

            return false;
        }
    }
}
