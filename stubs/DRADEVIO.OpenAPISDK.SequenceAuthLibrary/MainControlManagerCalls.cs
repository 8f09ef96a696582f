// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: MainControlManager's set-up and the device calls AuthClientBase makes, each passed to the version's sequence manager with the same guards as the part's own calls.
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
            FunctionVersionManager.EnumVersion version = FunctionVersionManager.ToEnumVersion(
                setting.FunctionVersionSetting == null ? null : setting.FunctionVersionSetting.FunctionVersion);
            switch (version)
            {
                case FunctionVersionManager.EnumVersion.Auth5_1:
                    m_SequenceManager = new MessageAuth.V5_1.Sequence.Sequence(CreateMessageAuth5_1Library(setting), setting.DeviceLoginSetting);
                    break;
                default:
                    // Only the versions whose sequence classes this library holds can be driven.
                    throw new SDKLibraryInvalidOperationException("FunctionVersion is not supported. : " + version);
            }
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
