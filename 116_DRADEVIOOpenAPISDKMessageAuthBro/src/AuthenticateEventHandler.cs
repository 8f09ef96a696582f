using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library
{
	#region Delegate

	/// <summary>
	/// Authenticate request event handler delegate. See <see cref="DevExtAuthenticateEventArgs"/> for details.
	/// </summary>
	public delegate void AuthenticateEventHandler( object sender, DevExtAuthenticateEventArgs e );

	/// <summary>
	/// Authentication status event handler delegate. See <see cref="DevExtAuthenticationStatusEventArgs"/> for details.
	/// </summary>
	public delegate void AuthenticationStatusEventHandler( object sender, DevExtAuthenticationStatusEventArgs e );

	/// <summary>
	/// User properties clearing result event handler delegate. See <see cref="DevExtClearUserPropertiesResultEventArgs"/> for details.
	/// </summary>
	public delegate void ClearUserPropertiesResultEventHandler( object sender, DevExtClearUserPropertiesResultEventArgs e);

	/// <summary>
	/// Connection confirmation event handler delegate. See <see cref="DevExtConfirmConnectEventArgs"/> for details.
	/// </summary>
	public delegate void ConfirmConnectEventHandler( object sender, DevExtConfirmConnectEventArgs e );

	/// <summary>
	/// Get account map event handler delegate. See <see cref="DevExtGetAccountMapEventArgs"/> for details.
	/// </summary>
	public delegate void GetAccountMapEventHandler( object sender, DevExtGetAccountMapEventArgs e );

	/// <summary>
	/// Get control data event handler delegate. See <see cref="DevExtGetControlDataEventArgs"/> for details.
	/// </summary>
	public delegate void GetControlDataEventHandler( object sender, DevExtGetControlDataEventArgs e );

	/// <summary>
	/// Get cost center reset screen event handler delegate. See <see cref="DevExtGetCostCenterResetScreenEventArgs"/> for details.
	/// </summary>
	public delegate void GetCostCenterResetScreenEventHandler( object sender, DevExtGetCostCenterResetScreenEventArgs e );

	/// <summary>
	/// Get counter ticket event handler delegate. See <see cref="DevExtGetCounterTicketEventArgs"/> for details.
	/// </summary>
	public delegate void GetCounterTicketEventHandler( object sender, DevExtGetCounterTicketEventArgs e );
	
	/// <summary>
	/// Get data event handler delegate. See <see cref="DevExtGetDataEventArgs"/> for details.
	/// </summary>
	public delegate void GetDataEventHandler( object sender, DevExtGetDataEventArgs e );
	
	/// <summary>
	/// Get function limitation event handler delegate. 
	/// </summary>
	public delegate void GetFunctionLimitationEventHandler( object sender, DevExtGetFunctionLimitationEventArgs e );

	/// <summary>
	/// Get screen event handler delegate. See <see cref="DevExtGetScreenEventArgs"/> for details.
	/// </summary>
	public delegate void GetScreenEventHandler( object sender, DevExtGetScreenEventArgs e );

	/// <summary>
	/// Get user configuration event handler delegate. See <see cref="DevExtGetUserConfigurationEventArgs"/> for details.
	/// </summary>
	public delegate void GetUserConfigurationEventHandler( object sender, DevExtGetUserConfigurationEventArgs e );

	/// <summary>
	/// Logout notification event handler delegate. See <see cref="DevExtLogoutNotificationEventArgs"/> for details.
	/// </summary>
	public delegate void LogoutNotificationEventHandler( object sender, DevExtLogoutNotificationEventArgs e );

	/// <summary>
	/// Close screen event handler delegate. See <see cref="DevExtNotifyCloseScreenEventArgs"/> for details.
	/// </summary>
	public delegate void NotifyCloseScreenEventHandler( object sender, DevExtNotifyCloseScreenEventArgs e );

	/// <summary>
	/// Notify cost center resetting result event handler delegate. See <see cref="DevExtNotifyCostCenterResettingResultEventArgs"/> for details.
	/// </summary>
	public delegate void NotifyCostCenterResettingResultEventHandler( object sender, DevExtNotifyCostCenterResettingResultEventArgs e );

	/// <summary>
	/// Notify counter event handler delegate. See <see cref="DevExtNotifyCounterEventArgs"/> for details.
	/// </summary>
	public delegate void NotifyCounterEventHandler( object sender, DevExtNotifyCounterEventArgs e );

	/// <summary>
	/// Notify logout event handler delegate. See <see cref="DevExtNotifyLogoutEventArgs"/> for details.
	/// </summary>
	public delegate void NotifyLogoutEventHandler( object sender, DevExtNotifyLogoutEventArgs e );
	
	/// <summary>
	/// Notify SMB FB info event handler delegate. See <see cref="DevExtNotifySMBFBInfoEventArgs"/> for details.
	/// </summary>
	public delegate void NotifySMBFBInfoEventHandler( object sender, DevExtNotifySMBFBInfoEventArgs e );
	
	/// <summary>
	/// Return counter ticket event handler delegate. See <see cref="DevExtReturnCounterTicketEventArgs"/> for details.
	/// </summary>
	public delegate void ReturnCounterTicketEventHandler( object sender, DevExtReturnCounterTicketEventArgs e );

	/// <summary>
	/// Set default application event handler delegate. See <see cref="DevExtSetDefaultApplicationEventArgs"/> for details.
	/// </summary>
	public delegate void SetDefaultApplicationEventHandler( object sender, DevExtSetDefaultApplicationEventArgs e );

	/// <summary>
	/// Set my panel info event handler delegate. See <see cref="DevExtSetMyPanelInfoEventArgs"/> for details.
	/// </summary>
	public delegate void SetMyPanelInfoEventHandler( object sender, DevExtSetMyPanelInfoEventArgs e );

	#endregion
}
