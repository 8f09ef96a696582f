/*
 * Declares a handler type for logout-notification events, receiving the sender and the arguments.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void LogoutNotificationEventHandler(object sender, DevExtLogoutNotificationEventArgs e);
}
