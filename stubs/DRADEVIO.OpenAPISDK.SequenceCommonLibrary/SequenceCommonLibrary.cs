// Stand-in for DRADEVIO.OpenAPISDK.SequenceCommonLibrary: shared sequence types (device description, connection).
namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary
{
    // Older callers name the success Succeed, newer ones Success: one value.
    public enum ConnectionResult { Error, Success, BadParameter, Succeed = Success }
    public class DeviceDescriptionManager
    {
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusNS.ResultStatus GetDeviceDescription(global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS.DeviceDescriptionSetting p0, ref global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription p1) { return new global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusNS.ResultStatus { ResultStatusInfo = "2" }; }
    }
    public class Global
    {
    }
}
