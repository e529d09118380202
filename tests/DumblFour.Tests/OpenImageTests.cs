/*
 * Drives image opening two ways. One is the main window's private OpenFileImage through
 * FormMainHarness, reading back its labels, status text and _flashImage field. The other is
 * FileImageDumb.Open called directly. Each file is built by Module.ImageFile and written to a temp
 * path, either whole or damaged one way per case, so that each refusal code can be matched.
 */
namespace Sellezo.MBee.DumblFour.Tests
{
    using System;
    using System.IO;
    using Sellezo.MBee.BootloaderCore;
    using Sellezo.MBee.BootloaderCore.Image;
    using Xunit;

    public class OpenImageTests
    {
        [Fact]
        public void OpenShowsTheImageHeader()
        {
            // Three blocks give 192 image bytes, so the CRC label is compared with ChipconCrc over
            // bytes 0 to 192 of a fresh Blocks(3), shown as four uppercase hex digits.
            var path = Module.WriteTemp(Module.ImageFile(Module.Blocks(3)));
            using (var h = new FormMainHarness())
            {
                h.Call("OpenFileImage", path);

                Assert.Equal("MBee-868-3.0", h.Text("lblFModuleName"));
                // The name label drops the directory and the .smcbin extension that WriteTemp
                // adds.
                Assert.Equal(Path.GetFileNameWithoutExtension(path), h.Text("lblFName"));
                Assert.Equal("SerialStar-868", h.Text("lblFProjectName"));
                Assert.Equal("Modem", h.Text("lblFDevTypeName"));
                Assert.Equal("Defualt17", h.Text("lblFTalkVersion"));
                Assert.Equal(ChipconCrc.Compute(Module.Blocks(3), 0, 192).ToString("X4"), h.Text("lblFCrc"));
                // TotalBlocks counts only the blocks after the header, and the file holds exactly
                // three.
                Assert.Equal(3, ((FileImageDumb)h.Field("_flashImage")).TotalBlocks);
            }
        }

        [Fact]
        public void AFileThatIsNotAnImageShowsTheReason()
        {
            // An all-zero file is refused without throwing out of the window: the status line
            // shows a message and _flashImage stays null.
            var path = Module.WriteTemp(new byte[200]);
            using (var h = new FormMainHarness())
            {
                h.Call("OpenFileImage", path);

                Assert.Equal("The file is not a firmware image or corrupted.", h.Status);
                Assert.Null(h.Field("_flashImage"));
            }
        }

        [Theory]
        [InlineData(InvalidFirmwareError.Length)]
        [InlineData(InvalidFirmwareError.Rest)]
        [InlineData(InvalidFirmwareError.Signature)]
        [InlineData(InvalidFirmwareError.SellezoHeaderSumm)]
        public void EachRefusalNamesItsCheck(InvalidFirmwareError expected)
        {
            // Each case breaks one thing in a valid two-block file: it is cut to 64 bytes, given
            // one trailing extra byte, given a wrong first signature byte, or has one bit flipped
            // at offset 100, which the header checksum covers.
            var file = Module.ImageFile(Module.Blocks(2));
            switch (expected)
            {
                case InvalidFirmwareError.Length: Array.Resize(ref file, 64); break;
                case InvalidFirmwareError.Rest: Array.Resize(ref file, file.Length + 1); break;
                case InvalidFirmwareError.Signature: file[0] = (byte)'X'; break;
                case InvalidFirmwareError.SellezoHeaderSumm: file[100] ^= 1; break;
            }

            var ex = Assert.Throws<FirmwareConstraintsException>(() => new FileImageDumb().Open(Module.WriteTemp(file)));
            // The refusal reason comes back as the exception's HResult, equal to the enum's
            // numeric value.
            Assert.Equal((int)expected, ex.HResult);
        }

        [Fact]
        public void AnImageForTheFirstCc2530VersionHasNoReservedByte()
        {
            var image = new FileImageDumb();
            // FirstOnCC2530 makes Module.Descriptor leave out the reserved byte. The build stamp
            // and UART fields therefore sit one byte earlier, and the reader must still find them
            // there.
            image.Open(Module.WriteTemp(Module.ImageFile(Module.Blocks(1), tv: TalkVersion.FirstOnCC2530)));

            Assert.Equal(Module.BOARD, image.Header.BoardHwId);
            Assert.Equal(BuildStamp.FromDate(new DateTime(2024, 3, 1, 10, 30, 0)), image.Header.BuildStamp);
            // The first UART byte written is 4, and it reads back as the baud rate index.
            Assert.Equal(4, image.Header.UartConfig.BaudRateIndex);
        }
    }
}
