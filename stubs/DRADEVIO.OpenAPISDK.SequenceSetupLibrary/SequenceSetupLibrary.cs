// Stand-in for DRADEVIO.OpenAPISDK.SequenceSetupLibrary: setup sequence layer used by the KM setup jobs.
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary
{
    public class AuthenticationInformation
    {
        public string AuthSetting { get; set; }
    }
    public class Capability
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.MediaInfoList MediaInfoList { get; set; }
    }
    public class DeviceInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.AuthenticationInformation AuthenticationInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Capability Capability { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.DeviceInformation DeviceInformation { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class MainControlManagerFacade
    {
        public MainControlManagerFacade(string p0) { }
        public MainControlManagerFacade(object p0) { }
        public MainControlManagerFacade() { }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.DeviceInfo DeviceInfo { get; set; }
        private global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.SetupFunctionVersionType m_FunctionVersion;
        public void InitCommonLibrarySetting(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.LogLevel p0, string p1) { }
        public void InitDeviceCommunicationSetting(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.SetupFunctionVersionType p0, int p1, int p2, bool p3, string p4, string p5, string p6, string p7) { m_FunctionVersion = p0; }
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.ConnectionResult GetDeviceInfo() { throw new global::DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryException("Not connected to the device."); }
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.ConnectionResult GetApplicationList(out global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS.ApplicationInfoCollection p0) { p0 = null; throw new global::DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryException("Not connected to the device."); }
        public bool IsSupportedFunctionVersion(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.SetupFunctionVersionType p0) { return p0 != global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.SetupFunctionVersionType.Undefined && p0 == m_FunctionVersion; }
        public void InitDeviceContentsSetting(bool p0, int p1) { }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.HttpResultInfo UploadContent(string p0, string p1, string p2) { return new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.HttpResultInfo { TotalStatus = false }; }
    }
    public class MediaInfoList
    {
        public string ArraySize { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.MediaInfoNS.MediaInfo[] MediaInfo { get; set; }
    }
    public enum SetupFunctionVersionType { Undefined, SetupV52, SetupV51, SetupV50, SetupV413, SetupV412, SetupV411, SetupV410, SetupV49, SetupV48, SetupV47, SetupV46, SetupV45, SetupV42, SetupV41, SetupV40, SetupV38, SetupV37, SetupV36, SetupV35, SetupV25, SetupV21, SetupV20, SetupV13, SetupV12, SetupV11, Setup49, Setup48, Setup47, Setup46, Setup45, Setup42, Setup41, Setup40, Setup38, Setup37, Setup36, Setup35, Setup25, Setup21, Setup20, Setup13, Setup12, Setup11 }
    public enum SpecialUserType { Public, BoxAdmin, Administrator }
}
