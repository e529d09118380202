/*
 * Runs FormMain's private flash and port-change jobs against a scripted module. Each test opens an
 * image file through the harness, sets a responder on the port double, calls the job, and then
 * checks the frames the form wrote and what it shows. The tests cover a full flash with
 * verification, a block CRC mismatch, a wrong board, an old talk version and device changes during
 * a session or under a dialog.
 */
namespace Sellezo.MBee.DumblFour.Tests
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Sellezo.MBee.BootloaderCore;
    using Sellezo.MBee.BootloaderCore.Frame;
    using Sellezo.MBee.BootloaderCore.Image;
    using Sellezo.WinClassic.ComPortNotificator;
    using Xunit;

    public class FlashTests
    {
        private const int BLOCKS = 4;
        /// <summary>
        /// Four 64-byte blocks, as GoodCrc and the write checks below read them.
        /// </summary>
        private static readonly byte[] Image = Module.Blocks(BLOCKS);
        /// <summary>
        /// The CRC of the whole image, which the finalize answer reports as the module's CRC.
        /// </summary>
        private static readonly ushort ImageCrc = ChipconCrc.Compute(Image, 0, Image.Length);

        /// <summary>
        /// Answers as a module of the given version and board; a read answers the CRC that
        /// blockCrc gives for the block.
        /// </summary>
        private static Func<BlpFrame, BlpFrame> ModuleAnswers(TalkVersion tv, byte board, Func<int, ushort> blockCrc)
        {
            // Each request is answered with its paired response command. Ping and finalize answers
            // carry a descriptor; reads carry a CRC; everything else gets a bare frame that echoes
            // the address.
            return r =>
            {
                var response = r.CommandId.ToResponse();
                switch (r.CommandId)
                {
                    case BlpCommand.PingReq: return Module.DescriptorFrame(response, tv, 0xFFFF, 0xFFFF, board);
                    // A block's frames use word address block*16, so dividing gives the block
                    // index, e.g. address 32 → block 2.
                    case BlpCommand.SbReadReq: return new BlpFrame(response, r.WordAddress, BitConverter.GetBytes(blockCrc(r.WordAddress / 16)));
                    // The finalize answer reports ImageCrc as both CRC and shadow, and the form
                    // then shows it in lblMCrc.
                    case BlpCommand.SbFinalizeReq: return Module.DescriptorFrame(response, tv, ImageCrc, ImageCrc, board);
                    default: return new BlpFrame(response, r.WordAddress, null);
                }
            };
        }

        /// <summary>
        /// Computes the CRC of one 64-byte slice, e.g. block 2 covers bytes 128 to 191.
        /// </summary>
        private static ushort GoodCrc(int block) => ChipconCrc.Compute(Image, block * 64, 64);

        /// <summary>
        /// Loads the file through the form's private OpenFileImage, and only then gives the port
        /// its responder.
        /// </summary>
        private static FormMainHarness OpenImage(byte[] file, Func<BlpFrame, BlpFrame> module)
        {
            var h = new FormMainHarness();
            h.Call("OpenFileImage", Module.WriteTemp(file));
            h.Port.Responder = module;
            return h;
        }

        private static void Flash(FormMainHarness h, bool verify)
        {
            // Calls the private Flash directly on the test thread. It passes a plain
            // SynchronizationContext, a token that never cancels and an unsignalled event; only
            // the verify flag varies between tests.
            h.Call("Flash", new SynchronizationContext(), false, verify, true, CancellationToken.None, new AutoResetEvent(false));
        }

        [Fact]
        public void FlashErasesWritesVerifiesAndFinalizes()
        {
            using (var h = OpenImage(Module.ImageFile(Image), ModuleAnswers(TalkVersion.Defualt17, Module.BOARD, GoodCrc)))
            {
                Flash(h, verify: true);

                var commands = h.Port.Written.Select(f => f.CommandId).ToArray();
                // Expected order: ping, erase, all four writes, then all four verifying reads, and
                // finalize last.
                var expected = new[] { BlpCommand.PingReq, BlpCommand.FlashEraseReq }
                    .Concat(Enumerable.Repeat(BlpCommand.SbWriteReq, BLOCKS))
                    .Concat(Enumerable.Repeat(BlpCommand.SbReadReq, BLOCKS))
                    .Concat(new[] { BlpCommand.SbFinalizeReq }).ToArray();
                Assert.Equal(expected, commands);

                var writes = h.Port.Written.Where(f => f.CommandId == BlpCommand.SbWriteReq).ToArray();
                for (var i = 0; i < BLOCKS; i++)
                {
                    // Block addresses step by 16 words: 0, 16, 32, 48.
                    Assert.Equal(i * 16, writes[i].WordAddress);
                    Assert.Equal(Image.Skip(i * 64).Take(64), writes[i].GetPayloadBytes());
                }

                var finalize = h.Port.Written.Last();
                // The finalize frame names the last block, (4-1)*16 = 48, not the block count.
                Assert.Equal((BLOCKS - 1) * 16, finalize.WordAddress);
                Assert.Equal(new byte[] { 1 }, finalize.GetPayloadBytes());
                Assert.Equal("Present", h.Text("lblMImage"));
                Assert.Equal(ImageCrc.ToString("X4"), h.Text("lblMCrc"));
                Assert.Equal("Done", h.Status);
            }
        }

        /// <summary>
        /// The system's port list becomes ports, and the notificator reports port as arrived or
        /// gone.
        /// </summary>
        private static void DeviceChanged(FormMainHarness h, bool arrival, string port, params string[] ports)
        {
            // The harness's FormMain owns this notificator, and the test feeds it changes by hand
            // instead of waiting for its timer.
            var notificator = (CpnForDesktop)h.Field("_notificator");
            // PortNames has a private setter, so the new port list is set through reflection.
            typeof(CpnForDesktop).GetProperty("PortNames").SetValue(notificator, ports);
            // Calls the form's handler directly, as the notificator's event would.
            h.Call("Notificator_DeviceChanged", notificator, new CpnDeviceChangedEventArgs(arrival, new[] { port }));
        }

        private static bool Enabled(FormMainHarness h, string control) => ((Control)h.Field(control)).Enabled;

        [Fact]
        public void DeviceChangesDuringTheSessionLeaveItsControlsAlone()
        {
            using (var h = new FormMainHarness())
            {
                h.Call("OpenFileImage", Module.WriteTemp(Module.ImageFile(Image)));
                // Starts the session state in which the port controls are switched off.
                h.Call("PreventRecurrence");

                // ttyNEW arrives while the session runs; the list still holds the selected
                // ttyDOUBLE.
                DeviceChanged(h, true, "ttyNEW", "ttyDOUBLE", "ttyNEW");
                // A device change must not switch any of these controls back on mid-session.
                Assert.False(Enabled(h, "cboPort") || Enabled(h, "btnPoll") || Enabled(h, "btnTune"));

                // The session's port goes, and with it the selection.
                DeviceChanged(h, false, "ttyDOUBLE", "ttyNEW");
                // After the session ends, only the port list comes back. With no port selected,
                // flash, poll and tune stay off.
                h.Call("RestoreVitalActivity");
                Assert.True(Enabled(h, "cboPort"));
                Assert.False(Enabled(h, "btnFlash") || Enabled(h, "btnPoll") || Enabled(h, "btnTune"));
            }
        }

        [Fact]
        public void ADeviceChangeUnderADialogKeepsThePortAndItsButtons()
        {
            using (var h = new FormMainHarness())
            using (var about = new FormAbout())
            {
                // Shown fires while ShowDialog is running, so the device change arrives while a
                // modal dialog is open over the main window.
                about.Shown += (s, e) =>
                {
                    DeviceChanged(h, true, "ttyNEW", "ttyDOUBLE", "ttyNEW");
                    about.Close();
                };
                // The main window must be shown to own the dialog.
                h.Form.Show();
                about.ShowDialog(h.Form);

                // The selection survives the port-list refresh, and poll and tune stay enabled.
                Assert.Equal("ttyDOUBLE", ((ComboBox)h.Field("cboPort")).SelectedItem);
                Assert.True(Enabled(h, "btnPoll") && Enabled(h, "btnTune"));
            }
        }

        [Fact]
        public void ABlockWithAnotherCrcStopsTheFlashBeforeFinalize()
        {
            // Block 2 reads back one more than its true CRC; every other block matches.
            using (var h = OpenImage(Module.ImageFile(Image), ModuleAnswers(TalkVersion.Defualt17, Module.BOARD, b => (ushort)(GoodCrc(b) + (b == 2 ? 1 : 0)))))
            {
                // Reads come after all writes, so the mismatch surfaces during verification and
                // Flash throws.
                var ex = Assert.Throws<FirmwareConstraintsException>(() => Flash(h, verify: true));

                Assert.Equal(2, ex.HResult);
                Assert.DoesNotContain(h.Port.Written, f => f.CommandId == BlpCommand.SbFinalizeReq);
            }
        }

        [Fact]
        public void AnImageForAnotherBoardIsRefusedAndTheModuleShown()
        {
            // The file is made for board 0x4C while the module reports Module.BOARD, so the check
            // fails right after the first ping.
            using (var h = OpenImage(Module.ImageFile(Image, board: 0x4C), ModuleAnswers(TalkVersion.Defualt17, Module.BOARD, GoodCrc)))
            {
                var ex = Assert.Throws<FirmwareConstraintsException>(() => Flash(h, verify: true));

                Assert.Equal("Firmware image is not compatible with target module", ex.Message);
                Assert.Equal(BlpCommand.PingReq, Assert.Single(h.Port.Written).CommandId);
                // The refused flash still leaves the pinged module's name on screen.
                Assert.Equal("MBee-868-3.0", h.Text("lblMModuleName"));
            }
        }

        [Fact]
        public void AModuleOlderThanVersion21GetsNoEraseFrame()
        {
            // The image carries the module's own talk version, so the compatibility check passes
            // and only the erase step depends on the version.
            var file = Module.ImageFile(Image, tv: TalkVersion.FirstOnCC2530);
            using (var h = OpenImage(file, ModuleAnswers(TalkVersion.FirstOnCC2530, Module.BOARD, GoodCrc)))
            {
                // Without verification no reads are sent, so finalize follows the writes directly.
                Flash(h, verify: false);

                Assert.DoesNotContain(h.Port.Written, f => f.CommandId == BlpCommand.FlashEraseReq);
                Assert.Equal(BlpCommand.SbFinalizeReq, h.Port.Written.Last().CommandId);
            }
        }

        [Fact]
        public void AShortLastBlockIsRefused()
        {
            // A write frame whose data is 100 bytes instead of one 64-byte block is refused when
            // it is built.
            Assert.Throws<ArgumentOutOfRangeException>(() => new BlpFrameWrite(1, new byte[100]));
        }

        [Fact]
        public void TalkVersionsAreSupportedAndCompatibleByTheirRules()
        {
            Assert.True(TalkVersion.Defualt17.IsSupported());
            Assert.False(TalkVersion.Unknown.IsSupported());
            Assert.False(TalkVersion.TV_ANCHOR_SENSOR.IsSupported());
            // A raw value outside the named versions is not supported.
            Assert.False(((TalkVersion)0x42).IsSupported());

            // Compatibility is not plain equality: Defualt15 accepts Defualt17, yet FirstOnCC2530
            // rejects Defualt15.
            Assert.True(TalkVersion.Defualt15.IsCompatible(TalkVersion.Defualt17));
            Assert.True(TalkVersion.FirstOnCC2530.IsCompatible(TalkVersion.FirstOnCC2530));
            Assert.False(TalkVersion.FirstOnCC2530.IsCompatible(TalkVersion.Defualt15));
            Assert.False(TalkVersion.Defualt17.IsCompatible(TalkVersion.TV_ANCHOR_SENSOR));
        }
    }
}
