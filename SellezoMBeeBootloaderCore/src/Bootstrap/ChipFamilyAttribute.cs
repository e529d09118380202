namespace Sellezo.MBee.BootloaderCore.Bootstrap
{
    using System;

    /// <summary>
    /// The description of the MCU family for every given MCU
    /// </summary>
    public class ChipFamilyAttribute : Attribute
    {
        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="family">The family.</param>
        public ChipFamilyAttribute(McuFamily family)
        {
            // Board.GetFamily reads this through the Chip enum member picked by the chip bits of a
            // board id.
            Family = family;
        }

        /// <summary>
        /// The MCU family of the chip.
        /// </summary>
        public McuFamily Family { get; }
    }
}
