/*
 * Declares fifteen delegate types that share one shape: a void method taking the raising object as
 * sender and an event-args object from the DevExt family that matches the delegate's name. Because
 * every delegate returns void, a handler cannot hand back a value directly.
 */
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_6Library
{
    /// <summary>
    /// Delegate types are distinct even when their signatures match. A method fits any of them, but
    /// an instance of one cannot be assigned to another without wrapping it.
    /// </summary>
    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);

    public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);

    public delegate void GetAccountMapEventHandler(object sender, DevExtGetAccountMapEventArgs e);

    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);

    public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);

    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);

    public delegate void GetFunctionLimitationEventHandler(object sender, DevExtGetFunctionLimitationEventArgs e);

    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);

    public delegate void GetUserConfigurationEventHandler(object sender, DevExtGetUserConfigurationEventArgs e);

    public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);

    public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);

    public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);

    public delegate void ReturnCounterTicketEventHandler(object sender, DevExtReturnCounterTicketEventArgs e);

    public delegate void SetDefaultApplicationEventHandler(object sender, DevExtSetDefaultApplicationEventArgs e);

    public delegate void SetMyPanelInfoEventHandler(object sender, DevExtSetMyPanelInfoEventArgs e);
}
