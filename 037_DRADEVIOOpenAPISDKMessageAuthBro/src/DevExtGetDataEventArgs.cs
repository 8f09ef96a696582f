/*
 * Defines a handler delegate for data-retrieval events, with the sender and
 * DevExtGetDataEventArgs.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);
}
