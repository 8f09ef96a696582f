namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library
{
    /// <summary>Defines a delegate for the LogoutNotification event.</summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExtLogoutNotificationEventArgs"/> that contains the event data.</param>
    public delegate void LogoutNotificationEventHandler(object sender, DevExtLogoutNotificationEventArgs e);
}
