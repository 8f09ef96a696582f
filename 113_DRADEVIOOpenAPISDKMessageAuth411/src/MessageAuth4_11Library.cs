using System;
using DRADEVIO.OpenAPISDK.BaseLibrary;
using System.Runtime.Serialization.Formatters.Binary;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_11Library
{
	#region Delegate
	/// <summary>The event is issued at the reception Function Limitation Information acquisition notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void GetFunctionLimitationEventHandler(object sender, DevExtGetFunctionLimitationEventArgs e);
	/// <summary>The event is issued at the reception Authenticate notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);
	/// <summary>The event is issued at the reception GetUserConfiguration notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void GetUserConfigurationEventHandler(object sender, DevExtGetUserConfigurationEventArgs e);
	/// <summary>The event is issued at the reception SetDefaultApplication notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void SetDefaultApplicationEventHandler(object sender, DevExtSetDefaultApplicationEventArgs e);
	/// <summary>The event is issued at the reception GetCounterTicket notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);
	/// <summary>The event is issued at the reception ReturnCounterTicket notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void ReturnCounterTicketEventHandler(object sender, DevExtReturnCounterTicketEventArgs e);
	/// <summary>The event is issued at the reception GetScreen notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);
	/// <summary>The event is issued at the reception GetData notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);
	/// <summary>The event is issued at the reception AuthenticationStatus notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void AuthenticationStatusEventHandler(object sender, DevExtAuthenticationStatusEventArgs e);
	/// <summary>The event is issued at the reception LogoutNotification notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void LogoutNotificationEventHandler(object sender, DevExtLogoutNotificationEventArgs e);
	/// <summary>The event is issued at the reception ConfirmConnect notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);
	/// <summary>The event is issued at the reception SetMyPanelInfo notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void SetMyPanelInfoEventHandler(object sender, DevExtSetMyPanelInfoEventArgs e);
	/// <summary>The event is issued at the reception NotifyScreenData notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void NotifyScreenDataEventHandler(object sender, DevExtNotifyScreenDataEventArgs e);
	/// <summary>The event is issued at the reception NotifyLogout notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);
	/// <summary>The event is issued at the reception NotifyCounter notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);
	/// <summary>The event is issued at the reception NotifySMBFBInfo notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void NotifySMBFBInfoEventHandler(object sender, DevExtNotifySMBFBInfoEventArgs e);
	/// <summary>The event is issued at the reception GetAccountMap notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void GetAccountMapEventHandler(object sender, DevExtGetAccountMapEventArgs e);
	/// <summary>The event is issued at the reception NotifyCloseScreen notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);
	/// <summary>The event is issued at the reception GetControlData notification.</summary>
	/// <param name="sender">Object which generated event.</param>
	/// <param name="e">Event argument.</param>
	public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);
	#endregion
}
