using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library;

/// <summary>
/// Namespace for Message Authentication Browser 4.1 Library
/// </summary>
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library
{
	/// <summary>
	///  Event handler of ConfirmConnect
	/// </summary>
	/// <param name="sender">The source of the event</param>
	/// <param name="e">DevExtConfirmConnectEventArgs object for event</param>
	public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);
}
