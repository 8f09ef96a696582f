using System;

using DRADEVIO.OpenAPISDK.DELEGATE.COMMON;

namespace DRADEVIO.OpenAPISDK.MessageAuth2_1Library
{
    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of Authenticate.
    /// </summary>
    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);

    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of ConfirmConnect.
    /// </summary>
    public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);

    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of GetAccountMap.
    /// </summary>
    public delegate void GetAccountMapEventHandler(object sender, DevExtGetAccountMapEventArgs e);

    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of GetControlData.
    /// </summary>
    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);

    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of GetCounterTicket.
    /// </summary>
    public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);

    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of GetData.
    /// </summary>
    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);

    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of GetFunctionLimitation.
    /// </summary>
    public delegate void GetFunctionLimitationEventHandler(object sender, DevExtGetFunctionLimitationEventArgs e);

    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of GetScreen.
    /// </summary>
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);

    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of GetUserConfiguration.
    /// </summary>
    public delegate void GetUserConfigurationEventHandler(object sender, DevExtGetUserConfigurationEventArgs e);

    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of NotifyCloseScreen.
    /// </summary>
    public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);

    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of NotifyCounter.
    /// </summary>
    public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);

    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of NotifyLogout.
    /// </summary>
    public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);

    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of NotifyScreenData.
    /// </summary>
    public delegate void NotifyScreenDataEventHandler(object sender, DevExtNotifyScreenDataEventArgs e);

    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of ReturnCounterTicket.
    /// </summary>
    public delegate void ReturnCounterTicketEventHandler(object sender, DevExtReturnCounterTicketEventArgs e);

    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of SetDefaultApplication.
    /// </summary>
    public delegate void SetDefaultApplicationEventHandler(object sender, DevExtSetDefaultApplicationEventArgs e);

    /// <summary>
    /// A Delegate declaration of an event that notifies an asynchronous call response of SetMyPanelInfo.
    /// </summary>
    public delegate void SetMyPanelInfoEventHandler(object sender, DevExtSetMyPanelInfoEventArgs e);

}
