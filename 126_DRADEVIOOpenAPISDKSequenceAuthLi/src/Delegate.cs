namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    #region Delegate
    //==============================================================================
    // Definition for button delegate.
    //
    // Create date	: 2012/11/05
    //==============================================================================
    /// <summary>
    /// This is a delegate of a Confirm button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ConfirmConnectEventHandler(object sender, ConfirmConnectEventArgs e);
    /// <summary>
    /// This is a delegate of a ChangeAuthenticationSetting button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void AuthenticateEventHandler(object sender, AuthenticateEventArgs e);
    /// <summary>
    /// This is a delegate of a ClearUserProperties button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ClearUserPropertiesResultEventHandler(object sender, ClearUserPropertiesResultEventArgs e);
    /// <summary>
    /// This is a delegate of a GetAccountMap button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void GetAccountMapEventHandler(object sender, GetAccountMapEventArgs e);
    /// <summary>
    /// This is a delegate of a GetControlData button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void GetControlDataEventHandler(object sender, GetControlDataEventArgs e);
    /// <summary>
    /// This is a delegate of a GetCostCenterResetScreen button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void GetCostCenterResetScreenEventHandler(object sender, GetCostCenterResetScreenEventArgs e);
    /// <summary>
    /// This is a delegate of a GetCounterTicket button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void GetCounterTicketEventHandler(object sender, GetCounterTicketEventArgs e);
    /// <summary>
    /// This is a delegate of a GetData button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void GetDataEventHandler(object sender, GetDataEventArgs e);
    /// <summary>
    /// This is a delegate of a GetFunctionLimitation button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void GetFunctionLimitationEventHandler(object sender, GetFunctionLimitationEventArgs e);
    /// <summary>
    /// This is a delegate of a GetScreen button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void GetScreenEventHandler(object sender, GetScreenEventArgs e);
    /// <summary>
    /// This is a delegate of a GetUserConfiguration button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void GetUserConfigurationEventHandler(object sender, GetUserConfigurationEventArgs e);
    /// <summary>
    /// This is a delegate of a LogoutNotification button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void LogoutNotificationEventHandler(object sender, LogoutNotificationEventArgs e);
    /// <summary>
    /// This is a delegate of a NotifyCloseScreen button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void NotifyCloseScreenEventHandler(object sender, NotifyCloseScreenEventArgs e);
    /// <summary>
    /// This is a delegate of a NotifyCostCenterResettingResult button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void NotifyCostCenterResettingResultEventHandler(object sender, NotifyCostCenterResettingResultEventArgs e);
    /// <summary>
    /// This is a delegate of a NotifyCounter button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void NotifyCounterEventHandler(object sender, NotifyCounterEventArgs e);
    /// <summary>
    /// This is a delegate of a NotifyLogout button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void NotifyLogoutEventHandler(object sender, NotifyLogoutEventArgs e);
    /// <summary>
    /// This is a delegate of a NotifySMBFBInfo button.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void NotifySMBFBInfoEventHandler(object sender, NotifySMBFBInfoEventArgs e);
    /// <summary>
    /// This is a delegate of a NotifyScreenData button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void NotifyScreenDataEventHandler(object sender, NotifyScreenDataEventArgs e);
    /// <summary>
    /// This is a delegate of a ReturnCounterTicket button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ReturnCounterTicketEventHandler(object sender, ReturnCounterTicketEventArgs e);
    /// <summary>
    /// This is a delegate of a SetDefaultApplication button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SetDefaultApplicationEventHandler(object sender, SetDefaultApplicationEventArgs e);
    /// <summary>
    /// This is a delegate of a SetMyPanelInfo button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SetMyPanelInfoEventHandler(object sender, SetMyPanelInfoEventArgs e);
    /// <summary>
    /// Raised with AuthenticationStatusEventArgs; AuthenticationStatusType lists the kinds of
    /// notices it can carry.
    /// </summary>
    public delegate void AuthenticationStatusEventHandler(object sender, AuthenticationStatusEventArgs e);
    #endregion
}
