using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.BaseLibrary;
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.IF;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library
{
    /// <summary>
    /// RL004 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);
    /// <summary>
    /// RL006 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);
    /// <summary>
    /// RL007 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);
    /// <summary>
    /// RL008 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);
    /// <summary>
    /// RL009 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void ReturnCounterTicketEventHandler(object sender, DevExtReturnCounterTicketEventArgs e);
    /// <summary>
    /// RL010 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);
    /// <summary>
    /// RL011 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void AuthenticationStatusEventHandler(object sender, DevExtAuthenticationStatusEventArgs e);
    /// <summary>
    /// RL101 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void NotifyScreenDataEventHandler(object sender, DevExtNotifyScreenDataEventArgs e);
    /// <summary>
    /// RL102 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);
    /// <summary>
    /// RL103 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);
    /// <summary>
    /// RL104 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);
    /// <summary>
    /// RL105 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);
    /// <summary>
    /// RL110 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void SetDefaultApplicationEventHandler(object sender, DevExtSetDefaultApplicationEventArgs e);
    /// <summary>
    /// RL112 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void GetAccountMapEventHandler(object sender, DevExtGetAccountMapEventArgs e);
    /// <summary>
    /// RL113 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void GetFunctionLimitationEventHandler(object sender, DevExtGetFunctionLimitationEventArgs e);
    /// <summary>
    /// RL114 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void GetUserConfigurationEventHandler(object sender, DevExtGetUserConfigurationEventArgs e);
    /// <summary>
    /// RL116 Event handler
    /// </summary>
    /// <param name="sender">object which fired this event</param>
    /// <param name="e">Event Argument</param>
    public delegate void SetMyPanelInfoEventHandler(object sender, DevExtSetMyPanelInfoEventArgs e);
}
