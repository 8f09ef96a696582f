// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library: the link to one device: device requests and reports arrive through the SDK receive side, application requests go to the device as SOAP posts.
using System;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library
{
    public class DevExtAuthenticateEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtAuthenticateNS.DevReqExtAuthenticate Request;
        public IF.DevResExtAuthenticateNS.DevResExtAuthenticate Response;
    }
    public class DevExtConfirmConnectEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtConfirmConnectNS.DevReqExtConfirmConnect Request;
        public IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect Response;
    }
    public class DevExtGetControlDataEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtGetControlDataNS.DevReqExtGetControlData Request;
        public IF.DevResExtGetControlDataNS.DevResExtGetControlData Response;
    }
    public class DevExtGetCounterTicketEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtGetCounterTicketNS.DevReqExtGetCounterTicket Request;
        public IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket Response;
    }
    public class DevExtGetDataEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtGetDataNS.DevReqExtGetData Request;
        public IF.DevResExtGetDataNS.DevResExtGetData Response;
    }
    public class DevExtGetFunctionLimitationEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtGetFunctionLimitationNS.DevReqExtGetFunctionLimitation Request;
        public IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation Response;
    }
    public class DevExtGetScreenEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtGetScreenNS.DevReqExtGetScreen Request;
        public IF.DevResExtGetScreenNS.DevResExtGetScreen Response;
    }
    public class DevExtGetUserConfigurationEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtGetUserConfigurationNS.DevReqExtGetUserConfiguration Request;
        public IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration Response;
    }
    public class DevExtNotifyCloseScreenEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtNotifyCloseScreenNS.DevReqExtNotifyCloseScreen Request;
        public IF.DevResExtNotifyCloseScreenNS.DevResExtNotifyCloseScreen Response;
        public IF.DevRptExtNotifyCloseScreenNS.DevRptExtNotifyCloseScreen Report;
    }
    public class DevExtNotifyCounterEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtNotifyCounterNS.DevReqExtNotifyCounter Request;
        public IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter Response;
    }
    public class DevExtNotifyLogoutEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtNotifyLogoutNS.DevReqExtNotifyLogout Request;
        public IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout Response;
    }
    public class DevExtReturnCounterTicketEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtReturnCounterTicketNS.DevReqExtReturnCounterTicket Request;
        public IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket Response;
    }
    public class DevExtSetDefaultApplicationEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtSetDefaultApplicationNS.DevReqExtSetDefaultApplication Request;
        public IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication Response;
    }
    public class DevExtSetMyPanelInfoEventArgs : EventArgs
    {
        public string IPAddress;
        public IF.DevReqExtSetMyPanelInfoNS.DevReqExtSetMyPanelInfo Request;
        public IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo Response;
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
            m_Channel = new MessageChannel(Handler, new string[] { "Authenticate", "AuthenticationStatus", "ConfirmConnect", "GetAccountMap", "GetControlData", "GetCounterTicket", "GetData", "GetFunctionLimitation", "GetScreen", "GetUserConfiguration", "LogoutNotification", "NotifyCloseScreen", "NotifyCounter", "NotifyLogout", "NotifySMBFBInfo", "ReturnCounterTicket", "SetDefaultApplication", "SetMyPanelInfo" }, new string[] {  });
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
                case "ReturnCounterTicket": return EventReturnCounterTicket;
                case "SetDefaultApplication": return EventSetDefaultApplication;
                case "SetMyPanelInfo": return EventSetMyPanelInfo;
                default: return null;
            }
        }
    }
}
