using System;
namespace DRADEVIO.OpenAPISDK.MessageAuth3_5Library
{
    /// <summary>
    /// This delegate is EventHandler for the event which asks the additional app to authenticate the status of user account.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtAuthenticateEventArgs type value passed as parameter.</param>
    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);
    /// <summary>
    /// This delegate is EventHandler for the event which asks the additional app whether service request is permitted.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtConfirmConnectEventArgs type value passed as parameter.</param>
    public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);
    /// <summary>
    /// This delegate is EventHandler for the event which asks the additional app to respond with AccountMap.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtGetAccountMapEventArgs type value passed as parameter.</param>
    public delegate void GetAccountMapEventHandler(object sender, DevExtGetAccountMapEventArgs e);
    /// <summary>
    /// This delegate is EventHandler for the event which asks the additional app to respond with control data of MFP.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtGetControlDataEventArgs type value passed as parameter.</param>
    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);
    /// <summary>
    /// This delegate is EventHandler for the event which asks the additional app to respond with Counter ticket.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtGetCounterTicketEventArgs type value passed as parameter.</param>
    public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);
    /// <summary>
    /// This delegate is an EventHandler for the requests from Centre.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtGetDataEventArgs type value passed as parameter.</param>
    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);
    /// <summary>
    /// This delegate is an EventHandler for the event which asks the additional app to respond function limitations.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtGetFunctionLimitationEventArgs type value passed as parameter.</param>
    public delegate void GetFunctionLimitationEventHandler(object sender, DevExtGetFunctionLimitationEventArgs e);
    /// <summary>
    /// This delegate is EventHandler for the event which asks the additional app to start authentication or job operation.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtGetScreenEventArgs type value passed as parameter.</param>
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);
    /// <summary>
    /// This delegate is EventHandler for the event which asks the additional app to respond with user configuration.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtGetUserConfigurationEventArgs type value passed as parameter.</param>
    public delegate void GetUserConfigurationEventHandler(object sender, DevExtGetUserConfigurationEventArgs e);
    /// <summary>
    /// This delegate is EventHandler for the event which asks the additional app to close a screen.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtNotifyCloseScreenEventArgs type value passed as parameter.</param>
    public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);
    /// <summary>
    /// This delegate is EventHandler for the event of the notification from the centre that the counter was changed.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtNotifyCounterEventArgs type value passed as parameter.</param>
    public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);
    /// <summary>
    /// This delegate is EventHandler for the event which asks the additional app to log off.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtNotifyLogoutEventArgs type value passed as parameter.</param>
    public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);
    /// <summary>
    /// This delegate is EventHandler for the event which asks the additional app to display a screen.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtNotifyScreenDataEventArgs type value passed as parameter.</param>
    public delegate void NotifyScreenDataEventHandler(object sender, DevExtNotifyScreenDataEventArgs e);
    /// <summary>
    /// This delegate is EventHandler for the event which asks the additional app to return Counter ticket.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtReturnCounterTicketEventArgs type value passed as parameter.</param>
    public delegate void ReturnCounterTicketEventHandler(object sender, DevExtReturnCounterTicketEventArgs e);
    /// <summary>
    /// This delegate is EventHandler for the event which asks the additional app to respond with default application.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtSetDefaultApplicationEventArgs type value passed as parameter.</param>
    public delegate void SetDefaultApplicationEventHandler(object sender, DevExtSetDefaultApplicationEventArgs e);
    /// <summary>
    /// This delegate is EventHandler for the event which asks the additional app to respond the informaiton for MyPanel registration.
    /// </summary>
    /// <param name="sender">A sender of the OpenAPI.</param>
    /// <param name="e">DevExtSetMyPanelInfoEventArgs type value passed as parameter.</param>
    public delegate void SetMyPanelInfoEventHandler(object sender, DevExtSetMyPanelInfoEventArgs e);
    
}
