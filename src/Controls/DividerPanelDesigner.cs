using System.Windows.Forms.Design;

namespace BridgeTest.Controls
{
    /// <summary>
    /// Designer for DividerPanel: as for any panel, controls can be dropped onto it and are
    /// parented to it.
    /// </summary>
    internal class DividerPanelDesigner : ParentControlDesigner
    {
    }
}
