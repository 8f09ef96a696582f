namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library
{
    /// <summary>
    /// AuthenticateEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void AuthenticateEventHandler(System.Object sender, DevExtAuthenticateEventArgs e);
    /// <summary>
    /// AuthenticationStatusEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void AuthenticationStatusEventHandler(System.Object sender, DevExtAuthenticationStatusEventArgs e);
    /// <summary>
    /// ConfirmConnectEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void ConfirmConnectEventHandler(System.Object sender, DevExtConfirmConnectEventArgs e);
    /// <summary>
    /// GetAccountMapEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void GetAccountMapEventHandler(System.Object sender, DevExtGetAccountMapEventArgs e);
    /// <summary>
    /// GetControlDataEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void GetControlDataEventHandler(System.Object sender, DevExtGetControlDataEventArgs e);
    /// <summary>
    /// GetCounterTicketEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void GetCounterTicketEventHandler(System.Object sender, DevExtGetCounterTicketEventArgs e);
    /// <summary>
    /// GetDataEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void GetDataEventHandler(System.Object sender, DevExtGetDataEventArgs e);
    /// <summary>
    /// GetFunctionLimitationEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void GetFunctionLimitationEventHandler(System.Object sender, DevExtGetFunctionLimitationEventArgs e);
    /// <summary>
    /// GetScreenEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void GetScreenEventHandler(System.Object sender, DevExtGetScreenEventArgs e);
    /// <summary>
    /// GetUserConfigurationEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void GetUserConfigurationEventHandler(System.Object sender, DevExtGetUserConfigurationEventArgs e);
    /// <summary>
    /// NotifyCloseScreenEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void NotifyCloseScreenEventHandler(System.Object sender, DevExtNotifyCloseScreenEventArgs e);
    /// <summary>
    /// NotifyCounterEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void NotifyCounterEventHandler(System.Object sender, DevExtNotifyCounterEventArgs e);
    /// <summary>
    /// NotifyLogoutEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void NotifyLogoutEventHandler(System.Object sender, DevExtNotifyLogoutEventArgs e);
    /// <summary>
    /// NotifyScreenDataEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void NotifyScreenDataEventHandler(System.Object sender, DevExtNotifyScreenDataEventArgs e);
    /// <summary>
    /// ReturnCounterTicketEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void ReturnCounterTicketEventHandler(System.Object sender, DevExtReturnCounterTicketEventArgs e);
    /// <summary>
    /// SetDefaultApplicationEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void SetDefaultApplicationEventHandler(System.Object sender, DevExtSetDefaultApplicationEventArgs e);
    /// <summary>
    /// SetMyPanelInfoEventHandlerを表すデリゲートです。
    /// </summary>
    public delegate void SetMyPanelInfoEventHandler(System.Object sender, DevExtSetMyPanelInfoEventArgs e);
}
