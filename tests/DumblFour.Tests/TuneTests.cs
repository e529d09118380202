namespace Sellezo.MBee.DumblFour.Tests
{
    using Sellezo.MBee.BootloaderCore;
    using Sellezo.MBee.BootloaderCore.Bootstrap;
    using Sellezo.MBee.BootloaderCore.Bootstrap.DeviceBuildType;
    using Sellezo.MBee.BootloaderCore.Bootstrap.NetAddressing;
    using Sellezo.MBee.BootloaderCore.Bootstrap.TransmitterPower;
    using Sellezo.MBee.BootloaderCore.Frame;
    using Xunit;

    public class TuneTests
    {
        private static readonly byte[] Address = { 0x01, 0x12, 0x34, 0x01, 0xAB, 0xCD, 0x00, 0x05 };

        [Fact]
        public void TheAddressIsReadFromItsInformationPage()
        {
            var port = new PortDouble { Responder = r => new BlpFrame(BlpCommand.IpReadRsp, r.WordAddress, Address) };

            var response = new BlpFrameIpRead(Cc430IPsIndex.LapMnaSerialStar868, 0, MnaSerialStar868.SIZE_OF).Request(port);
            var addr = new MnaSerialStar868(response.GetPayloadBytes(), 0);

            Assert.Equal(0x0000, port.Written[0].WordAddress);
            Assert.Equal(new byte[] { 8 }, port.Written[0].GetPayloadBytes());
            Assert.Equal(1, addr.NetId);
            Assert.Equal(0x1234, addr.SysId);
            Assert.Equal(1, addr.Loab);
            Assert.Equal(0xABCD, addr.MyId);
            Assert.Equal(5, addr.TxId);
            Assert.True(addr.Valid);
        }

        [Fact]
        public void AWrittenAddressIsSerializedAsRead()
        {
            var addr = new MnaSerialStar868(Address, 0);
            var frame = new BlpFrameIpWrite(Cc430IPsIndex.PageB_1900, 3, addr.Serialize());

            Assert.Equal(0x0203, frame.WordAddress);
            Assert.Equal(Address, frame.GetPayloadBytes());
            Assert.Equal(addr, new MnaSerialStar868(frame.GetPayloadBytes(), 0));
        }

        [Fact]
        public void EachAddressFieldHasItsRange()
        {
            var addr = new MnaSerialStar868(Address, 0);
            Assert.False(new MnaSerialStar868(Address, 0) { MyId = 0xFFFF }.ValidMyId);
            Assert.True(new MnaSerialStar868(Address, 0) { TxId = 0xFFFF }.ValidTxId);
            Assert.False(new MnaSerialStar868(Address, 0) { TxId = 0 }.ValidTxId);
            Assert.False(new MnaSerialStar868(Address, 0) { NetId = 0xFF }.ValidNetId);
            Assert.False(new MnaSerialStar868(Address, 0) { SysId = 0 }.ValidSysId);
            Assert.False(new MnaSerialStar868(Address, 0) { Loab = 2 }.Valid);
            Assert.NotEqual(addr, new MnaSerialStar868(Address, 0) { Loab = 2 });
        }

        [Fact]
        public void UartAndTxPowerRequestsCarryTheirValues()
        {
            var setParams = new BlpFrameSetParams(TalkVersion.Defualt17, 4, 1);
            var txPower = new BlpFrameWriteTxPower(0xC1);

            Assert.Equal(BlpCommand.SetParamReq, setParams.CommandId);
            Assert.Equal((byte)TalkVersion.Defualt17, setParams.WaLo);
            Assert.Equal(new byte[] { 4, 1 }, setParams.GetPayloadBytes());
            Assert.Equal(BlpCommand.WriteTxPowerReq, txPower.CommandId);
            Assert.Equal(new byte[] { 0xC1 }, txPower.GetPayloadBytes());
        }

        [Fact]
        public void TxPowerListsFollowTheBoard()
        {
            Assert.Equal(" 10", TxPower.GetListDbm(0x40)[0xC1]);
            Assert.Null(TxPower.GetListDbm(0x20));
            Assert.Throws<InvalidProjectConstantException>(() => TxPower.GetListDbm(0x99));
            Assert.Throws<InvalidProjectConstantException>(() => TxPower.GetDescriptor(0x40, 0x81));
        }

        [Fact]
        public void OnlyPowersAboveTheClaimedOnesWarn()
        {
            Assert.True(TxPower.GetDescriptor(0x4C, 0x81).ClaimingWarning);
            Assert.False(TxPower.GetDescriptor(0x4C, 0x6B).ClaimingWarning);
        }

        [Fact]
        public void TheRoleDecidesWhichSettingsAreWritten()
        {
            Assert.Equal(DbtSettings.All, Role.GetDescriptor(0x18, 0x18).Settings);
            Assert.Equal(DbtSettings.NetworkAddress | DbtSettings.TxPower, Role.GetDescriptor(0x14, 0x12).Settings);
            Assert.Equal(DbtSettings.None, Role.GetDescriptor(0x02, 0x01).Settings);
        }
    }
}
