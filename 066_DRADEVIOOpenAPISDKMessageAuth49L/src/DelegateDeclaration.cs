namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library
{
    /// ここはデリゲート定義
    
    /// <summary>
    /// ServiceExecutionストリームからLogoutNotificationイベントを通知するクラスの宣言
    /// </summary>
    public delegate void LogoutNotificationEventHandler(object sender, DevExtLogoutNotificationEventArgs e);
    /// <summary>
    /// ServiceExecutionストリームからNotifyScreenDataイベントを通知するクラスの宣言
    /// </summary>
    public delegate void NotifyScreenDataEventHandler(object sender, DevExtNotifyScreenDataEventArgs e);

    /// <summary>
    /// ServiceExecutionストリームからNotifyCounterイベントを通知するクラスの宣言
    /// </summary>
    public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);
    /// <summary>
    /// ServiceExecutionストリームからGetCounterTicketイベントを通知するクラスの宣言
    /// </summary>
    public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);
    /// <summary>
    /// ServiceExecutionストリームからReturnCounterTicketイベントを通知するクラスの宣言
    /// </summary>
    public delegate void ReturnCounterTicketEventHandler(object sender, DevExtReturnCounterTicketEventArgs e);

    /// <summary>
    /// ServiceExecutionストリームからGetUserConfigurationイベントを通知するクラスの宣言
    /// </summary>
    public delegate void GetUserConfigurationEventHandler(object sender, DevExtGetUserConfigurationEventArgs e);
    /// <summary>
    /// ServiceExecutionストリームからSetMyPanelInfo（仕様外）イベントを通知するクラスの宣言
    /// </summary>
    public delegate void SetMyPanelInfoEventHandler(object sender, DevExtSetMyPanelInfoEventArgs e);
    /// <summary>
    /// ServiceExecutionストリームからSetDefaultApplication（仕様外）イベントを通知するクラスの宣言
    /// </summary>
    public delegate void SetDefaultApplicationEventHandler(object sender, DevExtSetDefaultApplicationEventArgs e);

    /// <summary>
    /// ServiceExecutionストリームからGetFunctionLimitationイベントを通知するクラスの宣言
    /// </summary>
    public delegate void GetFunctionLimitationEventHandler(object sender, DevExtGetFunctionLimitationEventArgs e);

    /// <summary>
    /// ServiceExecutionストリームからNotifyCloseScreenイベントを通知するクラスの宣言
    /// </summary>
    public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);
    /// <summary>
    /// ServiceExecutionストリームからGetScreenイベントを通知するクラスの宣言
    /// </summary>
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);
    /// <summary>
    /// ServiceExecutionストリームからGetDataイベントを通知するクラスの宣言
    /// </summary>
    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);
    /// <summary>
    /// ServiceExecutionストリームからGetControlDataイベントを通知するクラスの宣言
    /// </summary>
    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);
    /// <summary>
    /// ServiceExecutionストリームからConfirmConnectイベントを通知するクラスの宣言
    /// </summary>
    public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);

    /// <summary>
    /// ServiceExecutionストリームからAuthenticateイベントを通知するクラスの宣言
    /// </summary>
    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);
    /// <summary>
    /// ServiceExecutionストリームからAuthenticationStatus（仕様外）イベントを通知するクラスの宣言
    /// </summary>
    public delegate void AuthenticationStatusEventHandler(object sender, DevExtAuthenticationStatusEventArgs e);

    /// <summary>
    /// ServiceExecutionストリームからNotifyLogoutイベントを通知するクラスの宣言
    /// </summary>
    public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);

    /// <summary>
    /// ServiceExecutionストリームからNotifySMBFBInfoイベントを通知するクラスの宣言
    /// </summary>
    public delegate void NotifySMBFBInfoEventHandler(object sender, DevExtNotifySMBFBInfoEventArgs e);

    /// <summary>
    /// ServiceExecutionストリームからGetAccountMapイベントを通知するクラスの宣言
    /// </summary>
    public delegate void GetAccountMapEventHandler(object sender, DevExtGetAccountMapEventArgs e);
}
