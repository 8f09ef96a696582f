using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library
{
    /// <summary>
    /// Authenticate処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetAuthenticateEventArgs</param>
    /// 
    public delegate void AuthenticateEventHandler(Object sender, DevExtAuthenticateEventArgs e);

    /// <summary>
    /// AuthenticationStatus処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetAuthenticationStatusEventArgs</param>
    /// 
    public delegate void AuthenticationStatusEventHandler(Object sender, DevExtAuthenticationStatusEventArgs e);

    /// <summary>
    /// ConfirmConnect処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetConfirmConnectEventArgs</param>
    /// 
    public delegate void ConfirmConnectEventHandler(Object sender, DevExtConfirmConnectEventArgs e);

    /// <summary>
    /// GetAccountMap処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetGetAccountMapEventArgs</param>
    /// 
    public delegate void GetAccountMapEventHandler(Object sender, DevExtGetAccountMapEventArgs e);

    /// <summary>
    /// GetControlData処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetGetControlDataEventArgs</param>
    /// 
    public delegate void GetControlDataEventHandler(Object sender, DevExtGetControlDataEventArgs e);

    /// <summary>
    /// GetCounterTicket処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetGetCounterTicketEventArgs</param>
    /// 
    public delegate void GetCounterTicketEventHandler(Object sender, DevExtGetCounterTicketEventArgs e);

    /// <summary>
    /// GetData処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetGetDataEventArgs</param>
    /// 
    public delegate void GetDataEventHandler(Object sender, DevExtGetDataEventArgs e);

    /// <summary>
    /// GetFunctionLimitation処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetGetFunctionLimitationEventArgs</param>
    /// 
    public delegate void GetFunctionLimitationEventHandler(Object sender, DevExtGetFunctionLimitationEventArgs e);

    /// <summary>
    /// GetScreen処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetGetScreenEventArgs</param>
    /// 
    public delegate void GetScreenEventHandler(Object sender, DevExtGetScreenEventArgs e);

    /// <summary>
    /// GetUserConfiguration処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetGetUserConfigurationEventArgs</param>
    /// 
    public delegate void GetUserConfigurationEventHandler(Object sender, DevExtGetUserConfigurationEventArgs e);

    /// <summary>
    /// NotifyCloseScreen処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetNotifyCloseScreenEventArgs</param>
    /// 
    public delegate void NotifyCloseScreenEventHandler(Object sender, DevExtNotifyCloseScreenEventArgs e);

    /// <summary>
    /// NotifyCounter処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetNotifyCounterEventArgs</param>
    /// 
    public delegate void NotifyCounterEventHandler(Object sender, DevExtNotifyCounterEventArgs e);

    /// <summary>
    /// NotifyLogout処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetNotifyLogoutEventArgs</param>
    /// 
    public delegate void NotifyLogoutEventHandler(Object sender, DevExtNotifyLogoutEventArgs e);

    /// <summary>
    /// ReturnCounterTicket処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetReturnCounterTicketEventArgs</param>
    /// 
    public delegate void ReturnCounterTicketEventHandler(Object sender, DevExtReturnCounterTicketEventArgs e);

    /// <summary>
    /// SetDefaultApplication処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetSetDefaultApplicationEventArgs</param>
    /// 
    public delegate void SetDefaultApplicationEventHandler(Object sender, DevExtSetDefaultApplicationEventArgs e);

    /// <summary>
    /// SetMyPanelInfo処理イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">SetMyPanelInfoEventArgs</param>
    /// 
    public delegate void SetMyPanelInfoEventHandler(Object sender, DevExtSetMyPanelInfoEventArgs e);
}
