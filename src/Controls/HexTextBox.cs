using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace BridgeTest.Controls
{
    /// <summary>
    /// A text box for an unsigned hexadecimal number. Text and Value follow each other: Value is
    /// shown in upper-case hex, and typed text is read back as hex.
    /// </summary>
    public class HexTextBox : TextBox
    {
        private bool allowSpace;
        private uint value;

        public HexTextBox()
        {
            CharacterCasing = CharacterCasing.Upper;
        }

        /// <summary>
        /// Whether spaces may be typed, e.g. to group digits ("12 AB"); they are ignored when the
        /// text is read.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        public bool AllowSpace
        {
            get { return allowSpace; }
            set { allowSpace = value; }
        }

        /// <summary>
        /// The number the text shows; text that is empty or not hex reads as 0.
        /// </summary>
        [Category("Data")]
        public uint Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Text = value.ToString("X");
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            bool hexDigit = (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
            if (!hexDigit && !char.IsControl(c) && !(allowSpace && c == ' '))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            string digits = Text.Replace(" ", "");
            uint parsed;
            value = uint.TryParse(digits, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out parsed)
                ? parsed : 0;
            base.OnTextChanged(e);
        }
    }
}
