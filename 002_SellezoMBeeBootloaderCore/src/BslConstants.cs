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
    /// Represents a sing possible OFD BSL "virtual" command.
    /// Used for binary image and communication frame data validation.
    /// </summary>
    public enum BlpCommand : byte
    {
        /// <summary>
        /// Non-valid command.
        /// </summary>
        Unknown = 0x00,

        /// <summary>
        /// Frame header signature.
        /// </summary>
        Ping = 0x10,

        /// <summary>
        /// Write a block in SmartBasding (one of the program stages).
        /// </summary>
        SbWrite = 0x11,

        /// <summary>
        /// Read data at specific address (Image data from inside Flash memory).
        /// </summary>
        SbRead = 0x12,

        /// <summary>
        /// Finale the SmartBonding (one of the program stages).
        /// </summary>
        SbFinalize = 0x13,

        /// <summary>
        /// Set parameter.
        /// </summary>
        SbSetParam = 0x14,

        /// <summary>
        /// Erases the firmware image from the inside Flash memory.
        /// </summary>
        SbEraseFlash = 0x15,

        /// <summary>
        /// Reads the Device Build-time Settings parameter.
        /// </summary>
        IpReadParam = 0x16,

        /// <summary>
        /// Writes the Device Build-time Settings parameter.
        /// </summary>
        IpWriteParam = 0x17,

        /// <summary>
        /// Writes the Tx Power to the different Device Build-time Setting parameters.
        /// </summary>
        WriteTxPower = 0x18,

        /// <summary>
        /// Ping response.
        /// </summary>
        PingRsp = 0x90,

        /// <summary>
        /// Write a block response.
        /// </summary>
        SbWriteRsp = 0x91,

        /// <summary>
        /// Read data response.
        /// </summary>
        SbReadRsp = 0x92,

        /// <summary>
        /// Finale response.
        /// </summary>
        SbFinalizeRsp = 0x93,

        /// <summary>
        /// Set parameter response.
        /// </summary>
        SbSetParamRsp = 0x94,

        /// <summary>
        /// Erases the firmware image from the inside Flash memory response.
        /// </summary>
        SbEraseFlashRsp = 0x95,

        /// <summary>
        /// Reads the Device Build-time Settings parameter response.
        /// </summary>
        IpReadParamRsp = 0x96,

        /// <summary>
        /// Writes the Device Build-time Settings parameter response.
        /// </summary>
        IpWriteParamRsp = 0x97,

        /// <summary>
        /// Writes the Tx Power to the different Device Build-time Setting parameters response.
        /// </summary>
        WriteTxPowerRsp = 0x98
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
        PageA_1980 = 0x03
    }
}
