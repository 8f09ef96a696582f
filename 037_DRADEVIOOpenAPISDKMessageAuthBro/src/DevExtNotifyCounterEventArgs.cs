/*
 * Defines the callback shape for counter notification events, taking the sender and typed
 * arguments.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);
}
