namespace Sellezo.MBee.BootloaderCore
{
    using System.ComponentModel;

    /// <summary>
    /// Values are single protocol bytes; the gaps between 0x11, 0x15 and 0x81 are not defined
    /// members, so casting an unlisted byte yields an unnamed value.
    /// </summary>
    public enum TalkVersion : byte
    {
        /// <summary>
        /// Unknown version.
        /// </summary>
        [Description("Unknown value")]
        Unknown = 0x00,

        /// <summary>
        /// Initial CC2530 OFD BSL implementation.
        /// </summary>
        [Description("First CC2530")]
        FirstOnCC2530 = 0x11,

        /// <summary>
        /// CC430 OFD BSL implementation.
        /// </summary>
        [Description("CC430/CC110 FlashErase, IPs")]
        Defualt15 = 0x15,

        /// <summary>
        /// CC430 OFD BSL implementation, still no iCache.
        /// </summary>
        [Description("BSL exit on Finalize")]
        Defualt16 = 0x16,

        /// <summary>
        /// CC430 OFD BSL implementation, still no iCache and FlashErase on SbFinalize, Problem with Extenders solved.
        /// </summary>
        [Description("TxPower selection")]
        Defualt17 = 0x17,

        /// <summary>
        /// UNdocumented version.
        /// </summary>
        [Description("RITAnchor (not supported)")]
        TV_ANCHOR_SENSOR = 0x81

    }

    /// <summary>
    /// Represents the current event: is Bootload TX Jumper is closed while powering the device
    /// or not.
    /// </summary>
    public enum BootJumperState : byte
    {
        /// <summary>
        /// Neither closed nor open.
        /// </summary>
        Unknown = 0x00,

        /// <summary>
        /// Bootloader tx Jumper is closed while the device powering.
        /// </summary>
        Closed = 0x01,

        /// <summary>
        /// Bootloader tx Jumper is open while the device powering
        /// </summary>
        Open = 0x02
    }

    /// <summary>
    /// Represents three of four Cc430 device regions with the device information parameters.
    /// </summary>
	public enum Cc430IPsIndex : byte
	{
        /// <summary>
        /// Area D.
        /// </summary>
        PageD_1800 = 0x00,

        /// <summary>
        /// Area C.
        /// </summary>
        PageC_1180 = 0x01,

        /// <summary>
        /// Area B.
        /// </summary>
        PageB_1900 = 0x02,

        /// <summary>
        /// Area A.
        /// </summary>
        PageA_1980 = 0x03,

        /// <summary>
        /// The page holding the SerialStar868 network address record.
        /// </summary>
        LapMnaSerialStar868 = PageD_1800
    }
}
