/*
 * Drives FormMain's private EraseFirmware against a scripted port and checks the frames it sends
 * and the status it shows.
 */
namespace Sellezo.MBee.DumblFour.Tests
{
    using System.Linq;
    using Sellezo.MBee.BootloaderCore;
    using Sellezo.MBee.BootloaderCore.Frame;
    using Xunit;

    public class EraseTests
    {
        [Fact]
        public void EraseIsSentAndTheModulePolledAgain()
        {
            using (var h = new FormMainHarness())
            {
                // Pings get a descriptor whose CRC and shadow are 0xFFFF, the erased value. Every
                // other request gets a bare response of the matching command.
                h.Port.Responder = r => r.CommandId == BlpCommand.PingReq
                    ? Module.DescriptorFrame(BlpCommand.PingRsp, TalkVersion.Defualt17, 0xFFFF, 0xFFFF)
                    : new BlpFrame(r.CommandId.ToResponse(), 0, null);

                h.Call("EraseFirmware");

                // The second ping re-reads the module after erasing, which is what turns the image
                // label to "Empty".
                Assert.Equal(new[] { BlpCommand.PingReq, BlpCommand.FlashEraseReq, BlpCommand.PingReq }, h.Port.Written.Select(f => f.CommandId).ToArray());
                Assert.Equal("Empty", h.Text("lblMImage"));
                Assert.Equal("Done", h.Status);
            }
        }

        [Fact]
        public void AModuleOlderThanVersion21IsNotErased()
        {
            using (var h = new FormMainHarness())
            {
                // Every request gets a descriptor at TalkVersion.FirstOnCC2530, so the first ping
                // already rules out erasing.
                h.Port.Responder = r => Module.DescriptorFrame(BlpCommand.PingRsp, TalkVersion.FirstOnCC2530, 1, 1);

                h.Call("EraseFirmware");

                // Only the first ping goes out. The erase is refused before any erase frame is
                // written.
                Assert.Equal(BlpCommand.PingReq, Assert.Single(h.Port.Written).CommandId);
                Assert.Equal("Module does not support a required action", h.Status);
            }
        }
    }
}
