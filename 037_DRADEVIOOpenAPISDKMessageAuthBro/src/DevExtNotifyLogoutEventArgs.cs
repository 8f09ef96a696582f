/*
 * Declares a delegate for logout notification events, separate from the logout-notification
 * handler type.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library
{
    public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);
}
