/*
 * Checks the bootloader frame layer. It covers byte layout and XOR checksum, request/response
 * pairing, and how RxSplitter joins split input, returns several frames from one read and drops
 * corrupt ones. It also covers how the debug splitter reports or throws, the build stamp packing
 * and the two CRCs against fixed values.
 */
namespace Sellezo.MBee.DumblFour.Tests
{
    using System;
    using System.Linq;
    using System.Text;
    using Sellezo.MBee.BootloaderCore;
    using Sellezo.MBee.BootloaderCore.Frame;
    using Sellezo.MBee.BootloaderCore.Frame.PortComm;
    using Sellezo.MBee.BootloaderCore.Image;
    using Xunit;

    public class FrameTests
    {
        /// <summary>
        /// A bare ping request frame, reused as the valid frame around the corrupt ones.
        /// </summary>
        private static readonly byte[] Ping = new BlpFramePing().FrameBuffer;
        /// <summary>
        /// A one-byte write response at address 0x0030, a second frame distinct from Ping.
        /// </summary>
        private static readonly byte[] Write = new BlpFrame(BlpCommand.SbWriteRsp, 0x0030, new byte[] { 9 }).FrameBuffer;

        [Fact]
        public void AFrameIsLaidOutWithAnXorChecksum()
        {
            var frame = new BlpFrame(BlpCommand.SbWriteReq, 0x0230, new byte[] { 1, 2, 3 });

            // Layout: start byte 0xFE, payload length 3, command 0x11, address low byte 0x30 then
            // high byte 0x02, payload, then the XOR of every byte after the start byte.
            Assert.Equal(new byte[] { 0xFE, 3, 0x11, 0x30, 0x02, 1, 2, 3, 3 ^ 0x11 ^ 0x30 ^ 0x02 ^ 1 ^ 2 ^ 3 }, frame.FrameBuffer);
            Assert.True(BlpFrame.VerifyChecksum(frame.FrameBuffer));
            // A frame built with null payload has none, and asking for it throws.
            Assert.Throws<InvalidOperationException>(() => new BlpFrame(BlpCommand.PingReq, 0, null).GetPayloadBytes());
        }

        [Fact]
        public void ARequestPairsWithItsResponse()
        {
            Assert.Equal(BlpCommand.IpReadRsp, BlpCommand.IpReadReq.ToResponse());
            // Only requests map to a response; a response or an unknown code such as 0x19 throws.
            Assert.Throws<ArgumentException>(() => BlpCommand.PingRsp.ToResponse());
            Assert.Throws<ArgumentException>(() => ((BlpCommand)0x19).ToResponse());
            Assert.True(BlpCommand.PingRsp.IsResponse(BlpCommand.PingReq));
            Assert.False(BlpCommand.SbWriteRsp.IsResponse(BlpCommand.PingReq));
        }

        [Fact]
        public void AFrameSplitAcrossCallsIsJoined()
        {
            var splitter = new RxSplitter();

            // The first four bytes are not yet a whole frame, so the splitter holds them and
            // returns nothing.
            Assert.Empty(splitter.DataReceived(Write.Take(4).ToArray()));
            // A read that returned no bytes adds none.
            Assert.Empty(splitter.DataReceived(Write, 0));
            // The remaining bytes complete the held ones into the same frame, byte for byte.
            Assert.Equal(Write, Assert.Single(splitter.DataReceived(Write.Skip(4).ToArray())).FrameBuffer);
        }

        [Fact]
        public void SeveralFramesInOneCallAreAllReturned()
        {
            // The two bytes before the first start byte are skipped.
            var frames = new RxSplitter().DataReceived(new byte[] { 0x00, 0x42 }.Concat(Ping).Concat(Write).ToArray());

            Assert.Equal(new[] { Ping, Write }, frames.Select(f => f.FrameBuffer));
        }

        [Theory]
        [InlineData("checksum")]
        [InlineData("length")]
        [InlineData("command")]
        public void ACorruptFrameIsDroppedAndTheNextOneKept(string fault)
        {
            var bad = (byte[])Ping.Clone();
            switch (fault)
            {
                case "checksum": bad[bad.Length - 1] ^= 0xFF; break;
                // A length byte of 65 with too few bytes behind it.
                case "length": bad = new byte[] { 0xFE, 65, 0x10, 0, 0, 0, 0 }; break;
                // 0x33 is not a known command code.
                case "command": bad[2] = 0x33; break;
            }

            // The start of a further frame follows and must not take the valid one's place.
            var frames = new RxSplitter().DataReceived(bad.Concat(Write).Concat(Ping.Take(3)).ToArray());

            // Only Write comes back; the three trailing Ping bytes stay held as an unfinished
            // frame.
            Assert.Equal(Write, Assert.Single(frames).FrameBuffer);
        }

        [Fact]
        public void TheDebugSplitterReportsACorruptFrame()
        {
            var bad = (byte[])Ping.Clone();
            bad[bad.Length - 1] ^= 0xFF;
            var splitter = new RxSplitterDebug();
            InvalidFrameDataException reported = null;
            // With a subscriber, the debug splitter hands the error to the event, so DataReceived
            // returns normally.
            splitter.FrameCorrupted += (s, e) => reported = e.Error;

            splitter.DataReceived(bad);

            Assert.Equal("Wrong BlpFrame checksum.", reported.Message);
            // The error carries the dropped bytes, here the whole corrupt frame.
            Assert.Equal(bad, reported.Garbage);
        }

        [Fact]
        public void TheDebugSplitterThrowsWithNoSubscriber()
        {
            var bad = (byte[])Ping.Clone();
            bad[2] = 0x33;

            // Without a subscriber, the same kind of error is thrown instead.
            var ex = Assert.Throws<InvalidFrameDataException>(() => new RxSplitterDebug().DataReceived(bad));
            Assert.Equal("Unknown BlpCommand [0x33].", ex.Message);
        }

        [Fact]
        public void BuildStampPacksDaysAndHalfSeconds()
        {
            var stamp = BuildStamp.FromDate(new DateTime(2011, 1, 11, 12, 0, 1));

            // The high 16 bits hold 10, the days since 2011-01-01, and the low bits hold 21600,
            // the half-seconds in 12 hours. The odd second at 12:00:01 is dropped.
            Assert.Equal((10u << 16) + 21600, stamp.PacketStamp);
            // Decoding gives back 12:00:00, since the odd second does not fit in half-seconds.
            Assert.Equal(new DateTime(2011, 1, 11, 12, 0, 0), BuildStamp.FromStamp(stamp.PacketStamp).BuildDate);
        }

        [Fact]
        public void ChecksumsMatchTheirKnownValues()
        {
            // "123456789" is the usual check string for 16-bit CRCs.
            var check = Encoding.ASCII.GetBytes("123456789");

            Assert.Equal(0xBB3D, Crc16.Compute(check, -2));
            Assert.Equal(0x31C3, ChipconCrc.Compute(check, 0, check.Length));
            // Four zero bytes are inserted at offset 2 and the same 0x31C3 results, so the four
            // bytes from offset 2 on, the CRC and its shadow, are left out of the sum.
            Assert.Equal(0x31C3, ChipconCrc.ComputeExcludeCrcShadow(check.Take(2).Concat(new byte[4]).Concat(check.Skip(2)).ToArray(), 2));
        }
    }
}
