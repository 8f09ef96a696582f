// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_10Library: the link to one device: device requests and reports arrive through the SDK receive side, application requests go to the device as SOAP posts.
using System;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;

namespace DRADEVIO.OpenAPISDK.MessageAuth4_10Library
{
    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);
    public class DevExtAuthenticateEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtAuthenticateNS.DevReqExtAuthenticate Request;
        public IF.DevResExtAuthenticateNS.DevResExtAuthenticate Response;
    }
    public delegate void AuthenticationStatusEventHandler(object sender, DevExtAuthenticationStatusEventArgs e);
    public class DevExtAuthenticationStatusEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevRptExtAuthenticationStatusNS.DevRptExtAuthenticationStatus Report;
    }
    public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);
    public class DevExtConfirmConnectEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtConfirmConnectNS.DevReqExtConfirmConnect Request;
        public IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect Response;
    }
    public delegate void GetAccountMapEventHandler(object sender, DevExtGetAccountMapEventArgs e);
    public class DevExtGetAccountMapEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtGetAccountMapNS.DevReqExtGetAccountMap Request;
        public IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap Response;
    }
    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);
    public class DevExtGetControlDataEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtGetControlDataNS.DevReqExtGetControlData Request;
        public IF.DevResExtGetControlDataNS.DevResExtGetControlData Response;
    }
    public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);
    public class DevExtGetCounterTicketEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtGetCounterTicketNS.DevReqExtGetCounterTicket Request;
        public IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket Response;
    }
    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);
    public class DevExtGetDataEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtGetDataNS.DevReqExtGetData Request;
        public IF.DevResExtGetDataNS.DevResExtGetData Response;
    }
    public delegate void GetFunctionLimitationEventHandler(object sender, DevExtGetFunctionLimitationEventArgs e);
    public class DevExtGetFunctionLimitationEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtGetFunctionLimitationNS.DevReqExtGetFunctionLimitation Request;
        public IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation Response;
    }
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);
    public class DevExtGetScreenEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtGetScreenNS.DevReqExtGetScreen Request;
        public IF.DevResExtGetScreenNS.DevResExtGetScreen Response;
    }
    public delegate void GetUserConfigurationEventHandler(object sender, DevExtGetUserConfigurationEventArgs e);
    public class DevExtGetUserConfigurationEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtGetUserConfigurationNS.DevReqExtGetUserConfiguration Request;
        public IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration Response;
    }
    public delegate void LogoutNotificationEventHandler(object sender, DevExtLogoutNotificationEventArgs e);
    public class DevExtLogoutNotificationEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevRptExtLogoutNotificationNS.DevRptExtLogoutNotification Report;
    }
    public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);
    public class DevExtNotifyCloseScreenEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevRptExtNotifyCloseScreenNS.DevRptExtNotifyCloseScreen Report;
    }
    public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);
    public class DevExtNotifyCounterEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtNotifyCounterNS.DevReqExtNotifyCounter Request;
        public IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter Response;
    }
    public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);
    public class DevExtNotifyLogoutEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtNotifyLogoutNS.DevReqExtNotifyLogout Request;
        public IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout Response;
    }
    public delegate void NotifySMBFBInfoEventHandler(object sender, DevExtNotifySMBFBInfoEventArgs e);
    public class DevExtNotifySMBFBInfoEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevRptExtNotifySMBFBInfoNS.DevRptExtNotifySMBFBInfo Report;
    }
    public delegate void NotifyScreenDataEventHandler(object sender, DevExtNotifyScreenDataEventArgs e);
    public class DevExtNotifyScreenDataEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtNotifyScreenDataNS.DevReqExtNotifyScreenData Request;
        public IF.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData Response;
    }
    public delegate void ReturnCounterTicketEventHandler(object sender, DevExtReturnCounterTicketEventArgs e);
    public class DevExtReturnCounterTicketEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtReturnCounterTicketNS.DevReqExtReturnCounterTicket Request;
        public IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket Response;
    }
    public delegate void SetDefaultApplicationEventHandler(object sender, DevExtSetDefaultApplicationEventArgs e);
    public class DevExtSetDefaultApplicationEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtSetDefaultApplicationNS.DevReqExtSetDefaultApplication Request;
        public IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication Response;
    }
    public delegate void SetMyPanelInfoEventHandler(object sender, DevExtSetMyPanelInfoEventArgs e);
    public class DevExtSetMyPanelInfoEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtSetMyPanelInfoNS.DevReqExtSetMyPanelInfo Request;
        public IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo Response;
    }
    public class Instance
    {
        public object Create(string name)
        {
            Type type = Type.GetType(name);
            return type == null ? null : Activator.CreateInstance(type);
        }

        public object[] Separate(object obj)
        {
            return obj as object[] ?? (obj is Array ? new System.Collections.ArrayList((Array)obj).ToArray() : null);
        }
    }
    public class MainControlManager
    {
        private readonly MessageChannel m_Channel;

        public MainControlManager() : this(new IF.AddressInfoNS.AddressInfo())
        {
        }

        public MainControlManager(IF.AddressInfoNS.AddressInfo addressInfo)
        {
            AddressInfo = addressInfo;
            m_Channel = new MessageChannel(Handler, new string[] { "Authenticate", "ConfirmConnect", "GetAccountMap", "GetControlData", "GetCounterTicket", "GetData", "GetFunctionLimitation", "GetScreen", "GetUserConfiguration", "NotifyCounter", "NotifyLogout", "NotifyScreenData", "ReturnCounterTicket", "SetDefaultApplication", "SetMyPanelInfo" }, new string[] { "AuthenticationStatus", "LogoutNotification", "NotifyCloseScreen", "NotifySMBFBInfo" });
        }

        public IF.AddressInfoNS.AddressInfo AddressInfo { get; private set; }
        public IF.CommonLibrarySettingNS.CommonLibrarySetting CommonLibrarySetting { get; private set; }
        public IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting DeviceCommunicationSetting { get; set; }
        public event AuthenticateEventHandler EventAuthenticate;
        public event AuthenticationStatusEventHandler EventAuthenticationStatus;
        public event ConfirmConnectEventHandler EventConfirmConnect;
        public event GetAccountMapEventHandler EventGetAccountMap;
        public event GetControlDataEventHandler EventGetControlData;
        public event GetCounterTicketEventHandler EventGetCounterTicket;
        public event GetDataEventHandler EventGetData;
        public event GetFunctionLimitationEventHandler EventGetFunctionLimitation;
        public event GetScreenEventHandler EventGetScreen;
        public event GetUserConfigurationEventHandler EventGetUserConfiguration;
        public event LogoutNotificationEventHandler EventLogoutNotification;
        public event NotifyCloseScreenEventHandler EventNotifyCloseScreen;
        public event NotifyCounterEventHandler EventNotifyCounter;
        public event NotifyLogoutEventHandler EventNotifyLogout;
        public event NotifySMBFBInfoEventHandler EventNotifySMBFBInfo;
        public event NotifyScreenDataEventHandler EventNotifyScreenData;
        public event ReturnCounterTicketEventHandler EventReturnCounterTicket;
        public event SetDefaultApplicationEventHandler EventSetDefaultApplication;
        public event SetMyPanelInfoEventHandler EventSetMyPanelInfo;

        public void InitCommonLibrarySetting(IF.CommonLibrarySettingNS.CommonLibrarySetting setting)
        {
            CommonLibrarySetting = setting;
        }

        public void InitDeviceCommunicationSetting(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting setting)
        {
            DeviceCommunicationSetting = setting;
        }

        public void StartReceiveEventControl()
        {
            StartReceiveEventControl(false);
        }

        public void StartReceiveEventControl(bool isCreateCache)
        {
            m_Channel.Start(AddressInfo.IPAddress, AddressInfo.MacAddress, DeviceCommunicationSetting);
        }

        public void StopReceiveEventControl()
        {
            m_Channel.Stop();
        }

        private Delegate Handler(string name)
        {
            switch (name)
            {
                case "Authenticate": return EventAuthenticate;
                case "AuthenticationStatus": return EventAuthenticationStatus;
                case "ConfirmConnect": return EventConfirmConnect;
                case "GetAccountMap": return EventGetAccountMap;
                case "GetControlData": return EventGetControlData;
                case "GetCounterTicket": return EventGetCounterTicket;
                case "GetData": return EventGetData;
                case "GetFunctionLimitation": return EventGetFunctionLimitation;
                case "GetScreen": return EventGetScreen;
                case "GetUserConfiguration": return EventGetUserConfiguration;
                case "LogoutNotification": return EventLogoutNotification;
                case "NotifyCloseScreen": return EventNotifyCloseScreen;
                case "NotifyCounter": return EventNotifyCounter;
                case "NotifyLogout": return EventNotifyLogout;
                case "NotifySMBFBInfo": return EventNotifySMBFBInfo;
                case "NotifyScreenData": return EventNotifyScreenData;
                case "ReturnCounterTicket": return EventReturnCounterTicket;
                case "SetDefaultApplication": return EventSetDefaultApplication;
                case "SetMyPanelInfo": return EventSetMyPanelInfo;
                default: return null;
            }
        }
    }
}
