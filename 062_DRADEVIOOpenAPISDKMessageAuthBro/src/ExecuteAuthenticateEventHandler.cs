using System;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library
{
    /// <summary>
    /// Authentication request event definition.
    /// </summary>
    public delegate void AuthenticateEventHandler(Object sender, DevExtAuthenticateEventArgs e);

    /// <summary>
    /// Get authentication status event definition.
    /// </summary>
    public delegate void AuthenticationStatusEventHandler(Object sender, DevExtAuthenticationStatusEventArgs e);
    /// <summary>
    /// Confirm connect event definition.
    /// </summary>
    public delegate void ConfirmConnectEventHandler(Object sender, DevExtConfirmConnectEventArgs e);
    /// <summary>
    /// Get counter ticket event definition.
    /// </summary>
    public delegate void GetCounterTicketEventHandler(Object sender, DevExtGetCounterTicketEventArgs e);
    /// <summary>
    /// Get function limitation event definition.
    /// </summary>
    public delegate void GetFunctionLimitationEventHandler(Object sender, DevExtGetFunctionLimitationEventArgs e);
    /// <summary>
    /// Notify close screen event definition.
    /// </summary>
    public delegate void NotifyCloseScreenEventHandler(Object sender, DevExtNotifyCloseScreenEventArgs e);
    /// <summary>
    /// Notify counter event definition.
    /// </summary>
    public delegate void NotifyCounterEventHandler(Object sender, DevExtNotifyCounterEventArgs e);
    /// <summary>
    /// Notify logout event definition.
    /// </summary>
    public delegate void NotifyLogoutEventHandler(Object sender, DevExtNotifyLogoutEventArgs e);
    /// <summary>
    /// Return counter ticket event definition.
    /// </summary>
    public delegate void ReturnCounterTicketEventHandler(Object sender, DevExtReturnCounterTicketEventArgs e);
    /// <summary>
    /// Get data event definition.
    /// </summary>
    public delegate void GetDataEventHandler(Object sender, DevExtGetDataEventArgs e);
    /// <summary>
    /// Like the handlers above, this takes the sender and a matching DevExt event-args type; a
    /// handler for one message cannot be attached to another message's event because each args type
    /// differs.
    /// </summary>
    public delegate void GetScreenEventHandler(Object sender, DevExtGetScreenEventArgs e);
    /// <summary>
    /// Sets panel info for the current user, with the request details carried in
    /// DevExtSetMyPanelInfoEventArgs.
    /// </summary>
    public delegate void SetMyPanelInfoEventHandler(Object sender, DevExtSetMyPanelInfoEventArgs e);
    /// <summary>
    /// Reads the logged-in user's settings; the data travels in
    /// DevExtGetUserConfigurationEventArgs.
    /// </summary>
    public delegate void GetUserConfigurationEventHandler(Object sender, DevExtGetUserConfigurationEventArgs e);
    /// <summary>
    /// Fetches control data for the device session through DevExtGetControlDataEventArgs.
    /// </summary>
    public delegate void GetControlDataEventHandler(Object sender, DevExtGetControlDataEventArgs e);
    /// <summary>
    /// Fetches the account map through DevExtGetAccountMapEventArgs.
    /// </summary>
    public delegate void GetAccountMapEventHandler(Object sender, DevExtGetAccountMapEventArgs e);
    /// <summary>
    /// Sets the default application, passing the choice in DevExtSetDefaultApplicationEventArgs.
    /// </summary>
    public delegate void SetDefaultApplicationEventHandler(Object sender, DevExtSetDefaultApplicationEventArgs e);
}
