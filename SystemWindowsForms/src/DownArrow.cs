/*
 * Computes a downward triangle as wide as the given width and half as tall, centered vertically
 * near the right edge of a rectangle. It also exposes a reserved Width, twice the triangle width,
 * that callers keep clear of text.
 */
using System.Drawing;

namespace System.Windows.Forms
{
    internal class DownArrow
    {
        private const float DEFAULT_WIDTH = 10;
        internal DownArrow(Rectangle r, float width = DEFAULT_WIDTH)
        {
            var size = new SizeF(width, width / 2);
            // With the default of 10, the reserved width is 20.
            this.Width = (int)Math.Ceiling(width * 2);
            // The triangle ends half its width short of the right edge. For a rectangle at X 0 and
            // 99 wide this gives left 84, right 94 and tip 89.
            var left = r.X + r.Width - (size.Width * 1.5f);
            var top = r.Y + (r.Height - size.Height) / 2;
            var right = left + size.Width;
            var middle =left + (size.Width / 2);
            var bottom = top + size.Height;
            this.Polygon = new PointF[]
            {
                new PointF(left, top),
                new PointF(right, top),
                new PointF(middle, bottom)
            };
        }

        public int Width { get; }
        public PointF[] Polygon { get; }
    }
}
