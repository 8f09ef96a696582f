// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library: version MessageAuthBrowser4_8Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.AppReqExtNotifyAuthenticateNS
{
    public class AppReqExtNotifyAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.AppReqExtUserLogoutNS
{
    public class AppReqExtUserLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DeviceCommunicationSettingNS.ReceiveSetting ReceiveSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DeviceCommunicationSettingNS.SendSetting SendSetting { get; set; }
    }
    public class ReceiveSetting
    {
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SslProtocolType SslProtocolType { get; set; }
    }
    public class SendSetting
    {
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SslProtocolType SslProtocolType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS
{
    public class Destination
    {
    }
    public class DevReqExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FaxDocument
    {
    }
    public class ScanDocumentCharge
    {
    }
    public class SpecialScanAddressCharge
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevReqExtNotifyLogoutNS
{
    public class DevReqExtNotifyLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevReqExtReturnCounterTicketNS
{
    public class DevReqExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevReqExtSetDefaultApplicationNS
{
    public class DevReqExtSetDefaultApplication
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevReqExtSetMyPanelInfoNS
{
    public class DevReqExtSetMyPanelInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevResExtGetDataNS
{
    public class MessageButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevResExtNotifyCounterNS
{
    public class DevResExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevResExtNotifyLogoutNS
{
    public class DevResExtNotifyLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevResExtReturnCounterTicketNS
{
    public class DevResExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevResExtSetDefaultApplicationNS
{
    public class DevResExtSetDefaultApplication
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevResExtSetMyPanelInfoNS
{
    public class DevResExtSetMyPanelInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevRptExtNotifyCloseScreenNS
{
    public class DevRptExtNotifyCloseScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.StatusInfoNS
{
    public class StatusErrorInfo
    {
    }
}
