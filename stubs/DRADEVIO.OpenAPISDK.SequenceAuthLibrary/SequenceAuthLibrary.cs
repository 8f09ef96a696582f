// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: authentication sequence layer pieces the part lacks (IF data types, converters' helpers, bases).
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    public class AuthenticateEventArgs : System.EventArgs
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public string IPAddress { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate Request { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate Response { get; set; }
    }
    public class Config
    {
    }
    public class Configuration
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressInfoNS.AddressInfo AddressInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting CommonLibrarySetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting DeviceCommunicationSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo DeviceInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.ReceiveFunctionVersionList ReceiveFunctionVersionList { get; set; }
    }
    public class DEFINE
    {
    }
    public abstract class DevReqManager
    {
        public abstract global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; }
        protected global::DRADEVIO.OpenAPISDK.CommonLibrary.Xmldocdata.MFPLogInfo m_MFPLogInfo;
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Xmldocdata.MFPLogInfo MFPLogInfo { get { return m_MFPLogInfo; } set { m_MFPLogInfo = value; } }
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.AuthenticateEventHandler EventAuthenticate;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetScreenEventHandler EventGetScreen;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetDataEventHandler EventGetData;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetControlDataEventHandler EventGetControlData;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.ConfirmConnectEventHandler EventConfirmConnect;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetFunctionLimitationEventHandler EventGetFunctionLimitation;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetCounterTicketEventHandler EventGetCounterTicket;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.ReturnCounterTicketEventHandler EventReturnCounterTicket;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyCounterEventHandler EventNotifyCounter;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyCloseScreenEventHandler EventNotifyCloseScreen;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.SetDefaultApplicationEventHandler EventSetDefaultApplication;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetUserConfigurationEventHandler EventGetUserConfiguration;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.SetMyPanelInfoEventHandler EventSetMyPanelInfo;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyLogoutEventHandler EventNotifyLogout;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetAccountMapEventHandler EventGetAccountMap;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetCostCenterResetScreenEventHandler EventGetCostCenterResetScreen;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyScreenDataEventHandler EventNotifyScreenData;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.LogoutNotificationEventHandler EventLogoutNotification;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifySMBFBInfoEventHandler EventNotifySMBFBInfo;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.ClearUserPropertiesResultEventHandler EventClearUserPropertiesResult;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyCostCenterResettingResultEventHandler EventNotifyCostCenterResettingResult;
        public event global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.AuthenticationStatusEventHandler EventAuthenticationStatus;
        public abstract void StartReceiveEventControl(bool p0);
        public abstract void StartReceiveEventControl();
        public abstract void StopReceiveEventControl();
        public void OnEventGetCostCenterResetScreen(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetCostCenterResetScreenEventArgs e) { EventGetCostCenterResetScreen?.Invoke(sender, e); }
        public void OnEventNotifyCostCenterResettingResult(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyCostCenterResettingResultEventArgs e) { EventNotifyCostCenterResettingResult?.Invoke(sender, e); }
        public void OnEventAuthenticate(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.AuthenticateEventArgs e) { EventAuthenticate?.Invoke(sender, e); }
        public void OnEventGetControlData(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetControlDataEventArgs e) { EventGetControlData?.Invoke(sender, e); }
        public void OnEventGetData(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetDataEventArgs e) { EventGetData?.Invoke(sender, e); }
        public void OnEventGetScreen(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetScreenEventArgs e) { EventGetScreen?.Invoke(sender, e); }
        public void OnEventConfirmConnect(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.ConfirmConnectEventArgs e) { EventConfirmConnect?.Invoke(sender, e); }
        public void OnEventGetFunctionLimitation(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetFunctionLimitationEventArgs e) { EventGetFunctionLimitation?.Invoke(sender, e); }
        public void OnEventGetCounterTicket(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetCounterTicketEventArgs e) { EventGetCounterTicket?.Invoke(sender, e); }
        public void OnEventReturnCounterTicket(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.ReturnCounterTicketEventArgs e) { EventReturnCounterTicket?.Invoke(sender, e); }
        public void OnEventNotifyCounter(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyCounterEventArgs e) { EventNotifyCounter?.Invoke(sender, e); }
        public void OnEventNotifyCloseScreen(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyCloseScreenEventArgs e) { EventNotifyCloseScreen?.Invoke(sender, e); }
        public void OnEventSetDefaultApplication(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.SetDefaultApplicationEventArgs e) { EventSetDefaultApplication?.Invoke(sender, e); }
        public void OnEventGetUserConfiguration(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetUserConfigurationEventArgs e) { EventGetUserConfiguration?.Invoke(sender, e); }
        public void OnEventSetMyPanelInfo(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.SetMyPanelInfoEventArgs e) { EventSetMyPanelInfo?.Invoke(sender, e); }
        public void OnEventNotifyLogout(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyLogoutEventArgs e) { EventNotifyLogout?.Invoke(sender, e); }
        public void OnEventGetAccountMap(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetAccountMapEventArgs e) { EventGetAccountMap?.Invoke(sender, e); }
        public void OnEventNotifyScreenData(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyScreenDataEventArgs e) { EventNotifyScreenData?.Invoke(sender, e); }
        public void OnEventAuthenticationStatus(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.AuthenticationStatusEventArgs e) { EventAuthenticationStatus?.Invoke(sender, e); }
        public void OnEventLogoutNotification(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.LogoutNotificationEventArgs e) { EventLogoutNotification?.Invoke(sender, e); }
        public void OnEventNotifySMBFBInfo(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifySMBFBInfoEventArgs e) { EventNotifySMBFBInfo?.Invoke(sender, e); }
        public void OnEventClearUserPropertiesResult(object sender, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.ClearUserPropertiesResultEventArgs e) { EventClearUserPropertiesResult?.Invoke(sender, e); }
    }
    public class GetControlDataEventArgs : System.EventArgs
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public string IPAddress { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData Request { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS.ResGetControlData Response { get; set; }
    }
    public class GetDataEventArgs : System.EventArgs
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public string IPAddress { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ReqGetData Request { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ResGetData Response { get; set; }
    }
    public class GetScreenEventArgs : System.EventArgs
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public string IPAddress { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen Request { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS.ResGetScreen Response { get; set; }
    }
    public class KeyPair
    {
        public KeyPair(string key1, string key2) { Key1 = key1; Key2 = key2; }
        public KeyPair() { }
        public string Key1 { get; set; }
        public string Key2 { get; set; }
    }
    public partial class MainControlManager
    {
        private global::DRADEVIO.OpenAPISDK.CommonLibrary.Xmldocdata.MFPLogInfo m_MFPLogInfo;
        private global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Configuration m_Configuration;
        private const string CANNOT_BE_USE_METHOD_WHEN_ANY_DEVICE = "CANNOT_BE_USE_METHOD_WHEN_ANY_DEVICE";
        private global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.SequenceManager m_SequenceManager;
        private const string INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL = "INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL";
        private const string ACCEPT_REPORT_NORMALLY = "ACCEPT_REPORT_NORMALLY";
        private bool m_IsStartingReceiveEvent;
        public void Dispose()
        {
            if (m_IsStartingReceiveEvent)
            {
                StopReceiveEventControl();
            }
        }
        private AuthenticateEventHandler m_EventAuthenticate;
        public event AuthenticateEventHandler EventAuthenticate { add { m_EventAuthenticate += value; } remove { m_EventAuthenticate -= value; } }
        private GetScreenEventHandler m_EventGetScreen;
        public event GetScreenEventHandler EventGetScreen { add { m_EventGetScreen += value; } remove { m_EventGetScreen -= value; } }
        private GetDataEventHandler m_EventGetData;
        public event GetDataEventHandler EventGetData { add { m_EventGetData += value; } remove { m_EventGetData -= value; } }
        private GetControlDataEventHandler m_EventGetControlData;
        public event GetControlDataEventHandler EventGetControlData { add { m_EventGetControlData += value; } remove { m_EventGetControlData -= value; } }
        private ConfirmConnectEventHandler m_EventConfirmConnect;
        public event ConfirmConnectEventHandler EventConfirmConnect { add { m_EventConfirmConnect += value; } remove { m_EventConfirmConnect -= value; } }
        private GetFunctionLimitationEventHandler m_EventGetFunctionLimitation;
        public event GetFunctionLimitationEventHandler EventGetFunctionLimitation { add { m_EventGetFunctionLimitation += value; } remove { m_EventGetFunctionLimitation -= value; } }
        private GetCounterTicketEventHandler m_EventGetCounterTicket;
        public event GetCounterTicketEventHandler EventGetCounterTicket { add { m_EventGetCounterTicket += value; } remove { m_EventGetCounterTicket -= value; } }
        private ReturnCounterTicketEventHandler m_EventReturnCounterTicket;
        public event ReturnCounterTicketEventHandler EventReturnCounterTicket { add { m_EventReturnCounterTicket += value; } remove { m_EventReturnCounterTicket -= value; } }
        private NotifyCounterEventHandler m_EventNotifyCounter;
        public event NotifyCounterEventHandler EventNotifyCounter { add { m_EventNotifyCounter += value; } remove { m_EventNotifyCounter -= value; } }
        private NotifyCloseScreenEventHandler m_EventNotifyCloseScreen;
        public event NotifyCloseScreenEventHandler EventNotifyCloseScreen { add { m_EventNotifyCloseScreen += value; } remove { m_EventNotifyCloseScreen -= value; } }
        private SetDefaultApplicationEventHandler m_EventSetDefaultApplication;
        public event SetDefaultApplicationEventHandler EventSetDefaultApplication { add { m_EventSetDefaultApplication += value; } remove { m_EventSetDefaultApplication -= value; } }
        private GetUserConfigurationEventHandler m_EventGetUserConfiguration;
        public event GetUserConfigurationEventHandler EventGetUserConfiguration { add { m_EventGetUserConfiguration += value; } remove { m_EventGetUserConfiguration -= value; } }
        private SetMyPanelInfoEventHandler m_EventSetMyPanelInfo;
        public event SetMyPanelInfoEventHandler EventSetMyPanelInfo { add { m_EventSetMyPanelInfo += value; } remove { m_EventSetMyPanelInfo -= value; } }
        private NotifyLogoutEventHandler m_EventNotifyLogout;
        public event NotifyLogoutEventHandler EventNotifyLogout { add { m_EventNotifyLogout += value; } remove { m_EventNotifyLogout -= value; } }
        private GetAccountMapEventHandler m_EventGetAccountMap;
        public event GetAccountMapEventHandler EventGetAccountMap { add { m_EventGetAccountMap += value; } remove { m_EventGetAccountMap -= value; } }
        private GetCostCenterResetScreenEventHandler m_EventGetCostCenterResetScreen;
        public event GetCostCenterResetScreenEventHandler EventGetCostCenterResetScreen { add { m_EventGetCostCenterResetScreen += value; } remove { m_EventGetCostCenterResetScreen -= value; } }
        private NotifyScreenDataEventHandler m_EventNotifyScreenData;
        public event NotifyScreenDataEventHandler EventNotifyScreenData { add { m_EventNotifyScreenData += value; } remove { m_EventNotifyScreenData -= value; } }
        private ClearUserPropertiesResultEventHandler m_EventClearUserPropertiesResult;
        public event ClearUserPropertiesResultEventHandler EventClearUserPropertiesResult { add { m_EventClearUserPropertiesResult += value; } remove { m_EventClearUserPropertiesResult -= value; } }
        private LogoutNotificationEventHandler m_EventLogoutNotification;
        public event LogoutNotificationEventHandler EventLogoutNotification { add { m_EventLogoutNotification += value; } remove { m_EventLogoutNotification -= value; } }
        private NotifySMBFBInfoEventHandler m_EventNotifySMBFBInfo;
        public event NotifySMBFBInfoEventHandler EventNotifySMBFBInfo { add { m_EventNotifySMBFBInfo += value; } remove { m_EventNotifySMBFBInfo -= value; } }
        private NotifyCostCenterResettingResultEventHandler m_EventNotifyCostCenterResettingResult;
        public event NotifyCostCenterResettingResultEventHandler EventNotifyCostCenterResettingResult { add { m_EventNotifyCostCenterResettingResult += value; } remove { m_EventNotifyCostCenterResettingResult -= value; } }
    }
    public class PreCheck
    {
    }
    public class ReceiveFunctionVersionList
    {
        /// <summary>The versions to receive; a null Major or Minor matches every version of the application type.</summary>
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion[] FunctionVersion { get; set; }
        public ReceiveFunctionVersionList Clone() { return (ReceiveFunctionVersionList)MemberwiseClone(); }
    }
    public class SequenceAuthFunction
    {
    }
    public abstract class SequenceManager
    {
        public abstract bool IsLogin { get; }
        public abstract global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo GetDeviceInfo(ref global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo p0);
        public abstract global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo Confirm(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmNS.ReqConfirm p0, ref global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmNS.ResConfirm p1);
        public abstract global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ChangeAuthenticationSetting(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting p0);
        public abstract global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ClearUserProperties(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ReqClearUserProperties p0);
        public virtual global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo GetUserProperties(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.ReqGetUserProperties p0, ref global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.ResGetUserProperties p1) { throw new global::DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException("GetUserProperties is not available with this function version."); }
        public abstract global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ChangeScreen(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen p0);
        public abstract global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo NotifyAuthenticate(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate p0);
        public abstract global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo UserLogout(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout p0);
        public abstract global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo Login();
        public abstract global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo Logout();
        public virtual global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo CloseCostCenterResetScreen(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqCloseCostCenterResetScreenNS.ReqCloseCostCenterResetScreen p0) { throw new global::DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException("CloseCostCenterResetScreen is not available with this function version."); }
        public virtual global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ResetCostCenter(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqResetCostCenterNS.ReqResetCostCenter p0) { throw new global::DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException("ResetCostCenter is not available with this function version."); }
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS
{
    public class ApplicationRegistration
    {
        public string ID { get; set; }
        public string No { get; set; }
        public string Node { get; set; }
        public ApplicationRegistration Clone() { var o = (ApplicationRegistration)MemberwiseClone(); return o; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
        public DeviceInformation Clone() { var o = (DeviceInformation)MemberwiseClone(); return o; }
    }
}
