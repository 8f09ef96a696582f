// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: MainControlManager's set-up, the receive side (one receiver per served function version, their events fanned into this class's handlers) and the device calls AuthClientBase makes, each passed to the version's sequence manager with the same guards as the part's own calls.
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using SDKTrace = DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    public partial class MainControlManager
    {
        public MainControlManager(string ipAddress)
        {
            if (ipAddress == null)
            {
                throw new SDKLibraryArgumentNullException("ipAddress");
            }
            m_Configuration = new Configuration();
            m_Configuration.AddressInfo = new IF.AddressInfoNS.AddressInfo();
            m_Configuration.AddressInfo.IPAddress = ipAddress;
        }

        public void InitCommonLibrarySetting(IF.CommonLibrarySettingNS.CommonLibrarySetting setting)
        {
            if (setting == null)
            {
                throw new SDKLibraryArgumentNullException("setting");
            }
            m_Configuration.CommonLibrarySetting = setting.Clone();
        }

        public void InitDeviceCommunicationSetting(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting setting)
        {
            if (setting == null)
            {
                throw new SDKLibraryArgumentNullException("setting");
            }
            m_Configuration.DeviceCommunicationSetting = setting.Clone();
            if (setting.FunctionVersionSetting == null || setting.FunctionVersionSetting.FunctionVersion == null)
            {
                // A setting that names no function version only receives (a server for any device);
                // there is no device to send to.
                m_SequenceManager = null;
                return;
            }
            FunctionVersionManager.EnumVersion version = FunctionVersionManager.ToEnumVersion(setting.FunctionVersionSetting.FunctionVersion);
            switch (version)
            {
                // Only the versions whose sequence classes this library holds can be driven.
                case FunctionVersionManager.EnumVersion.Auth5_1:
                    m_SequenceManager = new MessageAuth.V5_1.Sequence.Sequence(CreateMessageAuth5_1Library(setting), setting.DeviceLoginSetting);
                    break;
                case FunctionVersionManager.EnumVersion.AuthBrowser4_11:
                    m_SequenceManager = new MessageAuthBrowser.V4_11.Sequence.Sequence(CreateMessageAuthBrowser4_11Library(setting), setting.DeviceLoginSetting);
                    break;
                case FunctionVersionManager.EnumVersion.AuthBrowser4_13:
                    m_SequenceManager = new MessageAuthBrowser.V4_13.Sequence.Sequence(CreateMessageAuthBrowser4_13Library(setting), setting.DeviceLoginSetting);
                    break;
                case FunctionVersionManager.EnumVersion.AuthBrowser5_0:
                    m_SequenceManager = new MessageAuthBrowser.V5_0.Sequence.Sequence(CreateMessageAuthBrowser5_0Library(setting), setting.DeviceLoginSetting);
                    break;
                case FunctionVersionManager.EnumVersion.AuthBrowser5_1:
                    m_SequenceManager = new MessageAuthBrowser.V5_1.Sequence.Sequence(CreateMessageAuthBrowser5_1Library(setting), setting.DeviceLoginSetting);
                    break;
                default:
                    throw new SDKLibraryInvalidOperationException("FunctionVersion is not supported. : " + version);
            }
        }

        private DevReqManagerCollection m_Receivers;

        /// <summary>
        /// Receives the device requests of the function version the device communication setting names.
        /// </summary>
        public void StartReceiveEventControl()
        {
            StartReceiveEventControl(IF.DeviceCommunicationSettingNS.ReceiveFunctionVersionType.Single, null);
        }

        /// <summary>
        /// Starts receiving device requests on the ReceiveSetting of the device communication setting,
        /// for the listed function versions (Single) or for every version of the listed application
        /// types (AnyFunctionVersion; every version when no list is given), and raises this class's events.
        /// </summary>
        public void StartReceiveEventControl(IF.DeviceCommunicationSettingNS.ReceiveFunctionVersionType receiveFunctionVersionType, ReceiveFunctionVersionList receiveFunctionVersionList)
        {
            if (m_Configuration.DeviceCommunicationSetting == null)
            {
                SDKLibraryInvalidOperationException exceptionTemp = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }
            if (m_IsStartingReceiveEvent)
            {
                throw new SDKLibraryInvalidOperationException("The receive event control has already started.");
            }
            IF.Common.FunctionVersionNS.FunctionVersion[] wanted = receiveFunctionVersionList == null ? null : receiveFunctionVersionList.FunctionVersion;
            if (receiveFunctionVersionType == IF.DeviceCommunicationSettingNS.ReceiveFunctionVersionType.Single && (wanted == null || wanted.Length == 0))
            {
                IF.DeviceCommunicationSettingNS.FunctionVersionSetting own = m_Configuration.DeviceCommunicationSetting.FunctionVersionSetting;
                wanted = new IF.Common.FunctionVersionNS.FunctionVersion[] { own == null ? null : own.FunctionVersion };
            }
            m_Configuration.ReceiveFunctionVersionList = receiveFunctionVersionList == null ? null : receiveFunctionVersionList.Clone();

            DevReqManagerCollection receivers = new DevReqManagerCollection();
            receivers.MFPLogInfo = m_MFPLogInfo;
            foreach (FunctionVersionManager.EnumVersion version in Enum.GetValues(typeof(FunctionVersionManager.EnumVersion)))
            {
                if (version == FunctionVersionManager.EnumVersion.Undefine || !IsWanted(FunctionVersionManager.ToFunctionVersion(version), wanted))
                {
                    continue;
                }
                DevReqManager receiver = CreateReceive(version, VersionSetting(version));
                if (receiver != null)
                {
                    receivers.Add(receiver);
                }
            }
            if (receivers.Count == 0)
            {
                throw new SDKLibraryInvalidOperationException("FunctionVersion is not supported.");
            }
            Connect(receivers, true);
            try
            {
                receivers.StartReceiveEventControl(false);
            }
            catch (Exception ex)
            {
                receivers.StopReceiveEventControl();
                Connect(receivers, false);
                SDKLibraryException convertException = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(convertException.Message, m_MFPLogInfo);
                throw convertException;
            }
            m_Receivers = receivers;
            m_IsStartingReceiveEvent = true;
        }

        public void StopReceiveEventControl()
        {
            if (!m_IsStartingReceiveEvent)
            {
                return;
            }
            m_IsStartingReceiveEvent = false;
            try
            {
                m_Receivers.StopReceiveEventControl();
            }
            finally
            {
                Connect(m_Receivers, false);
                m_Receivers = null;
            }
        }

        private static bool IsWanted(IF.Common.FunctionVersionNS.FunctionVersion version, IF.Common.FunctionVersionNS.FunctionVersion[] wanted)
        {
            if (wanted == null || wanted.Length == 0)
            {
                return true;
            }
            foreach (IF.Common.FunctionVersionNS.FunctionVersion item in wanted)
            {
                if (item != null && item.ApplicationType == version.ApplicationType
                    && (item.Major == null || item.Major == version.Major) && (item.Minor == null || item.Minor == version.Minor))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The configured device communication setting, naming the given function version.</summary>
        private IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting VersionSetting(FunctionVersionManager.EnumVersion version)
        {
            IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting setting = m_Configuration.DeviceCommunicationSetting.Clone();
            setting.FunctionVersionSetting = new IF.DeviceCommunicationSettingNS.FunctionVersionSetting();
            setting.FunctionVersionSetting.FunctionVersion = FunctionVersionManager.ToFunctionVersion(version);
            return setting;
        }

        /// <summary>
        /// The device-request receiver of a function version. Only the versions whose receive
        /// classes this library holds can be served; the others give null.
        /// </summary>
        private DevReqManager CreateReceive(FunctionVersionManager.EnumVersion version, IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            switch (version)
            {
                case FunctionVersionManager.EnumVersion.Auth4_9: return new MessageAuth.V4_9.Receive.Receive(CreateMessageAuth4_9Library(dcs));
                case FunctionVersionManager.EnumVersion.Auth4_10: return new MessageAuth.V4_10.Receive.Receive(CreateMessageAuth4_10Library(dcs));
                case FunctionVersionManager.EnumVersion.Auth4_11: return new MessageAuth.V4_11.Receive.Receive(CreateMessageAuth4_11Library(dcs));
                case FunctionVersionManager.EnumVersion.Auth4_12: return new MessageAuth.V4_12.Receive.Receive(CreateMessageAuth4_12Library(dcs));
                case FunctionVersionManager.EnumVersion.Auth4_13: return new MessageAuth.V4_13.Receive.Receive(CreateMessageAuth4_13Library(dcs));
                case FunctionVersionManager.EnumVersion.Auth5_0: return new MessageAuth.V5_0.Receive.Receive(CreateMessageAuth5_0Library(dcs));
                case FunctionVersionManager.EnumVersion.Auth5_1: return new MessageAuth.V5_1.Receive.Receive(CreateMessageAuth5_1Library(dcs));
                case FunctionVersionManager.EnumVersion.AuthBrowser4_9: return new MessageAuthBrowser.V4_9.Receive.Receive(CreateMessageAuthBrowser4_9Library(dcs));
                case FunctionVersionManager.EnumVersion.AuthBrowser4_10: return new MessageAuthBrowser.V4_10.Receive.Receive(CreateMessageAuthBrowser4_10Library(dcs));
                case FunctionVersionManager.EnumVersion.AuthBrowser4_11: return new MessageAuthBrowser.V4_11.Receive.Receive(CreateMessageAuthBrowser4_11Library(dcs));
                case FunctionVersionManager.EnumVersion.AuthBrowser4_13: return new MessageAuthBrowser.V4_13.Receive.Receive(CreateMessageAuthBrowser4_13Library(dcs));
                case FunctionVersionManager.EnumVersion.AuthBrowser5_0: return new MessageAuthBrowser.V5_0.Receive.Receive(CreateMessageAuthBrowser5_0Library(dcs));
                case FunctionVersionManager.EnumVersion.AuthBrowser5_1: return new MessageAuthBrowser.V5_1.Receive.Receive(CreateMessageAuthBrowser5_1Library(dcs));
                default: return null;
            }
        }

        private void Connect(DevReqManagerCollection receivers, bool connect)
        {
            if (connect)
            {
                receivers.EventAuthenticate += OnEventAuthenticate;
                receivers.EventGetScreen += OnEventGetScreen;
                receivers.EventGetData += OnEventGetData;
                receivers.EventGetControlData += OnEventGetControlData;
                receivers.EventConfirmConnect += OnEventConfirmConnect;
                receivers.EventGetFunctionLimitation += OnEventGetFunctionLimitation;
                receivers.EventGetCounterTicket += OnEventGetCounterTicket;
                receivers.EventReturnCounterTicket += OnEventReturnCounterTicket;
                receivers.EventNotifyCounter += OnEventNotifyCounter;
                receivers.EventNotifyCloseScreen += OnEventNotifyCloseScreen;
                receivers.EventSetDefaultApplication += OnEventSetDefaultApplication;
                receivers.EventGetUserConfiguration += OnEventGetUserConfiguration;
                receivers.EventSetMyPanelInfo += OnEventSetMyPanelInfo;
                receivers.EventNotifyLogout += OnEventNotifyLogout;
                receivers.EventGetAccountMap += OnEventGetAccountMap;
                receivers.EventGetCostCenterResetScreen += OnEventGetCostCenterResetScreen;
                receivers.EventNotifyScreenData += OnEventNotifyScreenData;
                receivers.EventLogoutNotification += OnEventLogoutNotification;
                receivers.EventNotifySMBFBInfo += OnEventNotifySMBFBInfo;
                receivers.EventClearUserPropertiesResult += OnEventClearUserPropertiesResult;
                receivers.EventNotifyCostCenterResettingResult += OnEventNotifyCostCenterResettingResult;
            }
            else
            {
                receivers.EventAuthenticate -= OnEventAuthenticate;
                receivers.EventGetScreen -= OnEventGetScreen;
                receivers.EventGetData -= OnEventGetData;
                receivers.EventGetControlData -= OnEventGetControlData;
                receivers.EventConfirmConnect -= OnEventConfirmConnect;
                receivers.EventGetFunctionLimitation -= OnEventGetFunctionLimitation;
                receivers.EventGetCounterTicket -= OnEventGetCounterTicket;
                receivers.EventReturnCounterTicket -= OnEventReturnCounterTicket;
                receivers.EventNotifyCounter -= OnEventNotifyCounter;
                receivers.EventNotifyCloseScreen -= OnEventNotifyCloseScreen;
                receivers.EventSetDefaultApplication -= OnEventSetDefaultApplication;
                receivers.EventGetUserConfiguration -= OnEventGetUserConfiguration;
                receivers.EventSetMyPanelInfo -= OnEventSetMyPanelInfo;
                receivers.EventNotifyLogout -= OnEventNotifyLogout;
                receivers.EventGetAccountMap -= OnEventGetAccountMap;
                receivers.EventGetCostCenterResetScreen -= OnEventGetCostCenterResetScreen;
                receivers.EventNotifyScreenData -= OnEventNotifyScreenData;
                receivers.EventLogoutNotification -= OnEventLogoutNotification;
                receivers.EventNotifySMBFBInfo -= OnEventNotifySMBFBInfo;
                receivers.EventClearUserPropertiesResult -= OnEventClearUserPropertiesResult;
                receivers.EventNotifyCostCenterResettingResult -= OnEventNotifyCostCenterResettingResult;
            }
        }

        private MessageAuthBrowser4_11Library.MainControlManager CreateMessageAuthBrowser4_11Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            SDKTrace.Trace("Call CreateMessageAuthBrowser4_11Library Method", m_MFPLogInfo);
            MessageAuthBrowser4_11Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser4_11Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser4_11Library.MainControlManager mam = new MessageAuthBrowser4_11Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V4_11.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));
            }
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V4_11.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return mam;
        }

        private MessageAuthBrowser4_13Library.MainControlManager CreateMessageAuthBrowser4_13Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            SDKTrace.Trace("Call CreateMessageAuthBrowser4_13Library Method", m_MFPLogInfo);
            MessageAuthBrowser4_13Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser4_13Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser4_13Library.MainControlManager mam = new MessageAuthBrowser4_13Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V4_13.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));
            }
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V4_13.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return mam;
        }

        private MessageAuthBrowser5_0Library.MainControlManager CreateMessageAuthBrowser5_0Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            SDKTrace.Trace("Call CreateMessageAuthBrowser5_0Library Method", m_MFPLogInfo);
            MessageAuthBrowser5_0Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser5_0Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser5_0Library.MainControlManager mam = new MessageAuthBrowser5_0Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V5_0.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));
            }
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V5_0.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return mam;
        }

        private MessageAuthBrowser5_1Library.MainControlManager CreateMessageAuthBrowser5_1Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            SDKTrace.Trace("Call CreateMessageAuthBrowser5_1Library Method", m_MFPLogInfo);
            MessageAuthBrowser5_1Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser5_1Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser5_1Library.MainControlManager mam = new MessageAuthBrowser5_1Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V5_1.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));
            }
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V5_1.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return mam;
        }

        public IF.StatusInfoNS.StatusInfo ClearUserProperties(IF.ReqClearUserPropertiesNS.ReqClearUserProperties inputData)
        {
            return Call(inputData, () => m_SequenceManager.ClearUserProperties(inputData));
        }

        public IF.StatusInfoNS.StatusInfo GetUserProperties(IF.ReqGetUserPropertiesNS.ReqGetUserProperties inputData, ref IF.ResGetUserPropertiesNS.ResGetUserProperties outputData)
        {
            IF.ResGetUserPropertiesNS.ResGetUserProperties res = outputData;
            IF.StatusInfoNS.StatusInfo result = Call(inputData, () => m_SequenceManager.GetUserProperties(inputData, ref res));
            outputData = res;
            return result;
        }

        public IF.StatusInfoNS.StatusInfo Confirm(IF.ReqConfirmNS.ReqConfirm inputData, ref IF.ResConfirmNS.ResConfirm outputData)
        {
            IF.ResConfirmNS.ResConfirm res = outputData;
            IF.StatusInfoNS.StatusInfo result = Call(inputData, () => m_SequenceManager.Confirm(inputData, ref res));
            outputData = res;
            return result;
        }

        public IF.StatusInfoNS.StatusInfo ChangeScreen(IF.ReqChangeScreenNS.ReqChangeScreen inputData)
        {
            return Call(inputData, () => m_SequenceManager.ChangeScreen(inputData));
        }

        public IF.StatusInfoNS.StatusInfo ChangeAuthenticationSetting(IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting inputData)
        {
            return Call(inputData, () => m_SequenceManager.ChangeAuthenticationSetting(inputData));
        }

        private IF.StatusInfoNS.StatusInfo Call(object inputData, Func<IF.StatusInfoNS.StatusInfo> call)
        {
            if (AddressInfo.IPAddress.Equals("_@_ANY_DEVICE_@_"))
            {
                SDKLibraryInvalidOperationException exceptionTemp = new SDKLibraryInvalidOperationException(CANNOT_BE_USE_METHOD_WHEN_ANY_DEVICE);
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }
            if (m_SequenceManager == null)
            {
                SDKLibraryInvalidOperationException exceptionTemp = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }
            if (inputData == null)
            {
                SDKLibraryArgumentNullException exceptionTemp = new SDKLibraryArgumentNullException("inputData");
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }
            try
            {
                return call();
            }
            catch (Exception ex)
            {
                SDKLibraryException convertException = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(convertException.Message, m_MFPLogInfo);
                throw convertException;
            }
        }
    }
}
