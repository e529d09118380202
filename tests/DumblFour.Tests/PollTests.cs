/*
 * Checks the ping exchange, both through the main window's Ping and through BlpFramePing.Request
 * on a PortDouble. The double answers synchronously inside Write, so each test sets Responder
 * before the call. Leaving it unset gives no answer at all, which exercises the timeout path.
 * Descriptor frames come from Module, with the CRC pair chosen per case.
 */
namespace Sellezo.MBee.DumblFour.Tests
{
    using System;
    using Sellezo.MBee.BootloaderCore;
    using Sellezo.MBee.BootloaderCore.Frame;
    using Sellezo.MBee.BootloaderCore.Image;
    using Xunit;

    public class PollTests
    {
        [Fact]
        public void PollShowsTheModule()
        {
            using (var h = new FormMainHarness())
            {
                // Both CRCs set to 0xFFFF make the image label read Empty.
                h.Port.Responder = r => Module.DescriptorFrame(BlpCommand.PingRsp, TalkVersion.Defualt17, 0xFFFF, 0xFFFF);

                h.Call("Ping");

                // Exactly one frame, the ping request, is written, and the port is closed again
                // when the poll ends.
                Assert.Equal(BlpCommand.PingReq, Assert.Single(h.Port.Written).CommandId);
                Assert.Equal("MBee-868-3.0", h.Text("lblMModuleName"));
                Assert.Equal("Defualt17", h.Text("lblMTalkVersion"));
                Assert.Equal("Empty", h.Text("lblMImage"));
                Assert.Equal("Done", h.Status);
                Assert.False(h.Port.IsOpen);
            }
        }

        /// <summary>
        /// Equal CRCs give Present, except that 0xFFFF/0xFFFF gives Empty. Unequal CRCs give
        /// Broken, and so does 0x0000/0x0000.
        /// </summary>
        [Theory]
        [InlineData(0x1234, 0x1234, "Present")]
        [InlineData(0xFFFF, 0xFFFF, "Empty")]
        [InlineData(0x1234, 0x4321, "Broken")]
        [InlineData(0x0000, 0x0000, "Broken")]
        public void TheImageIsPresentOnlyWithEqualNonZeroCrcs(int crc, int crcShadow, string shown)
        {
            using (var h = new FormMainHarness())
            {
                h.Port.Responder = r => Module.DescriptorFrame(BlpCommand.PingRsp, TalkVersion.Defualt17, (ushort)crc, (ushort)crcShadow);

                h.Call("Ping");

                Assert.Equal(shown, h.Text("lblMImage"));
            }
        }

        [Fact]
        public void APollWithoutAnswerShowsTheModuleIsNotResponding()
        {
            using (var h = new FormMainHarness())
            {
                // The default Responder returns null, so no frame ever arrives.
                h.Call("Ping");

                Assert.Equal("Module is not responding", h.Status);
            }
        }

        [Fact]
        public void ThePingCarriesTheTalkVersionAndReadsTheJumperState()
        {
            // The module answers with Defualt16 while the request carries Defualt17 in WaLo. This
            // tells the version sent apart from the version reported.
            var port = new PortDouble { Responder = r => Module.DescriptorFrame(BlpCommand.PingRsp, TalkVersion.Defualt16, 1, 1) };

            var defs = (SELLEZO_Defs)new BlpFramePing().Request(port);

            Assert.Equal((byte)TalkVersion.Defualt17, port.Written[0].WaLo);
            Assert.Equal(TalkVersion.Defualt16, defs.TalkVersion);
            // The frame's jumper byte 2 reads as Open, while the hand-built SELLEZO_Defs with 3
            // reads as Closed.
            Assert.Equal(BootJumperState.Open, defs.BootJumperState);
            Assert.Equal(BootJumperState.Closed, new SELLEZO_Defs(0x17, 3, Module.Descriptor(TalkVersion.Defualt17, 1, 1), 0).BootJumperState);
            Assert.Equal(Module.BOARD, defs.BoardHwId);
        }

        [Fact]
        public void AResponseToAnotherCommandIsIgnored()
        {
            // A reply carrying the wrong command id never completes the request, so Request ends
            // in TimeoutException.
            var port = new PortDouble { Responder = r => new BlpFrame(BlpCommand.SbWriteRsp, 0, null) };

            Assert.Throws<TimeoutException>(() => new BlpFramePing().Request(port));
        }

        [Fact]
        public void OnlyAFrameWithADescriptorCastsToSellezoDefs()
        {
            // The cast needs a ping response with a full descriptor. A read response with 16 bytes
            // throws, and so does a ping response whose 15-byte payload is too short.
            Assert.Throws<InvalidCastException>(() => (SELLEZO_Defs)new BlpFrame(BlpCommand.SbReadRsp, 0, new byte[16]));
            Assert.Throws<InvalidCastException>(() => (SELLEZO_Defs)new BlpFrame(BlpCommand.PingRsp, 0x17, 0, new byte[15]));
        }
    }
}
