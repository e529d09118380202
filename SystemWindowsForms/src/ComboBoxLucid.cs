/*
 * Draws a dark, owner-painted dropdown-list combo box. OnPaint draws the closed face through a
 * cached ComboResizer layout, and OnDrawItem draws each entry of the open list. OnPaint also
 * chooses the face text from the placeholder, the selected item, or the Empty text. OnDrawItem
 * reports the focus state of the edit part, stores it in _onFocus, and OnPaint then uses it to
 * pick the highlight brushes. The control creates the brushes and the crop format once, shares
 * them between both paint paths, and releases them in Dispose.
 */
using System.Drawing;
using System.Drawing.Text;

namespace System.Windows.Forms
{
    public class ComboBoxLucid : ComboBox
    {
        public string Empty { get; set; } = "Empty";
        public ComboBoxLucid()
            : base()
        {
            // DropDownList removes the editable text box, so the face only shows text.
            // OwnerDrawFixed makes the list raise OnDrawItem at a fixed item height.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawMode = DrawMode.OwnerDrawFixed;
            // UserPaint hands the whole face to OnPaint. ResizeRedraw repaints everything on
            // resize. AllPaintingInWmPaint together with double buffering keeps the separate
            // background erase from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // LineLimit drops a line that only partly fits, and character trimming cuts long text
            // at the edge of the rectangle instead of wrapping it.
            _cropFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.LineLimit)
            {
                Trimming = StringTrimming.Character
            };
        }
        /// <summary>
        /// Stops a second Dispose call from disposing the shared brushes and format again.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// The disabled and normal backgrounds use the same color, so only the dark text brush
        /// marks a disabled control.
        /// </summary>
        private readonly Brush _disabledBgndBrush = new SolidBrush(Color.FromArgb(48, 52, 52));
        private readonly Brush _disabledTextBrush = new SolidBrush(Color.FromArgb(16, 16, 16));
        private readonly Brush _focusBgndBrush = new SolidBrush(SystemColors.Highlight);
        private readonly Brush _focusTextBrush = new SolidBrush(Color.FromArgb(248, 248, 248));
        private readonly Brush _normalBgndBrush = new SolidBrush(Color.FromArgb(48, 52, 52));
        private readonly Brush _normalTextBrush = new SolidBrush(Color.FromArgb(248, 248, 248));

        private string _notSelected = "Not selected";
        public string NotSelected
        {
            get => _notSelected;
            set
            {
                _notSelected = value;
                // A repaint is needed only while the placeholder is on screen, meaning nothing is
                // selected.
                if (this.SelectedIndex == -1)
                    this.Invalidate();
            }
        }

        private string _suffix = string.Empty;
        public string Suffix
        {
            get => _suffix;
            set
            {
                // An equal value is ignored, so assigning the same suffix causes no repaint.
                if (_suffix != value)
                {
                    _suffix = value;
                    this.Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Layout is measured on the first paint and again only when the client rectangle
            // changes, using this paint's Graphics to measure the font.
            if ((_combo == null) || _combo.ResizeRequired(this.ClientRectangle))
                _combo = new ComboResizer(e.Graphics, this.ClientRectangle, this.Font);

            // draw combo itself
            string text;
            // With no selection the placeholder is shown; otherwise the selected item's display
            // text is shown.
            if (this.SelectedIndex == -1)
                text = NotSelected;
            else if (this.Items.Count > 0)
            {
                text = this.GetItemText(this.SelectedItem);
                // The suffix is added only on the face and never in the dropdown list. For
                // example, item "9600" with suffix "bps" shows as "9600 bps".
                if (!string.IsNullOrEmpty(Suffix))
                    text += " " + Suffix;
            }
            else
                text = Empty;
            Brush bgndBrush, textBrush;
            if (this.Enabled)
            {
                // _onFocus is written by OnDrawItem when the edit part is drawn, not by focus
                // events.
                if (_onFocus)
                {
                    bgndBrush = _focusBgndBrush;
                    textBrush = _focusTextBrush;
                }
                else
                {
                    bgndBrush = _normalBgndBrush;
                    textBrush = _normalTextBrush;
                }
            }
            else
            {
                bgndBrush = _disabledBgndBrush;
                textBrush = _disabledTextBrush;
            }
            // The arrow is filled with the text brush, so it follows the same enabled and focus
            // colors.
            _combo.Draw(e.Graphics, text, this.Font, bgndBrush, textBrush, _cropFormat);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // With UserPaint the edit part is not drawn here; only the focus flag is recorded,
            // and a change of it requests a full repaint.
            if (e.State.HasFlag(DrawItemState.ComboBoxEdit))
            {
                // Repaints only when the focus state changes; a host that raises this request on
                // every paint would otherwise repaint without end.
                var onFocus = e.State.HasFlag(DrawItemState.Focus);
                if (_onFocus != onFocus)
                {
                    _onFocus = onFocus;
                    this.Invalidate();
                }
            }
            else
            {
                // An index of -1 means there is no item to draw, so nothing is painted.
                if (e.Index > -1)
                {
                    // draw dropdown item
                    Brush bndgBrush, textBrush;
                    string itemText = this.GetItemText(this.Items[e.Index]);
                    // Selected marks the highlighted row of the open list, which reuses the focus
                    // brushes.
                    if (e.State.HasFlag(DrawItemState.Selected))
                    {
                        bndgBrush = _focusBgndBrush;
                        textBrush = _focusTextBrush;
                    }
                    else
                    {
                        bndgBrush = _normalBgndBrush;
                        textBrush = _normalTextBrush;
                    }
                    e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                    e.Graphics.FillRectangle(bndgBrush, e.Bounds);
                    // List rows use the same no-wrap, character-trimmed format as the face.
                    e.Graphics.DrawString(itemText, e.Font, textBrush, (RectangleF)e.Bounds, _cropFormat);
                }
            }
        }

        /// <summary>
        /// The base control is disposed first. After that, the owned GDI objects are released
        /// exactly once, whichever value disposing has.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (!_disposed)
            {
                _disposed = true;
                _disabledBgndBrush.Dispose();
                _disabledTextBrush.Dispose();
                _focusBgndBrush.Dispose();
                _focusTextBrush.Dispose();
                _normalBgndBrush.Dispose();
                _normalTextBrush.Dispose();

                _cropFormat.Dispose();
            }
        }

        private bool _onFocus = false;
        /// <summary>
        /// Null until the first paint; replaced whenever the client size changes.
        /// </summary>
        private ComboResizer _combo = null;
        private readonly StringFormat _cropFormat = null;
    }
}
