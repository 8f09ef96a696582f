// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: authentication sequence layer pieces the part lacks (IF data types, converters' helpers, bases).
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser
{
    // The browser receivers are the sequence layer's device-request managers (DevReqManagerCollection holds them).
    public abstract class DevReqManager : global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.DevReqManager
    {
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V1_0.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser1_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser1_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser1_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser1_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V1_1.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser1_1Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser1_1Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser1_1Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser1_1Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V1_5.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser1_5Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser1_5Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser1_5Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser1_5Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V3_5.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V3_6.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser3_6Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser3_6Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser3_6Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser3_6Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V3_7.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_0.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_1.Convert
{
    public static class InitCommonLibrarySettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.CommonLibrarySettingNS.CommonLibrarySetting>(p0); }
    }
    public static class InitDeviceCommunicationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting>(p0); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_2.Convert
{
    // Creates and splits this library's own IF objects for the V4_2 CopyValue, as the library's Instance does.
    public class Instance
    {
        public object Create(string p0) { return new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Instance().Create(p0); }
        public object[] Separate(object p0) { return new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Instance().Separate(p0); }
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    public static class ChangeScreenParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen ToReqMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen>(p0); }
    }
    public static class ClearUserPropertiesParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties ToReqMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ReqClearUserProperties p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties>(p0); }
    }
    public static class CloseCostCenterResetScreenParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen ToReqMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqCloseCostCenterResetScreenNS.ReqCloseCostCenterResetScreen p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen>(p0); }
    }
    public static class ConfirmParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtConfirmNS.AppReqExtConfirm ToReqMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmNS.ReqConfirm p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtConfirmNS.AppReqExtConfirm>(p0); }
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmNS.ResConfirm ToResSdkIF(global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtConfirmNS.AppResExtConfirm p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmNS.ResConfirm>(p0); }
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    public static class ChangeScreenParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen ToReqMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen>(p0); }
    }
    public static class ClearUserPropertiesParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties ToReqMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ReqClearUserProperties p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties>(p0); }
    }
    public static class ConfirmParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtConfirmNS.AppReqExtConfirm ToReqMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmNS.ReqConfirm p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtConfirmNS.AppReqExtConfirm>(p0); }
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmNS.ResConfirm ToResSdkIF(global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtConfirmNS.AppResExtConfirm p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmNS.ResConfirm>(p0); }
    }
    public static class ChangeAuthenticationSettingParameter
    {
        public static global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting ToReqMessage(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting p0) { return global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInCopy.Copy<global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting>(p0); }
    }
}
