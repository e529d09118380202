/*
 * Exercises the settings window for the modem role and the tables behind it. ReadWindow wires a
 * PortDouble that answers parameter reads with the fixed Address bytes, acknowledges writes, and
 * answers every other request with a descriptor frame. It then runs the private read handler.
 * Tests change controls, run the write handler the same way and inspect the written frames. The
 * later tests check address ranges, hex field width, Tx power lists and which settings a role
 * allows.
 */
namespace Sellezo.MBee.DumblFour.Tests
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Sellezo.MBee.BootloaderCore;
    using Sellezo.MBee.BootloaderCore.Bootstrap;
    using Sellezo.MBee.BootloaderCore.Bootstrap.DeviceBuildType;
    using Sellezo.MBee.BootloaderCore.Bootstrap.NetAddressing;
    using Sellezo.MBee.BootloaderCore.Bootstrap.TransmitterPower;
    using Sellezo.MBee.BootloaderCore.Frame;
    using Xunit;

    public class TuneTests
    {
        /// <summary>
        /// Handlers and fields are reached by reflection, so renaming them breaks these tests at
        /// run time, not at compile time.
        /// </summary>
        private const BindingFlags PRIVATE = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>NetId 01, SysId 1234, Loab 01, MyId ABCD, TxId 0005.</summary>
        private static readonly byte[] Address = { 0x01, 0x12, 0x34, 0x01, 0xAB, 0xCD, 0x00, 0x05 };

        /// <summary>
        /// The window as FormMain's Tune button makes it, read from a module that holds firmware,
        /// runs at 115200 without flow control, sends at 10 dBm and has the address above.
        /// </summary>
        private static FormTuneSerialStar ReadWindow(PortDouble port)
        {
            // Read and write responses echo the request's word address. ToResponse turns any other
            // request, such as ping or set-parameter, into its response id. The equal non-zero CRC
            // pair 0x1234 makes the module count as holding firmware.
            port.Responder = r =>
                r.CommandId == BlpCommand.IpReadReq ? new BlpFrame(BlpCommand.IpReadRsp, r.WordAddress, Address)
                : r.CommandId == BlpCommand.IpWriteReq ? new BlpFrame(BlpCommand.IpWriteRsp, r.WordAddress, null)
                : Module.DescriptorFrame(r.CommandId.ToResponse(), TalkVersion.Defualt17, 0x1234, 0x1234);
            var form = new FormTuneSerialStar(port);
            Click(form, "BtnRead_Click");
            return form;
        }

        private static void Click(FormTuneSerialStar form, string handler)
        {
            // Handlers receive a null sender and empty args.
            typeof(FormTuneSerialStar).GetMethod(handler, PRIVATE).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static T Field<T>(FormTuneSerialStar form, string name) => (T)FormMainHarness.Field(form, name);

        [Fact]
        public void ReadFillsTheWindowAndWriteSendsOnlyTheChangedGroups()
        {
            var port = new PortDouble();
            using (var form = ReadWindow(port))
            {
                Assert.Equal("115200", Field<ComboBox>(form, "cboBaudRate").Text);
                Assert.Equal("None", Field<ComboBox>(form, "cboFlowControl").Text);
                // 0xC1 is the Tx power byte in Module.Descriptor, and the combo keeps that raw
                // byte as SelectedValue.
                Assert.Equal((byte)0xC1, Field<ComboBox>(form, "cboTxPower").SelectedValue);
                Assert.Equal("ABCD", Field<NumericUpDownHex>(form, "nudMyId").Text);
                Assert.Equal("1234", Field<NumericUpDownHex>(form, "nudSysId").Text);
                // The read asks for 8 bytes, the length of Address.
                Assert.Equal(new byte[] { 8 }, port.Written.Single(f => f.CommandId == BlpCommand.IpReadReq).GetPayloadBytes());

                port.Written.Clear();
                // Only baud rate and MyId are changed; flow control, power and the other address
                // fields stay as read.
                Field<ComboBox>(form, "cboBaudRate").SelectedValue = (byte)0;
                Field<NumericUpDownHex>(form, "nudMyId").Text = "42";
                Click(form, "BtnWrite_Click");

                // The write pings again, sends one set-parameter frame, re-reads the address block
                // and writes it back. After baud value 0 is selected, the set-parameter frame's
                // two payload bytes are both zero.
                Assert.Equal(new[] { BlpCommand.PingReq, BlpCommand.SetParamReq, BlpCommand.IpReadReq, BlpCommand.IpWriteReq },
                    port.Written.Select(f => f.CommandId).ToArray());
                Assert.Equal(new byte[] { 0, 0 }, port.Written[1].GetPayloadBytes());
                // Only bytes 4 and 5 change: text "42" is taken as hex 0x0042 and written high
                // byte first. The field is then shown padded to four digits.
                Assert.Equal(new byte[] { 0x01, 0x12, 0x34, 0x01, 0x00, 0x42, 0x00, 0x05 }, port.Written[3].GetPayloadBytes());
                Assert.Equal("0042", Field<NumericUpDownHex>(form, "nudMyId").Text);
                foreach (var label in new[] { "lblBaudRateDescription", "lblTxPowerDescription", "lblMyIdDescription" })
                    Assert.Equal("saved", Field<Label>(form, label).Text);
                // The port is closed again after the write.
                Assert.False(port.IsOpen);
            }
        }

        [Fact]
        public void AnInvalidAddressIsShownAndNotWritten()
        {
            var port = new PortDouble();
            using (var form = ReadWindow(port))
            {
                // MyId 0 is out of range. The description label shows the allowed range at once,
                // and the write stops with a status message before any address write is sent.
                Field<NumericUpDownHex>(form, "nudMyId").Value = 0;
                Assert.Equal("1...FFFE", Field<Label>(form, "lblMyIdDescription").Text);

                Click(form, "BtnWrite_Click");

                Assert.Equal("Wrong addressing", Field<Label>(form, "lblStatus").Text);
                Assert.DoesNotContain(port.Written, f => f.CommandId == BlpCommand.IpWriteReq);
            }
        }

        [Fact]
        public void AFourByteFieldTakesFourByteValues()
        {
            // With HexByteLength 4 the field accepts the full 32-bit maximum and shows eight hex
            // digits.
            using (var nud = new NumericUpDownHex { HexByteLength = 4 })
            {
                nud.Value = 0xFFFFFFFF;

                Assert.Equal("FFFFFFFF", nud.Text);
            }
        }

        [Fact]
        public void EachAddressFieldHasItsRange()
        {
            // Each copy starts from the valid Address and changes one field, so a wrong flag
            // points at that field. MyId rejects 0xFFFF, while TxId accepts 0xFFFF but rejects 0.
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
        public void TxPowerListsFollowTheBoard()
        {
            // Lists are keyed by the raw power byte and hold padded dBm text. Board 0x20 has no
            // list and gives null, while an unknown board throws. A byte missing from a known
            // board's list also throws.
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
            // Settings is a DbtSettings flag set. Pair 0x18/0x18 allows all groups, 0x14/0x12
            // allows only address and power, and 0x02/0x01 allows none.
            Assert.Equal(DbtSettings.All, Role.GetDescriptor(0x18, 0x18).Settings);
            Assert.Equal(DbtSettings.NetworkAddress | DbtSettings.TxPower, Role.GetDescriptor(0x14, 0x12).Settings);
            Assert.Equal(DbtSettings.None, Role.GetDescriptor(0x02, 0x01).Settings);
        }
    }
}
