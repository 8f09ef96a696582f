using System;
using System.Net.Sockets;

using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.BaseLibrary;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library
{
    #region Device Extends Delegate

    /// <summary>
    /// Represents the method that will handle an ConfirmConnect event.
    /// </summary>
    public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);

    /// <summary>
    /// Represents the method that will handle an Authenticate event.
    /// </summary>
    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);

    /// <summary>
    /// Represents the method that will handle an SetDefaultApplication event.
    /// </summary>
    public delegate void SetDefaultApplicationEventHandler(object sender, DevExtSetDefaultApplicationEventArgs e);

    /// <summary>
    /// Represents the method that will handle an AuthenticationStatus event.
    /// </summary>
    public delegate void AuthenticationStatusEventHandler(object sender, DevExtAuthenticationStatusEventArgs e);


    /// <summary>
    /// Represents the method that will handle an LogoutNotification event.
    /// </summary>
    public delegate void LogoutNotificationEventHandler(object sender, DevExtLogoutNotificationEventArgs e);


    /// <summary>
    /// Represents the method that will handle an GetUserConfiguration event.
    /// </summary>
    public delegate void GetUserConfigurationEventHandler(object sender, DevExtGetUserConfigurationEventArgs e);

    /// <summary>
    /// Represents the method that will handle an GetFunctionLimitation event.
    /// </summary>
    public delegate void GetFunctionLimitationEventHandler(object sender, DevExtGetFunctionLimitationEventArgs e);

    /// <summary>
    /// Represents the method that will handle an GetControlData event.
    /// </summary>
    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);

    /// <summary>
    /// Represents the method that will handle an GetScreen event.
    /// </summary>
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);

    /// <summary>
    /// Represents the method that will handle an NotifySMBFBInfo event.
    /// </summary>
    public delegate void NotifySMBFBInfoEventHandler(object sender, DevExtNotifySMBFBInfoEventArgs e);

    /// <summary>
    /// Represents the method that will handle an NotifyCloseScreen event.
    /// </summary>
    public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);

    /// <summary>
    /// Represents the method that will handle an NotifyLogout event.
    /// </summary>
    public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);

    /// <summary>
    /// Represents the method that will handle an NotifyCounter event.
    /// </summary>
    public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);

    /// <summary>
    /// Represents the method that will handle an SetMyPanelInfo event.
    /// </summary>
    public delegate void SetMyPanelInfoEventHandler(object sender, DevExtSetMyPanelInfoEventArgs e);

    /// <summary>
    /// Represents the method that will handle an GetData event.
    /// </summary>
    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);

    /// <summary>
    /// Represents the method that will handle an GetCounterTicket event.
    /// </summary>
    public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);

    /// <summary>
    /// Represents the method that will handle an ReturnCounterTicket event.
    /// </summary>
    public delegate void ReturnCounterTicketEventHandler(object sender, DevExtReturnCounterTicketEventArgs e);

    /// <summary>
    /// Represents the method that will handle an GetAccountMap event.
    /// </summary>
    public delegate void GetAccountMapEventHandler(object sender, DevExtGetAccountMapEventArgs e);
    #endregion
}


namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// Specify the SSL protocol type.
    /// </summary>
    /// <remarks>
    /// The SSL protocol type.
    /// </remarks>
    [Flags]
    public enum SslProtocolType : int
    {
        /// <summary>
        ///  SSL 3.0 protocol.
        /// </summary>
        Ssl3 = 1,
        /// <summary>
        ///  TLS 1.0 protocol.
        /// </summary>
        Tls = 2,
        /// <summary>
        ///  TLS 1.1 protocol.
        /// </summary>
        Tls11 = 4,
        /// <summary>
        ///  TLS 1.2 protocol.
        /// </summary>
        Tls12 = 8
    }
}
