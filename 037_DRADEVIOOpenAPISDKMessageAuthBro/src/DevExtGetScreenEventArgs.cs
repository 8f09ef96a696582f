/*
 * Declares the delegate that screen-retrieval event subscribers must match: sender and typed
 * arguments.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);
}
