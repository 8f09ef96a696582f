/*
 * Declares the handler signature for authentication events, receiving the sender and a
 * DevExtAuthenticateEventArgs.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);
}
