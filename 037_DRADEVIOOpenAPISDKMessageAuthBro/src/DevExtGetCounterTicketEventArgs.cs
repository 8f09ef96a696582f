/*
 * Declares how counter-ticket retrieval events reach subscribers: the sender plus typed arguments.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);
}
