using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library;

/// <summary>
/// Namespace for Message Authentication Browser 4.1 Library
/// </summary>
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library
{
	/// <summary>
	///  Event handler of AuthenticationStatus
	/// </summary>
	/// <param name="sender">The source of the event</param>
	/// <param name="e">DevExtAuthenticationStatusEventArgs object for event</param>
	public delegate void AuthenticationStatusEventHandler(object sender, DevExtAuthenticationStatusEventArgs e);
}
