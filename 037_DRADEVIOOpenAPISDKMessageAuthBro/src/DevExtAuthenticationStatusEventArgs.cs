/*
 * Defines a sender-plus-arguments delegate for handlers of authentication-status events.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void AuthenticationStatusEventHandler(object sender, DevExtAuthenticationStatusEventArgs e);
}
