using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library;

/// <summary>
/// Namespace for Message Authentication Browser 4.1 Library
/// </summary>
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library
{
	/// <summary>
	///  Event handler of GetCounterTicket
	/// </summary>
	/// <param name="sender">The source of the event</param>
	/// <param name="e">DevExtGetCounterTicketEventArgs object for event</param>
	public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);
}
