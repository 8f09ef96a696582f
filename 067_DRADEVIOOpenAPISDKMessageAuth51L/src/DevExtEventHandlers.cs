using System;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF;

namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library
{
    /// <summary>
    /// ユーザログアウト時に送信される  メッセージに対してDEVICE - ExtensionがLogoutNotificationメソッドを実行するときに発生するイベントのデリゲートです。
    /// </summary>
    public delegate void LogoutNotificationEventHandler(Object sender, DevExtLogoutNotificationEventArgs e);

    /// <summary>
    /// ユーザがログインガイドで「ログイン」を選択したときに発生するイベントのデリゲートです。
    /// </summary>
    public delegate void AuthenticateEventHandler(Object sender, DevExtAuthenticateEventArgs e);

    /// <summary>
    /// SDKサービスが認証メソッドを実行するときに発生するイベントのデリゲートです。
    /// </summary>
    public delegate void AuthenticationStatusEventHandler(Object sender, DevExtAuthenticationStatusEventArgs e);

    /// <summary>
    /// ClearUserPropertiesメソッドの結果を通知する際に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void ClearUserPropertiesResultEventHandler(Object sender, DevExtClearUserPropertiesResultEventArgs e);

    /// <summary>
    ///  ConfirmConnectの実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void ConfirmConnectEventHandler(Object sender, DevExtConfirmConnectEventArgs e);

    /// <summary>
    /// GetAccountMapの実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void GetAccountMapEventHandler(Object sender, DevExtGetAccountMapEventArgs e);

    /// <summary>
    /// DevExtGetControlDataの実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void GetControlDataEventHandler(Object sender, DevExtGetControlDataEventArgs e);

    /// <summary>
    /// GetCounterTicket実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void GetCounterTicketEventHandler(Object sender, DevExtGetCounterTicketEventArgs e);

    /// <summary>
    /// DevExtGetDataの実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void GetDataEventHandler(Object sender, DevExtGetDataEventArgs e);

    /// <summary>
    /// DevExtGetFunctionLimitationの実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void GetFunctionLimitationEventHandler(Object sender, DevExtGetFunctionLimitationEventArgs e);

    /// <summary>
    /// DevExtGetScreenDataの実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void GetScreenEventHandler(Object sender, DevExtGetScreenEventArgs e);

    /// <summary>
    /// DevExtGetUserConfigurationの実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void GetUserConfigurationEventHandler(Object sender, DevExtGetUserConfigurationEventArgs e);

    /// <summary>
    /// NotifyClosedScreenDataの実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void NotifyCloseScreenEventHandler(Object sender, DevExtNotifyCloseScreenEventArgs e);

    /// <summary>
    ///  NotifyCounterの実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void NotifyCounterEventHandler(Object sender, DevExtNotifyCounterEventArgs e);

    /// <summary>
    ///  NotifyLogoutの実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void NotifyLogoutEventHandler(Object sender, DevExtNotifyLogoutEventArgs e);

    /// <summary>
    /// DevExtNotifySMBFBInfoの実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void NotifySMBFBInfoEventHandler(Object sender, DevExtNotifySMBFBInfoEventArgs e);

    /// <summary>
    /// NotifyScreenDataの実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void NotifyScreenDataEventHandler(Object sender, DevExtNotifyScreenDataEventArgs e);

    /// <summary>
    /// ReturnCounterTicket実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void ReturnCounterTicketEventHandler(Object sender, DevExtReturnCounterTicketEventArgs e);

    /// <summary>
    /// SetDefaultApplicationの実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void SetDefaultApplicationEventHandler(Object sender, DevExtSetDefaultApplicationEventArgs e);

    /// <summary>
    /// DevExtNotifySetMyPanelInfoの実行要求メソッド呼び出し時に発生するイベントのデリゲートです。
    /// </summary>
    public delegate void SetMyPanelInfoEventHandler(Object sender, DevExtSetMyPanelInfoEventArgs e);
}
