/*
 * Flat progress bar that paints itself. It draws a background with an optional one-pixel underline
 * for the unfilled part, and a fill from the left whose width is proportional to (value − min) /
 * (max − min). A Value change invalidates only the strip between the old and new fill widths,
 * while a range change or a resize invalidates the whole control. When the value is at the minimum
 * in the designer, the bar paints fully filled so ForeColor can be previewed.
 */
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    public class ProgressBarLucid : Control
    {
        public ProgressBarLucid()
        {
            // Double buffering combined with UserPaint keeps partial repaints free of flicker.
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        [DefaultValue(typeof(Color), "32, 32, 32")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color UnderlineColor { get; set; } = Color.FromArgb(32, 32, 32);

        private int _min;
        [DefaultValue(0)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int Minimum
        {
            get { return _min; }
            set
            {
                // Minimum and Maximum are always checked as a pair by InitRange, so an invalid
                // pair throws and leaves both values unchanged.
                if (_min != value)
                    InitRange(value, _max);
            }
        }

        private int _max = 100;
        [DefaultValue(100)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int Maximum
        {
            get { return _max; }
            set
            {
                if (_max != value)
                    InitRange(_min, value);
            }
        }

        private int _value = 0;
        [DefaultValue(0)]
        [Bindable(true)]
        public int Value
        {
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    // The range is checked only when the value actually changes, and the setter
                    // never clamps.
                    if (value < _min || value > _max)
                        throw new System.ArgumentOutOfRangeException("Value", @"The specified value is greater than Maximum or less than Minimum property.");

                    int oldValue = _value;
                    _value = value;
                    // For example, with min 0, max 100 and width 200, a change from 25 to 50
                    // invalidates X 50 with width 50.
                    Rectangle rect = GetUpdateRectangle(oldValue);
                    this.Invalidate(rect);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = ClientRectangle;
            // At the maximum the fill covers the whole control, so the background and underline
            // are skipped.
            if (_value < _max)
            {
                using (SolidBrush brush = new SolidBrush(BackColor))
                    e.Graphics.FillRectangle(brush, rect);
                // The underline is the bottom pixel row and is drawn only when its color differs
                // from the background.
                if (UnderlineColor != BackColor)
                    using (Pen pen = new Pen(UnderlineColor))
                        e.Graphics.DrawLine(pen, rect.X, rect.Y + rect.Height - 1, rect.X + rect.Width - 1, rect.Y + rect.Height - 1);
            }
            // At the minimum there is no fill.
            if (_value > _min)
            {
                // Only the width is replaced, so the fill keeps the client's origin and height.
                rect.Width = WidthFor(_value);
                using (SolidBrush brush = new SolidBrush(ForeColor))
                    e.Graphics.FillRectangle(brush, rect);
            }
            else if (VisSupHelper.InDesignMode)
            {
                // In design view, with the value at the minimum, the whole control is filled so
                // the fore color shows.
                using (SolidBrush brush = new SolidBrush(ForeColor))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }

        // Forces redrawing when resized.
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The fill width scales with the client width, so every pixel may change after a
            // resize.
            this.Invalidate();
        }

        // Removes the Text from the built-in set of data bindable properties.
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        // Determines which areas of the control need to be updated.
        private Rectangle GetUpdateRectangle(int oldvalue)
        {
            // Get the new and old widths.
            int newWidth = WidthFor(_value);
            int oldWidth = WidthFor(oldvalue);

            // Create a Rectangle representing the area
            // that needs updating.
            Rectangle rect = new Rectangle();
            // Covers the strip between the two widths whether the bar grew or shrank.
            if (newWidth > oldWidth)
            {
                rect.X = oldWidth;
                rect.Width = newWidth - oldWidth;
            }
            else
            {
                rect.X = newWidth;
                rect.Width = oldWidth - newWidth;
            }
            // The strip starts at Y 0 and spans the full height.
            rect.Height = Height;

            // Return the rectangle.
            return rect;
        }

        // Sets the range of allowable values.
        private void InitRange(int min, int max)
        {
            // Zero is allowed for both bounds. max must be strictly greater than min, so (5, 5)
            // throws.
            if (min < 0)
                throw new System.ArgumentOutOfRangeException("min", @"Value must be greater than zero.");
            if (max < 0)
                throw new System.ArgumentOutOfRangeException("max", @"Value must be greater than zero.");
            if (max <= min)
                throw new System.ArgumentOutOfRangeException("max", @"'max' value must be greater than 'min'");

            _min = min;
            _max = max;

            // The value is clamped directly, bypassing the Value setter; the full Invalidate below
            // covers the redraw.
            if (_value < _min)
                _value = _min;
            else if (_value > _max)
                _value = _max;

            this.Invalidate();
        }

        // Returns the appropriate width (in pixels) for the box
        // to fit inside the control, given the value and the range.
        private int WidthFor(int value)
        {
            // InitRange guarantees max > min, so the divisor is never zero. The result is
            // truncated; for example, width 199 with value 1 in 0..3 gives 66.
            float percent = ((float)(value - _min))
                / ((float)(_max - _min));
            return (int)(ClientRectangle.Width * percent);
        }
    }
}
