using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace BridgeTest.Controls
{
    /// <summary>
    /// A text box for a decimal number. The values follow the text: ValueDefined tells whether the
    /// text holds a number, DoubleValue is that number (NaN when none) and IntValue it rounded
    /// (0 when none). Setting IntValue or DoubleValue rewrites the text. NumericTextType decides
    /// which characters may be typed; a DoubleValue set from code shows its decimals either way.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        private bool allowSpace;
        private NumericTextType numericTextType = NumericTextType.Integer;
        private double doubleValue = double.NaN;

        /// <summary>
        /// Whether spaces may be typed, e.g. to group digits ("1 000"); they are ignored when the
        /// text is read.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        public bool AllowSpace
        {
            get { return allowSpace; }
            set { allowSpace = value; }
        }

        [Category("Behavior")]
        [DefaultValue(NumericTextType.Integer)]
        public NumericTextType NumericTextType
        {
            get { return numericTextType; }
            set { numericTextType = value; }
        }

        [Browsable(false)]
        public bool ValueDefined
        {
            get { return !double.IsNaN(doubleValue); }
        }

        [Category("Data")]
        public double DoubleValue
        {
            get { return doubleValue; }
            set { Text = double.IsNaN(value) ? string.Empty : value.ToString(CultureInfo.CurrentCulture); }
        }

        [Category("Data")]
        public int IntValue
        {
            get
            {
                if (!ValueDefined || doubleValue > int.MaxValue || doubleValue < int.MinValue)
                    return 0;
                return (int)Math.Round(doubleValue);
            }
            set { Text = value.ToString(CultureInfo.CurrentCulture); }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            bool allowed = char.IsDigit(c) || char.IsControl(c) || c == '-' || (allowSpace && c == ' ');
            if (numericTextType == NumericTextType.Double)
            {
                NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
                allowed |= nfi.NumberDecimalSeparator.IndexOf(c) >= 0 || c == 'e' || c == 'E' || c == '+';
            }
            if (!allowed)
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            double parsed;
            string number = Text.Replace(" ", "");
            doubleValue = double.TryParse(number, NumberStyles.Float, CultureInfo.CurrentCulture, out parsed)
                && !double.IsInfinity(parsed) ? parsed : double.NaN;
            base.OnTextChanged(e);
        }
    }
}
