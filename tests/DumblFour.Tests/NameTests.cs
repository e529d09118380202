/*
 * Checks the lookup tables that turn board, project and role ids into display names, refuse ids
 * they do not list, and map a board id to its microcontroller family.
 */
namespace Sellezo.MBee.DumblFour.Tests
{
    using Sellezo.MBee.BootloaderCore.Bootstrap;
    using Sellezo.MBee.BootloaderCore.Bootstrap.DeviceBuildType;
    using Xunit;

    public class NameTests
    {
        [Fact]
        public void KnownIdsGiveNames()
        {
            Assert.Equal("MBee-868-3.0", Board.GetName(0x40));
            Assert.Equal("SerialStar-868", Project.GetName(0x18));
            Assert.Equal("Modem", Role.GetDescriptor(0x18, 0x18).Name);
            // A role is looked up by a pair of ids, not one: the same second id 0x06 gives
            // different names under first ids 0x08 and 0x0F.
            Assert.Equal("Range Extender", Role.GetDescriptor(0x08, 0x06).Name);
            Assert.Equal("Reserves", Role.GetDescriptor(0x0F, 0x06).Name);
        }

        [Fact]
        public void UnknownIdsAreRefused()
        {
            // The refusal message carries the rejected id in hex, as "Unknown [0x99]" shows. Zero
            // is refused as well, so it is not treated as a wildcard.
            Assert.Equal("Unknown [0x99]", Assert.Throws<InvalidProjectConstantException>(() => Board.GetName(0x99)).Message);
            Assert.Throws<InvalidProjectConstantException>(() => Board.GetName(0x00));
            Assert.Throws<InvalidProjectConstantException>(() => Project.GetName(0x00));
            Assert.Throws<InvalidProjectConstantException>(() => Project.GetName(0x0E));
            // Changing either id of the working pair 0x18/0x18 to one the table lacks throws, so
            // both halves of the pair must be known.
            Assert.Throws<InvalidProjectConstantException>(() => Role.GetDescriptor(0x18, 0x01));
            Assert.Throws<InvalidProjectConstantException>(() => Role.GetDescriptor(0x0E, 0x18));
        }

        [Fact]
        public void TheBoardIdNamesTheChipFamily()
        {
            // One board id for each of the four families named here.
            Assert.Equal(McuFamily.CC430, Board.GetFamily(0x40));
            Assert.Equal(McuFamily.CC1310, Board.GetFamily(0x67));
            Assert.Equal(McuFamily.CC1110, Board.GetFamily(0x44));
            Assert.Equal(McuFamily.CC2530, Board.GetFamily(0x31));
        }
    }
}
