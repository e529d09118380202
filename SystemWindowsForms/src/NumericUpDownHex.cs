/*
 * Hexadecimal NumericUpDown whose range is set by a byte count from 1 to 4, with a maximum from
 * 0xFF up to 0xFFFFFFFF. The displayed text is zero-padded to two hex digits per byte. The
 * UpdateEditText override writes that padded text whenever Hexadecimal is on. It reads the base
 * class's private initializing, currentValueChanged and currentValue fields by reflection, and
 * where a field is absent it falls back to always rewriting and to using Value.
 */
using System.ComponentModel;
using System.Reflection;

namespace System.Windows.Forms
{
    public class NumericUpDownHex : NumericUpDown
    {
        public NumericUpDownHex()
        {
            this.Hexadecimal = true;
            this.DecimalPlaces = 0;
            this.Minimum = decimal.Zero;
            this.Value = decimal.Zero;
            // The int[] holds the decimal's low, middle and high words plus flags, so this is 255
            // with scale 0.
            this.Maximum = new decimal(new int[] { 0xFF, 0, 0, 0 });
        }
        private int _hexByteLength = 1;

        [DefaultValue(1)]
        [Description("Number of bytes of value")]
        [RefreshProperties(RefreshProperties.Repaint)]        
        public int HexByteLength
        {
            get =>_hexByteLength;
            set
            {
                // Setting the current length again does nothing. Any accepted change resets Value
                // to zero.
                if (_hexByteLength != value)
                {
                    var previousLength = _hexByteLength;
                    _hexByteLength = value;
                    switch (_hexByteLength)
                    {
                        case 1:
                            this.Minimum = decimal.Zero;
                            // Value is zeroed before Maximum changes, so a smaller range never has
                            // to clamp a larger current value.
                            this.Value = decimal.Zero;
                            this.Maximum = new decimal(new int[] { 0xFF, 0, 0, 0 });
                            break;
                        case 2:
                            this.Minimum = decimal.Zero;
                            this.Value = decimal.Zero;
                            this.Maximum = new decimal(new int[] { 0xFFFF, 0, 0, 0 });
                            break;
                        case 3:
                            this.Minimum = decimal.Zero;
                            this.Value = decimal.Zero;
                            this.Maximum = new decimal(new int[] { 0xFFFFFF, 0, 0, 0 });
                            break;
                        case 4:
                            this.Minimum = decimal.Zero;
                            this.Value = decimal.Zero;
                            // unchecked keeps the all-ones bit pattern. Because the decimal reads
                            // its low word as unsigned, the maximum becomes 4294967295.
                            this.Maximum = new decimal(new int[] { unchecked((int)0xFFFFFFFF), 0, 0, 0 });
                            break;
                        default:
                            // A rejected length leaves the stored one as it was.
                            _hexByteLength = previousLength;
                            throw new ArgumentOutOfRangeException("HexByteLength", "value range is [1-4]");
                    }
                }
            }
        }

        protected override void UpdateEditText()
        {
            // With Hexadecimal turned off, the base formatting is used and the byte padding is not
            // applied.
            if (this.Hexadecimal)
                UpdateHexadecimalEditText();
            else
                base.UpdateEditText();
        }

        /// <summary>
        /// Reads private NumericUpDown fields by reflection where they exist (.NET Framework);
        /// where they don't (Mono), the text is written from Value every time.
        /// </summary>
        private void UpdateHexadecimalEditText()
        {
            var initializing = typeof(NumericUpDown).GetField("initializing", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(this);
            // When the field is absent, GetValue yields null and "is true" fails, so the update
            // goes ahead.
            if (initializing is true)
                return;

            // Text the user typed is parsed first, so the padded text is built from the value they
            // entered.
            if (this.UserEdit)
                this.ParseEditText();
            // A missing field counts as "changed", which forces the text to be rewritten.
            var currentValueChanged = (bool)(typeof(NumericUpDown).GetField("currentValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(this) ?? true);
            // The text is rewritten unless the value is unchanged and the box holds nothing or
            // only a lone "-".
            if (currentValueChanged || ((!string.IsNullOrEmpty(this.Text) && (this.Text.Length != 1 || this.Text != "-"))))
            {
                typeof(NumericUpDown).GetField("currentValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(this, false);
                // Marks the write as programmatic, so the base control does not treat it as a user
                // edit.
                this.ChangingText = true;
                this.Text = this.HexFormatedValue;
            }
        }

        private string HexFormatedValue
        {
            get
            {
                // Uses the base's pending current value when it can be read, and Value otherwise.
                var value = typeof(NumericUpDown).GetField("currentValue", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(this) ?? this.Value;
                // Zero-padded to two digits per byte: length 2 and 255 give 00FF. The cast to long
                // holds every four-byte value.
                var formatedValue = string.Format("{0:X" + (_hexByteLength * 2).ToString() + "}", (long)(decimal)value);
                return formatedValue;
            }

        }


    }
}
