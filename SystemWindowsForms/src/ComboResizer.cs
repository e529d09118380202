/*
 * Holds the layout of the combo face for one client rectangle. That layout is a fill area, a down
 * arrow at the right, and a text box to the left of the arrow, centered vertically. ComboBoxLucid
 * keeps one instance, creates a new one when ResizeRequired reports a different rectangle, and
 * calls Draw on every paint.
 */
using System.Drawing;

namespace System.Windows.Forms
{
    internal class ComboResizer
    {
        private readonly Rectangle _original;
        private readonly Rectangle _clientRectangle;
        private readonly DownArrow _arrow;
        private readonly RectangleF _textRectangle;

        internal ComboResizer(Graphics g, Rectangle r, Font f)
        {
            _original = r;
            // One pixel is taken off the width and height so the area ends on the last visible
            // pixel, in client coordinates starting at zero.
            _clientRectangle = new Rectangle(0, 0, r.Width - 1, r.Height - 1);
            _arrow = new DownArrow(_clientRectangle);

            // Only the height of this sample string is used, to give the text row the font's line
            // height.
            var textSize = g.MeasureString("COM12", f);
            var textX = 0;
            // Centers the text row and rounds up. For example, a client 23 high gives a height of
            // 22; with text 15 high that is (22 − 15) / 2 = 3.5, which becomes 4.
            var textY = (float)Math.Ceiling((_clientRectangle.Height - textSize.Height) / 2);
            // The text box stops where the space reserved for the arrow begins.
            var textW = _clientRectangle.Width - _arrow.Width;
            var textH = textSize.Height;
            _textRectangle = new RectangleF(textX, textY, textW, textH);
        }

        public void Draw(Graphics g, string text, Font f, Brush fillBrush, Brush textBrush, StringFormat format)
        {
            // draw combo itself
            g.FillRectangle(fillBrush, _clientRectangle);
            g.TextRenderingHint = Drawing.Text.TextRenderingHint.SystemDefault;
            g.DrawString(text, f, textBrush, _textRectangle, format);
            g.FillPolygon(textBrush, _arrow.Polygon);
        }

        public bool ResizeRequired(Rectangle r)
        {
            // Compares against the rectangle as passed in, not the one-pixel-smaller fill area.
            return (r != _original);
        }
    }
}
