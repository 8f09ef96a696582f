using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.IntegerAuthNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DataManagementNS;
using DRADEVIO.OpenAPISDK.SDKReceiveLibrary.IF.NotificationNS;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library
{
    #region AuthenticationStatusEventHandler
    /// <summary>
    /// It is an event that I will delegate if certification of the Application by Kintai authentication is completed. 
    /// It passes authentication result to an argument. 
    /// </summary>
    /// <param name="sender">The object on which the Event is invoked</param>
    /// <param name="e">Storing the authetication result data</param>
    public delegate void AuthenticationStatusEventHandler(System.Object sender, DevExtAuthenticationStatusEventArgs e);
    #endregion

    #region AuthenticateEventHandler
    /// <summary>
    /// It is an event that I will delegate if certification of the user by Kintai authentication is completed. 
    /// It passes authentication result to an argument. 
    /// </summary>
    /// <param name="sender">The object on which the Event is invoked</param>
    /// <param name="e">Storing the authetication result data</param>
    public delegate void AuthenticateEventHandler(System.Object sender, DevExtAuthenticateEventArgs e);
    #endregion

    #region ConfirmConnectEventHandler
    /// <summary>
    /// Delivers the result of a connection check with the device. The sender is the object raising
    /// the event, and the result is carried in e.
    /// </summary>
    public delegate void ConfirmConnectEventHandler(System.Object sender, DevExtConfirmConnectEventArgs e);
    #endregion

    #region GetAccountMapEventHandler
    /// <summary>
    /// Delivers account map data from the device in e.
    /// </summary>
    public delegate void GetAccountMapEventHandler(System.Object sender, DevExtGetAccountMapEventArgs e);
    #endregion

    #region GetControlDataEventHandler
    /// <summary>
    /// Delivers control data from the device in e.
    /// </summary>
    public delegate void GetControlDataEventHandler(System.Object sender, DevExtGetControlDataEventArgs e);
    #endregion

    #region GetCounterEventHandler
    /// <summary>
    /// Delivers counter ticket data from the device in e. The delegate name says counter ticket
    /// even though the surrounding region is named GetCounterEventHandler.
    /// </summary>
    public delegate void GetCounterTicketEventHandler(System.Object sender, DevExtGetCounterTicketEventArgs e);
    #endregion

    #region GetDataEventHandler
    /// <summary>
    /// Delivers data fetched from the device in e.
    /// </summary>
    public delegate void GetDataEventHandler(System.Object sender, DevExtGetDataEventArgs e);
    #endregion

    #region GetFunctionLimitationEventHandler

    /// <summary>
    /// Delivers function limitation data from the device in e.
    /// </summary>
    public delegate void GetFunctionLimitationEventHandler(System.Object sender, DevExtGetFunctionLimitationEventArgs e);
    #endregion

    #region GetScreenEventHandler
    /// <summary>
    /// Delivers screen data from the device in e.
    /// </summary>
    public delegate void GetScreenEventHandler(System.Object sender, DevExtGetScreenEventArgs e);
    #endregion

    #region GetUserConfigurationEventHandler
    
    /// <summary>
    /// Delivers user configuration data from the device in e.
    /// </summary>
    public delegate void GetUserConfigurationEventHandler(System.Object sender, DevExtGetUserConfigurationEventArgs e);
    #endregion

    #region NotifyCounterEventHandler
    /// <summary>
    /// Raised when the device sends a counter notification.
    /// </summary>
    public delegate void NotifyCounterEventHandler(System.Object sender, DevExtNotifyCounterEventArgs e);
    #endregion

    #region NotifyCloseScreenEventHandler
    /// <summary>
    /// Raised when the device reports that a screen has closed.
    /// </summary>
    public delegate void NotifyCloseScreenEventHandler(System.Object sender, DevExtNotifyCloseScreenEventArgs e);
    #endregion

    #region NotifyLogoutEventHandler
    /// <summary>
    /// Raised when the device reports a logout.
    /// </summary>
    public delegate void NotifyLogoutEventHandler(System.Object sender, DevExtNotifyLogoutEventArgs e);
    #endregion

    #region NotifyScreenDataEventHandler
    /// <summary>
    /// Raised when the device pushes screen data.
    /// </summary>
    public delegate void NotifyScreenDataEventHandler(System.Object sender, DevExtNotifyScreenDataEventArgs e);
    #endregion

    #region ReturnCounterTicketEventHandler
    /// <summary>
    /// Delivers the result of returning a counter ticket.
    /// </summary>
    public delegate void ReturnCounterTicketEventHandler(System.Object sender, DevExtReturnCounterTicketEventArgs e);
    #endregion

    #region SetDefaultApplicationEventHandler
    /// <summary>
    /// Delivers the result of setting the default application.
    /// </summary>
    public delegate void SetDefaultApplicationEventHandler(System.Object sender, DevExtSetDefaultApplicationEventArgs e);
    #endregion

    #region SetMyPanelInfoEventHandler
    ///<summary>
    ///This is event handler for notification of MyPanel information.
    ///</summary>
    ///<param name="sender">MessageAuthLibrary object.</param>
    ///<param name="e">MyPanel information object.</param>
    public delegate void SetMyPanelInfoEventHandler(System.Object sender, DevExtSetMyPanelInfoEventArgs e);
    #endregion
}
