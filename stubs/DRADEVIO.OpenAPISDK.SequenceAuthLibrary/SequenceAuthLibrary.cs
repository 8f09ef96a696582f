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
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Xmldocdata.MFPLogInfo MFPLogInfo { get; set; }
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
        public abstract void StartReceiveEventControl(bool p0);
        public abstract void StartReceiveEventControl();
        public abstract void StopReceiveEventControl();
        public void OnEventAuthenticate(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.AuthenticateEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventGetControlData(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetControlDataEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventGetData(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetDataEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventGetScreen(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetScreenEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventConfirmConnect(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.ConfirmConnectEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventGetFunctionLimitation(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetFunctionLimitationEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventGetCounterTicket(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetCounterTicketEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventReturnCounterTicket(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.ReturnCounterTicketEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventNotifyCounter(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyCounterEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventNotifyCloseScreen(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyCloseScreenEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventSetDefaultApplication(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.SetDefaultApplicationEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventGetUserConfiguration(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetUserConfigurationEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventSetMyPanelInfo(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.SetMyPanelInfoEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventNotifyLogout(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyLogoutEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventGetAccountMap(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.GetAccountMapEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventNotifyScreenData(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifyScreenDataEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventAuthenticationStatus(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.AuthenticationStatusEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventLogoutNotification(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.LogoutNotificationEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventNotifySMBFBInfo(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.NotifySMBFBInfoEventArgs p1) { throw new System.NotImplementedException(); }
        public void OnEventClearUserPropertiesResult(object p0, global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.ClearUserPropertiesResultEventArgs p1) { throw new System.NotImplementedException(); }
    }
    public class FunctionVersionSetting
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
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
        public KeyPair(string p0, string p1) { }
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
        public void Dispose() { }
        private AuthenticateEventHandler bq;
        public event AuthenticateEventHandler EventAuthenticate { add { bq += value; } remove { bq -= value; } }
        private GetScreenEventHandler br;
        public event GetScreenEventHandler EventGetScreen { add { br += value; } remove { br -= value; } }
        private GetDataEventHandler bs;
        public event GetDataEventHandler EventGetData { add { bs += value; } remove { bs -= value; } }
        private GetControlDataEventHandler bt;
        public event GetControlDataEventHandler EventGetControlData { add { bt += value; } remove { bt -= value; } }
        private ConfirmConnectEventHandler bu;
        public event ConfirmConnectEventHandler EventConfirmConnect { add { bu += value; } remove { bu -= value; } }
        private GetFunctionLimitationEventHandler bv;
        public event GetFunctionLimitationEventHandler EventGetFunctionLimitation { add { bv += value; } remove { bv -= value; } }
        private GetCounterTicketEventHandler bw;
        public event GetCounterTicketEventHandler EventGetCounterTicket { add { bw += value; } remove { bw -= value; } }
        private ReturnCounterTicketEventHandler bx;
        public event ReturnCounterTicketEventHandler EventReturnCounterTicket { add { bx += value; } remove { bx -= value; } }
        private NotifyCounterEventHandler bz;
        public event NotifyCounterEventHandler EventNotifyCounter { add { bz += value; } remove { bz -= value; } }
        private NotifyCloseScreenEventHandler ca;
        public event NotifyCloseScreenEventHandler EventNotifyCloseScreen { add { ca += value; } remove { ca -= value; } }
        private SetDefaultApplicationEventHandler cb;
        public event SetDefaultApplicationEventHandler EventSetDefaultApplication { add { cb += value; } remove { cb -= value; } }
        private GetUserConfigurationEventHandler cc;
        public event GetUserConfigurationEventHandler EventGetUserConfiguration { add { cc += value; } remove { cc -= value; } }
        private SetMyPanelInfoEventHandler cd;
        public event SetMyPanelInfoEventHandler EventSetMyPanelInfo { add { cd += value; } remove { cd -= value; } }
        private NotifyLogoutEventHandler ce;
        public event NotifyLogoutEventHandler EventNotifyLogout { add { ce += value; } remove { ce -= value; } }
        private GetAccountMapEventHandler cf;
        public event GetAccountMapEventHandler EventGetAccountMap { add { cf += value; } remove { cf -= value; } }
        private GetCostCenterResetScreenEventHandler cg;
        public event GetCostCenterResetScreenEventHandler EventGetCostCenterResetScreen { add { cg += value; } remove { cg -= value; } }
        private NotifyScreenDataEventHandler ch;
        public event NotifyScreenDataEventHandler EventNotifyScreenData { add { ch += value; } remove { ch -= value; } }
        private ClearUserPropertiesResultEventHandler cj;
        public event ClearUserPropertiesResultEventHandler EventClearUserPropertiesResult { add { cj += value; } remove { cj -= value; } }
        private LogoutNotificationEventHandler ck;
        public event LogoutNotificationEventHandler EventLogoutNotification { add { ck += value; } remove { ck -= value; } }
        private NotifySMBFBInfoEventHandler cl;
        public event NotifySMBFBInfoEventHandler EventNotifySMBFBInfo { add { cl += value; } remove { cl -= value; } }
        private NotifyCostCenterResettingResultEventHandler cm;
        public event NotifyCostCenterResettingResultEventHandler EventNotifyCostCenterResettingResult { add { cm += value; } remove { cm -= value; } }
    }
    public class PreCheck
    {
    }
    public class ReceiveFunctionVersionList
    {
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
