/*
 * A panel that paints a three-dimensional border over its client area after the usual panel
 * painting. Designer-visible properties choose the border style and which sides get it. Changing
 * either property repaints the control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BridgeTest.Controls
{
    [Designer(typeof(DividerPanelDesigner)), ToolboxItem(true)]
    public class DividerPanel : Panel
    {
        private Border3DSide borderSide = Border3DSide.All;
        private Border3DStyle border3DStyle = Border3DStyle.Etched;

        public DividerPanel()
            : base()
        {
            // The standard panel border is turned off so that it does not double up with the one
            // drawn in OnPaint.
            BorderStyle = BorderStyle.None;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The Middle flag is masked off, so the border is drawn only along the edges. For
            // example, All includes Middle, but it still draws only the top, bottom, left and
            // right edges.
            ControlPaint.DrawBorder3D(e.Graphics, this.ClientRectangle, this.border3DStyle,
                this.borderSide & ~Border3DSide.Middle);
        }

        [Category("Border Options")]
        [Description("Specifies the style of the three-dimensional border.")]
        [Bindable(true)]
        [DefaultValue(Border3DStyle.Etched)]
        public Border3DStyle Border3DStyle
        {
            get { return border3DStyle; }

            set
            {
                // Invalidating only on a real change avoids a repaint when the same value is set
                // again.
                if (border3DStyle != value)
                {
                    border3DStyle = value;
                    Invalidate();
                }
            }
        }

        [Category("Border Options")]
        [Description("Specifies the sides of the panel to apply a three-dimensional border to.")]
        [Bindable(true)]
        [DefaultValue(Border3DSide.All)]
        public Border3DSide BorderSide
        {
            get { return borderSide; }

            set
            {
                if (borderSide != value)
                {
                    borderSide = value;
                    Invalidate();
                }
            }
        }
    }
}
