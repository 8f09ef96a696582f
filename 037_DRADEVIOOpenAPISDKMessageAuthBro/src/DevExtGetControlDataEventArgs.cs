/*
 * Declares a delegate type for control-data requests, taking the sender and typed arguments.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);
}
