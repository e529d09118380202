namespace Sellezo.MBee.BootloaderCore.Bootstrap
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// Board Base supports the functionality associated with the boards.
    /// </summary>
    /// <remarks>
    /// This class implements the basic methods and constants associated with the boards.
    /// </remarks>
    public static class Board
    {
        /// <summary>
        /// Bit mask of the frequency codes.
        /// </summary>
        private const byte _FREQ_MASK = 0xC0;

        /// <summary>
        /// Bit mask of the chip codes.
        /// </summary>
        private const byte _CHIP_MASK = 0x3C;

        /// <summary>
        /// Bit mask of the board revisions.
        /// </summary>
        private const byte _REVS_MASK = 0x03;

        #region List of known boards
        /// <summary>
        /// BslBoardID - Board Ids, used in the bootloader.
        /// </summary>
        public enum BslBoardID : byte
        {
            /// <summary>
            /// Unknown - contains invalid data..
            /// </summary>
            Unknown = 0x00,

            /// <summary>
            /// MBeeV20 - MBee-2.4-2.0.
            /// </summary>
            [Description("MBee-2.4-2.0")]
            MBeeV20 = 0x20,

            /// <summary>
            /// MBeeV21 - MBee-2.4-2.1.
            /// </summary>
            [Description("MBee-2.4-2.1")]
            MBeeV21 = 0x21,

            /// <summary>
            /// MBeeV30 - MBee-2.4-3.0.
            /// </summary>
            [Description("MBee - 2.4 - 3.0")]
            MBeeV30 = 0x30,

            /// <summary>
            /// MBeeV31 - MBee-2.4-3.1.
            /// </summary>
            [Description("MBee - 2.4 - 3.1")]
            MBeeV31 = 0x31,

            /// <summary>
            /// MBeeV20Cc430 - MBee-868-2.0.
            /// </summary>
            [Description("MBee-868-2.0")]
            MBeeV20Cc430 = 0x4C,

            /// <summary>
            /// MBeeV30Cc430 - MBee-868-3.0.
            /// </summary>
            [Description("MBee-868-3.0")]
            MBeeV30Cc430 = 0x40,

            /// <summary>
            ///  The EM_CC430F5137_900 board.
            /// </summary>
            [Description("MBee EM_CC430F5137_900")]
            EM_CC430F5137_900 = 0x41,

            /// <summary>
            /// MBeeV20Cc1110 - MBee S1G_2_0_CC1110_ext.
            /// </summary>
            [Description("MBee S1G_2_0_CC1110_ext")]
            MBeeV20Cc1110 = 0x48,

            /// <summary>
            /// MBeeV30Cc1110 - MBee S1G_3_0_CC1110_ext.
            /// </summary>
            [Description("MBee S1G_3_0_CC1110_ext")]
            MBeeV30Cc1110 = 0x44,

            /// <summary>
            /// MbpV10Cc430 - MBP-868-1.0.
            /// </summary>
            [Description("MBP-868-1.0")]
            MbpV10Cc430 = 0x5C,

            /// <summary>
            /// MBee868_30_SmartMeter2x
            /// </summary>
            [Description("MBee-868-3.0 on smart-meter 2.x")]
            MBee868_30_SmartMeter2x = 0x50,

            /// <summary>
            /// MBee868_20_SmartMeter2x
            /// </summary>
            [Description("MBee-868-2.0 on smart-meter 2.x")]
            MBee868_20_SmartMeter2x = 0x51,

            /// <summary>
            /// Mbp868_11_SmartMeter2x
            /// </summary>
            [Description("MBP-868-1.1 on smart-meter 2.x")]
            Mbp868_11_SmartMeter2x = 0x52,

            /// <summary>
            /// MBee868_30_SmartMeter3x
            /// </summary>
            [Description("MBee-868-3.0 on smart-meter 3.x")]
            MBee868_30_SmartMeter3x = 0x54,

            /// <summary>
            /// MBee868_20_SmartMeter3x
            /// </summary>
            [Description("MBee-868-2.0 on smart-meter 3.x")]
            MBee868_20_SmartMeter3x = 0x55,

            /// <summary>
            /// Mbp868_11_SmartMeter3x
            /// </summary>
            [Description("MBP-868-1.1 on smart-meter 3.x")]
            Mbp868_11_SmartMeter3x = 0x56,

            /// <summary>
            /// MBee868_40_SmartMeter4x
            /// </summary>
            [Description("Smart-meter 4.0")]
            MBee868_40_SmartMeter4x = 0x58,

            /// <summary>
            /// MBee_DUAL_33_CC1310
            /// </summary>
            [Description("MBee-DUAL-3.3 CC1310-868")]
            MBee_DUAL_33_CC1310 = 0x67,

            /// <summary>
            /// MBee_DUAL_33_CC1350
            /// </summary>
            [Description("MBee-DUAL-3.3 CC1350-868_2400")]
            MBee_DUAL_33_CC1350 = 0xEB
        }

        /// <summary>
        /// Chip IDs - Chip to use in the boards.
        /// </summary>
        private enum Chip : byte
        {
            /// <summary>
            /// CC2530F256/CC2591.
            /// </summary>
            [ChipFamily(McuFamily.CC2530)]
            CC2530F256_CC2591 = 0x20,

            /// <summary>
            /// CC2530F256/No AMP.
            /// </summary>
            [ChipFamily(McuFamily.CC2530)]
            CC2530F256_NO_AMP = 0x30,

            /// <summary>
            /// CC430F5137/No AMP
            /// </summary>
            [ChipFamily(McuFamily.CC430)]
            CC430F5137_NO_AMP = 0x00,

            /// <summary>
            /// CC1110F32/No AMP.
            /// </summary>
            [ChipFamily(McuFamily.CC1110)]
            CC1110F32_NO_AMP = 0x04,

            /// <summary>
            /// CC1110F32/CC1190
            /// </summary>
            [ChipFamily(McuFamily.CC1110)]
            CC1110F32_CC1190 = 0x08,

            /// <summary>
            /// CC430F5137/CC1190
            /// </summary>
            [ChipFamily(McuFamily.CC430)]
            CC430F5137_CC1190 = 0x0C,

            /// <summary>
            /// CC430F5137/RF3858
            /// </summary>
            [ChipFamily(McuFamily.CC430)]
            CC430F5137_RF3858 = 0x1C,

            /// <summary>
            /// MBee868 or MBP868 CC430F5137 on Smart-meter 2.x...
            /// </summary>
            [ChipFamily(McuFamily.CC430)]
            CC430F5137_SMART_METER_2_X = 0x10,

            /// <summary>
            /// MBee868 or MBP868 CC430F5137 on Smart-meter 3.x...
            /// </summary>
            [ChipFamily(McuFamily.CC430)]
            CC430F5137_SMART_METER_3_X = 0x14,

            /// <summary>
            /// MBee868 CC430F5137 on Smart-meter 4.x...
            /// </summary>
            [ChipFamily(McuFamily.CC430)]
            CC430F5137_SMART_METER_4_X = 0x18,

            /// <summary>
            /// MBeeDual CC1310
            /// </summary>
            [ChipFamily(McuFamily.CC1310)]
            CC1310_NO_AMP = 0x24,

            /// <summary>
            /// MBeeDual CC1350
            /// </summary>
            [ChipFamily(McuFamily.CC1350)]
            CC1350_NO_AMP = 0x28
        }

        /// <summary>
        /// Frequency codes
        /// </summary>
        private enum Freq : byte
        {
            /// <summary>
            /// 2.4 GHz - 0x00.
            /// </summary>
            FREQ_2400 = 0x00,

            /// <summary>
            /// 863-870 MHz - 0x40.
            /// </summary>
            FREQ_868 = 0x40,

            /// <summary>
            /// 433 MHz - 0x80.
            /// </summary>
            FREQ_433 = 0x80,

            /// <summary>
            /// 863-870 MHz / 2.4 GHz - 0xC0.
            /// </summary>
            FREQ_868_2400 = 0xC0
        }

        /// <summary>
        /// Codes revisions boards.
        /// </summary>
        private enum Revs : byte
        {
            /// <summary>
            /// Revisions use the two low bits, bits 1-0 of a board id.
            /// </summary>
            REV_0 = 0x00,
            REV_1 = 0x01,
            REV_2 = 0x02,
            REV_3 = 0x03
        }
        #endregion List of known boards

        /// <summary>
        /// Board dictionary containing all supported boards.
        /// </summary>
        private static readonly ReadOnlyDictionary<byte, string> _boardDictionary;

        /// <summary>
        /// Board constructor.
        /// </summary>
        static Board()
        {
            // Each code enum must fit its mask: frequency in bits 7-6, chip in bits 5-2, revision
            // in bits 1-0. A violation throws from the static constructor, and Board then fails on
            // first use. For example, 0x4C splits into freq 0x40, chip 0x0C and rev 0.
            CheckMask(typeof(Freq), _FREQ_MASK);
            CheckMask(typeof(Chip), _CHIP_MASK);
            CheckMask(typeof(Revs), _REVS_MASK);

            // Initialize dictionaries for boards
            _boardDictionary = new ReadOnlyDictionary<byte, string>(
                Enum.GetValues(typeof(BslBoardID))
                       .Cast<BslBoardID>()
                       .ToDictionary<BslBoardID, byte, string>(k => (byte)k, v => v.GetDescription()));
        }

        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        /// <param name="id">Initial id board.</param>
        /// <returns>Echo name of the board.</returns>
        /// <exception cref="InvalidProjectConstantException">The <paramref name="id"/> is not defined.</exception>
        public static string GetName(byte id)
        {
            // The check runs first so an unknown id gives InvalidProjectConstantException rather
            // than a dictionary lookup error.
            ThrowIfUnknown(id);
            return _boardDictionary[id];
        }

        /// <summary>
        /// Gets chip type for selected board.
        /// </summary>
        /// <param name="id">Initial id board.</param>
        /// <returns>Chip belonging to the board id.</returns>
        /// <exception cref="InvalidProjectConstantException">The <paramref name="id"/> is not defined.</exception>
        public static McuFamily GetFamily(byte id)
        {
            ThrowIfUnknown(id);
            // The chip code comes from bits 5-2 of the id. For example, 0x67 & 0x3C = 0x24, which
            // is CC1310_NO_AMP, so the family is CC1310.
            return ((Chip)(id & _CHIP_MASK)).GetAttribute<ChipFamilyAttribute>().Family;
        }

        private static void CheckMask(Type enumType, byte mask)
        {
            foreach (var value in Enum.GetValues(enumType))
            {
                // The mask is complemented after promotion to int, so any set bit outside it
                // fails. For example, value 0x40 against mask 0x3C leaves 0x40.
                if (((byte)value & ~mask) > 0)
                {
                    throw new ArgumentException("Value outside the bit mask in the enumeration " + enumType.Name);
                }
            }
        }

        /// <summary>
        /// Checks the given boards ID.
        /// </summary>
        /// <param name="id">Initial id board.</param>
        /// <exception cref="InvalidProjectConstantException">The <paramref name="id"/> is not defined.</exception>
        internal static void ThrowIfUnknown(byte id)
        {
            // Unknown (0x00) is a dictionary key, so zero has to be rejected explicitly.
            if (id == 0 || !_boardDictionary.ContainsKey(id))
            {
                var ex = new ArgumentOutOfRangeException(
                    "BoardID",
                    string.Format("BoardId:[0x{0:X2}] value not in BslBoardID enumeration range.", id));
                throw new InvalidProjectConstantException(string.Format("Unknown [0x{0:X2}]", id), ex);
            }
        }

        /// <summary>
        /// Get list boards.
        /// </summary>
        /// <returns>List boards.</returns>
        public static ReadOnlyDictionary<byte, string> GetList()
        {
            // Every call returns the same read-only instance.
            return _boardDictionary;
        }
    }
}
