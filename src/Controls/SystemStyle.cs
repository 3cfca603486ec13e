using System.Windows.Forms;

namespace BridgeTest.Controls
{
    /// <summary>
    /// Gives buttons, check and radio boxes, group boxes and labels the operating system's own look.
    /// </summary>
    public static class SystemStyle
    {
        /// <summary>
        /// Sets FlatStyle.System on the control and on every such control below it. Call it after
        /// InitializeComponent, so that the child controls exist.
        /// </summary>
        public static void SetFlatStyleSystem(Control control)
        {
            if (control is ButtonBase)
                ((ButtonBase)control).FlatStyle = FlatStyle.System;
            else if (control is GroupBox)
                ((GroupBox)control).FlatStyle = FlatStyle.System;
            else if (control is Label)
                ((Label)control).FlatStyle = FlatStyle.System;

            foreach (Control child in control.Controls)
            {
                SetFlatStyleSystem(child);
            }
        }
    }
}
