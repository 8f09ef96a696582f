// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: authentication sequence layer pieces the part lacks (IF data types, converters' helpers, bases).
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V1_0.Convert
{
    public class InitCommonLibrarySettingParameter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth1_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth1_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public class InitDeviceCommunicationSettingParameter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth1_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth1_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V1_1.Convert
{
    public class InitCommonLibrarySettingParameter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth1_1Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth1_1Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public class InitDeviceCommunicationSettingParameter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth1_1Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth1_1Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V2_0.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth2_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth2_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth2_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth2_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V2_1.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth2_1Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth2_1Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth2_1Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth2_1Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V2_5.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth2_5Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth2_5Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth2_5Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth2_5Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V3_5.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth3_5Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth3_5Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth3_5Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth3_5Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V3_6.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth3_6Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth3_6Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth3_6Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth3_6Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V3_7.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_0.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_1.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    public static class EventAuthenticateParameter
    {
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate ToReqSdkIF(global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtAuthenticateNS.DevReqExtAuthenticate p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate>(p0); }
        public static global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate ToResMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate>(p0); }
    }
    public static class EventAuthenticationStatusParameter
    {
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS.RptAuthenticationStatus ToReqSdkIF(global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevRptExtAuthenticationStatusNS.DevRptExtAuthenticationStatus p0)
        {
            string[,] names = {
                {"DevRptExtAuthenticationStatus.ApplicationRegistration", "RptAuthenticationStatus.ApplicationRegistration"},
                {"DevRptExtAuthenticationStatus.DeviceInformation", "RptAuthenticationStatus.DeviceInformation"},
                {"DevRptExtAuthenticationStatus.NotifyTypeResult", "RptAuthenticationStatus.NotifyTypeResult"},
                {"DevRptExtAuthenticationStatus.Result", "RptAuthenticationStatus.Result"},
                {"DevRptExtAuthenticationStatus.CardType", "RptAuthenticationStatus.CardType"},
                {"DevRptExtAuthenticationStatus.FileName", "RptAuthenticationStatus.FileName"},
                {"DevRptExtAuthenticationStatus.theSignedForm", "RptAuthenticationStatus.theSignedForm"}
            };
            global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS.RptAuthenticationStatus output = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS.RptAuthenticationStatus();
            new CopyValue().CopyTo(false, names, p0, output);
            return output;
        }
    }
    public static class EventConfirmConnectParameter
    {
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect ToReqSdkIF(global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtConfirmConnectNS.DevReqExtConfirmConnect p0)
        {
            string[,] names = {
                {"DevReqExtConfirmConnect.ApplicationRegistration", "ReqConfirmConnect.ApplicationRegistration"},
                {"DevReqExtConfirmConnect.DeviceInformation", "ReqConfirmConnect.DeviceInformation"}
            };
            global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect output = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect();
            new CopyValue().CopyTo(false, names, p0, output);
            return output;
        }
        public static global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect ToResMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS.ResConfirmConnect p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect>(p0); }
    }
    public static class EventGetAccountMapParameter
    {
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS.ReqGetAccountMap ToReqSdkIF(global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtGetAccountMapNS.DevReqExtGetAccountMap p0)
        {
            string[,] names = {
                {"DevReqExtGetAccountMap.ApplicationRegistration", "ReqGetAccountMap.ApplicationRegistration"},
                {"DevReqExtGetAccountMap.DeviceInformation", "ReqGetAccountMap.DeviceInformation"},
                {"DevReqExtGetAccountMap.User", "ReqGetAccountMap.User"},
                {"DevReqExtGetAccountMap.AccountMapType", "ReqGetAccountMap.AccountMapType"},
                {"DevReqExtGetAccountMap.FaxMapRequest", "ReqGetAccountMap.FaxMapRequest"}
            };
            global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS.ReqGetAccountMap output = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS.ReqGetAccountMap();
            new CopyValue().CopyTo(false, names, p0, output);
            return output;
        }
        public static global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap ToResMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS.ResGetAccountMap p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap>(p0); }
    }
    public static class EventGetControlDataParameter
    {
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData ToReqSdkIF(global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtGetControlDataNS.DevReqExtGetControlData p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData>(p0); }
        public static global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData ToResMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS.ResGetControlData p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData>(p0); }
    }
    public static class EventGetCounterTicketParameter
    {
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.ReqGetCounterTicket ToReqSdkIF(global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtGetCounterTicketNS.DevReqExtGetCounterTicket p0)
        {
            string[,] names = {
                {"DevReqExtGetCounterTicket.ApplicationRegistration", "ReqGetCounterTicket.ApplicationRegistration"},
                {"DevReqExtGetCounterTicket.DeviceInformation", "ReqGetCounterTicket.DeviceInformation"},
                {"DevReqExtGetCounterTicket.User", "ReqGetCounterTicket.User"},
                {"DevReqExtGetCounterTicket.ReqestCounterInfo", "ReqGetCounterTicket.ReqestCounterInfo"},
                {"DevReqExtGetCounterTicket.RequestAccountInfo", "ReqGetCounterTicket.RequestAccountInfo"}
            };
            global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.ReqGetCounterTicket output = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.ReqGetCounterTicket();
            new CopyValue().CopyTo(false, names, p0, output);
            return output;
        }
        public static global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket ToResMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS.ResGetCounterTicket p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket>(p0); }
    }
    public static class EventGetDataParameter
    {
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ReqGetData ToReqSdkIF(global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtGetDataNS.DevReqExtGetData p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ReqGetData>(p0); }
        public static global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetDataNS.DevResExtGetData ToResMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ResGetData p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetDataNS.DevResExtGetData>(p0); }
    }
    public static class EventGetFunctionLimitationParameter
    {
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation ToReqSdkIF(global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtGetFunctionLimitationNS.DevReqExtGetFunctionLimitation p0)
        {
            string[,] names = {
                {"DevReqExtGetFunctionLimitation.ApplicationRegistration", "ReqGetFunctionLimitation.ApplicationRegistration"},
                {"DevReqExtGetFunctionLimitation.DeviceInformation", "ReqGetFunctionLimitation.DeviceInformation"},
                {"DevReqExtGetFunctionLimitation.User", "ReqGetFunctionLimitation.User"}
            };
            global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation output = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation();
            new CopyValue().CopyTo(false, names, p0, output);
            return output;
        }
        public static global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation ToResMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation>(p0); }
    }
    public static class EventGetScreenParameter
    {
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen ToReqSdkIF(global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtGetScreenNS.DevReqExtGetScreen p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen>(p0); }
        public static global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetScreenNS.DevResExtGetScreen ToResMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS.ResGetScreen p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetScreenNS.DevResExtGetScreen>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    public static class EventClearUserPropertiesResultParameter
    {
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.RptClearUserPropertiesResult ToReqSdkIF(global::DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevRptExtClearUserPropertiesResultNS.DevRptExtClearUserPropertiesResult p0)
        {
            string[,] names = {
                {"DevRptExtClearUserPropertiesResult.DeviceInformation", "RptClearUserPropertiesResult.DeviceInformation"},
                {"DevRptExtClearUserPropertiesResult.ProcessResultInfo", "RptClearUserPropertiesResult.ProcessResultInfo"}
            };
            global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.RptClearUserPropertiesResult output = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.RptClearUserPropertiesResult();
            new CopyValue().CopyTo(false, names, p0, output);
            return output;
        }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    public static class ChangeAuthenticationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting ToReqMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting p0)
        {
            string[,] names = {
                {"AppReqExtChangeAuthenticationSetting.AuthenticationInformation", "ReqChangeAuthenticationSetting.AuthenticationInformation"}
            };
            global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting output = new global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting();
            new CopyValue().CopyTo(true, names, p0, output);
            return output;
        }
    }
    public static class ChangeScreenParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen ToReqMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen p0)
        {
            string[,] names = {
                {"AppReqExtChangeScreen.ApplicationRegistration", "ReqChangeScreen.ApplicationRegistration"},
                {"AppReqExtChangeScreen.Screen", "ReqChangeScreen.Screen"},
                {"AppReqExtChangeScreen.URL", "ReqChangeScreen.URL"},
                {"AppReqExtChangeScreen.OptionalMessageInfo", "ReqChangeScreen.OptionalMessageInfo"}
            };
            global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen output = new global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen();
            new CopyValue().CopyTo(true, names, p0, output);
            return output;
        }
    }
    public static class ClearUserPropertiesParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties ToReqMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ReqClearUserProperties p0)
        {
            string[,] names = {
                {"AppReqExtClearUserProperties.User", "ReqClearUserProperties.User"},
                {"AppReqExtClearUserProperties.UserList", "ReqClearUserProperties.UserList"},
                {"AppReqExtClearUserProperties.ClearAllProperties", "ReqClearUserProperties.ClearAllProperties"},
                {"AppReqExtClearUserProperties.BoxProcessing", "ReqClearUserProperties.BoxProcessing"},
                {"AppReqExtClearUserProperties.CacheProcessing", "ReqClearUserProperties.CacheProcessing"},
                {"AppReqExtClearUserProperties.ProcessResultNotifyInformation", "ReqClearUserProperties.ProcessResultNotifyInformation"}
            };
            global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties output = new global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties();
            new CopyValue().CopyTo(true, names, p0, output);
            return output;
        }
    }
    public static class ConfirmParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtConfirmNS.AppReqExtConfirm ToReqMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmNS.ReqConfirm p0)
        {
            string[,] names = {
                {"AppReqExtConfirm.Session", "ReqConfirm.Session"},
                {"AppReqExtConfirm.ApplicationRegistration", "ReqConfirm.ApplicationRegistration"},
                {"AppReqExtConfirm.Item", "ReqConfirm.Item"}
            };
            global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtConfirmNS.AppReqExtConfirm output = new global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtConfirmNS.AppReqExtConfirm();
            new CopyValue().CopyTo(true, names, p0, output);
            return output;
        }
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmNS.ResConfirm ToResSdkIF(global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtConfirmNS.AppResExtConfirm p0)
        {
            string[,] names = {
                {"AppResExtConfirm.Result", "ResConfirm.Result"},
                {"AppResExtConfirm.Item", "ResConfirm.Item"}
            };
            global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmNS.ResConfirm output = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmNS.ResConfirm();
            new CopyValue().CopyTo(false, names, p0, output);
            return output;
        }
    }
}
