/*
 * Declares the handler signature for events carrying StatusMessageEventArgs.
 */
namespace BridgeTest.Controls
{

    public delegate void StatusMessageEventHandler(object sender, StatusMessageEventArgs e);
}
