using System;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.MessageAuthBrowser;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library
{
    /// <summary>
    /// Event handler by which a request of Authenticate is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtAuthenticateEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void AuthenticateEventHandler( object sender, DevExtAuthenticateEventArgs e);

    /// <summary>
    /// Event handler by which a request of ConfirmConnect is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtConfirmConnectEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);

    /// <summary>
    /// Event handler by which a request of AuthenticationStatus is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtAuthenticationStatusEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void AuthenticationStatusEventHandler(object sender, DevExtAuthenticationStatusEventArgs e);

    /// <summary>
    /// Event handler by which a request of ReturnCounterTicket is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtReturnCounterTicketEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void ReturnCounterTicketEventHandler(object sender, DevExtReturnCounterTicketEventArgs e);

    /// <summary>
    /// Event handler by which a request of NotifyCounter is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtNotifyCounterEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);

    /// <summary>
    /// Event handler by which a request of SetDefaultApplication is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtSetDefaultApplicationEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void SetDefaultApplicationEventHandler(object sender, DevExtSetDefaultApplicationEventArgs e);

    /// <summary>
    /// Event handler by which a request of SetMyPanelInfo is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtSetMyPanelInfoEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void SetMyPanelInfoEventHandler(object sender, DevExtSetMyPanelInfoEventArgs e);

    /// <summary>
    /// Event handler by which a request of NotifyLogout is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtNotifyLogoutEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);

    /// <summary>
    /// Event handler by which a request of GetUserConfiguration is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtGetUserConfigurationEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void GetUserConfigurationEventHandler(object sender, DevExtGetUserConfigurationEventArgs e);

    /// <summary>
    /// Event handler by which a request of GetData is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtGetDataEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);

    /// <summary>
    /// Event handler by which a request of GetCounterTicket is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtGetCounterTicketEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);

    /// <summary>
    /// Event handler by which a request of GetFunctionLimitation is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtGetFunctionLimitationEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void GetFunctionLimitationEventHandler(object sender, DevExtGetFunctionLimitationEventArgs e);

    /// <summary>
    /// Event handler by which a request of GetAccountMap is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtGetAccountMapEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void GetAccountMapEventHandler(object sender, DevExtGetAccountMapEventArgs e);

    /// <summary>
    /// Event handler by which a request of GetScreen is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtGetScreenEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);

    /// <summary>
    /// Event handler by which a request of GetControlData is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtGetControlDataEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);

    /// <summary>
    /// Event handler by which a request of NotifyCloseScreen is notified.
    /// </summary>
    /// <param name="sender">Type : object 
    /// Reference of an object which at a request occurrence.</param>
    /// <param name="e">Type : DevExtNotifyCloseScreenEventArgs
    /// Message information of a request notice.
    /// </param>
    public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);

}
