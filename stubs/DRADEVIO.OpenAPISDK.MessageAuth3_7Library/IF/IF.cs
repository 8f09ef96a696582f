// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth3_7Library: version MessageAuth3_7Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.AppReqExtChangeAuthenticationSettingNS
{
    public class AuthenticationInformation
    {
        public string AuthSetting { get; set; }
        public string BoxAdmin { get; set; }
        public string PublicInfo { get; set; }
        public string PublicSetting { get; set; }
    }
    public class AppReqExtChangeAuthenticationSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.AppReqExtChangeAuthenticationSettingNS.AuthenticationInformation AuthenticationInformation { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS
{
    public class Destination
    {
    }
    public class FaxDocument
    {
    }
    public class ScanDocumentCharge
    {
    }
    public class SpecialPrintAddressCharge
    {
    }
    public class SpecialScanAddressCharge
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevResExtGetDataNS
{
    public class MessageButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.StatusInfoNS
{
    public class StatusErrorInfo
    {
    }
}
