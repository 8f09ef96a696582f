// Stand-in for DRADEVIO.OpenAPISDK.SequenceCommonLibrary: shared sequence types (device description, connection).
namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS
{
    public class SupportVersionList
    {
        [global::System.Xml.Serialization.XmlElement("SupportVersion")]
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.SupportVersion[] SupportVersion { get; set; }
    }
    public class SupportVersion
    {
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.OpenApiVersion OpenApiVersion { get; set; }
    }
    public class OpenApiVersion
    {
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.ImplementVersion ImplementVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.ProtocolVersion ProtocolVersion { get; set; }
    }
    public class ProtocolVersion
    {
        public int Major { get; set; }
        public int Minor { get; set; }
    }
    public class ImplementVersion
    {
        public string Core { get; set; }
        public string DeviceCustomize { get; set; }
    }
    public class Configuration
    {
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceConfiguration DeviceConfiguration { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.OpenApiConfiguration OpenApiConfiguration { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.SupportVersionList SupportVersionList { get; set; }
    }
    public class DeviceConfiguration
    {
        public string ProductName { get; set; }
    }
    public class DeviceDescription
    {
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.Configuration Configuration { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.External External { get; set; }
    }
    public class External
    {
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.FunctionInfoList FunctionInfoList { get; set; }
    }
    public class FunctionInfo
    {
        public string FunctionName { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion FunctionVersion { get; set; }
        public string Type { get; set; }
    }
    public class FunctionInfoList
    {
        public string ArraySize { get; set; }
        [global::System.Xml.Serialization.XmlElement("FunctionInfo")]
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.FunctionInfo[] FunctionInfo { get; set; }
    }
    public class OpenApiConfiguration
    {
        public int PortNo { get; set; }
        public bool Ssl { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS
{
    public class Credentials
    {
    }
    public class DeviceDescriptionSetting
    {
        public string IPAddress { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS.ProxySetting ProxySetting { get; set; }
    }
    public class ProxySetting
    {
        public global::System.Net.NetworkCredential Credentials { get; set; }
        public bool Enable { get; set; }
        public string ProxyAddress { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusNS
{
    public class ResultStatus
    {
        public string ResultStatusInfo { get; set; }
        public global::System.Exception Exception { get; set; }
    }
}
