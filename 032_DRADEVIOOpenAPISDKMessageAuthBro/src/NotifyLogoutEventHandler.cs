using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library;

/// <summary>
/// Namespace for Message Authentication Browser 4.1 Library
/// </summary>
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library
{
	/// <summary>
	///  Event handler of NotifyLogout
	/// </summary>
	/// <param name="sender">The source of the event</param>
	/// <param name="e">DevExtNotifyLogoutEventArgs object for event</param>
	public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);
}
