/*
 * Checks ProgressBarLucid's range rules: a value past Maximum throws, lowering Maximum pulls Value
 * down to it, and changing the width raises Resize.
 */
namespace Sellezo.MBee.DumblFour.Tests
{
    using System;
    using System.Windows.Forms;
    using Xunit;

    public class ProgressBarLucidTests
    {
        [Fact]
        public void AValueOutsideTheRangeIsRefused()
        {
            using (var bar = new ProgressBarLucid { Maximum = 100 })
            {
                Assert.Throws<ArgumentOutOfRangeException>(() => bar.Value = 101);
            }
        }

        [Fact]
        public void ANewRangeClampsTheValue()
        {
            using (var bar = new ProgressBarLucid { Maximum = 100, Value = 80 })
            {
                // Lowering Maximum from 100 to 50 under a value of 80 clamps Value to 50 instead
                // of throwing.
                bar.Maximum = 50;

                Assert.Equal(50, bar.Value);
            }
        }

        [Fact]
        public void AResizeRaisesTheResizeEvent()
        {
            using (var bar = new ProgressBarLucid())
            {
                var raised = false;
                bar.Resize += (s, e) => raised = true;

                bar.Width += 10;

                Assert.True(raised);
            }
        }
    }
}
