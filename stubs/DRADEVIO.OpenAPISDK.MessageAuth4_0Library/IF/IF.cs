// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_0Library: version MessageAuth4_0Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS
{
    public class UserContact
    {
    }
    public class SupportFunction
    {
    }
    public class ScannerInformation
    {
    }
    public class ScanFunctionInformation
    {
    }
    public class PrintFunctionInformation
    {
    }
    public class PanelInformation
    {
    }
    public class OpenAPIInformation
    {
    }
    public class NetworkInformation
    {
    }
    public class JobLogInformation
    {
    }
    public class InputStringLimitation
    {
    }
    public class HDD
    {
    }
    public class DeviceInformation
    {
    }
    public class Capability
    {
    }
    public class AuthenticationInformation
    {
    }
    public class AuthenticationDeviceList
    {
    }
    public class AppResExtGetDeviceInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.AuthenticationDeviceList AuthenticationDeviceList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.AuthenticationInformation AuthenticationInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.Capability Capability { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.HDD HDD { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.InputStringLimitation InputStringLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.JobLogInformation JobLogInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.NetworkInformation NetworkInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.OpenAPIInformation OpenAPIInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.PanelInformation PanelInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.PrintFunctionInformation PrintFunctionInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.ScanFunctionInformation ScanFunctionInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.ScannerInformation ScannerInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.SupportFunction SupportFunction { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.UserContact UserContact { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtAuthenticateNS
{
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class ExtUserAttributeInfo
    {
        public string CompanyName { get; set; }
        public string DivisionName { get; set; }
        public string EmployeeId { get; set; }
        public string MailAddress { get; set; }
        public string PhoneNumber { get; set; }
        public string UserName { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class AuthenticationDevice
    {
        public string BioDataType { get; set; }
        public string CardType { get; set; }
        public string FwVersion { get; set; }
        public string Manufacturer { get; set; }
        public string Product { get; set; }
        public string SerialNum { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AnyParameterListNS.AnyParameterList AnyParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AuthParameterListNS.AuthParameterList AuthParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.CustomValueNS.CustomValue CustomAuthValue { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.CustomValueNS.CustomValue CustomValue { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtAuthenticateNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtAuthenticateNS.AuthenticationDevice AuthenticationDevice { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtAuthenticateNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtAuthenticateNS.ExtUserAttributeInfo ExtUserAttributeInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtAuthenticateNS.Screen Screen { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtAuthenticateNS.User User { get; set; }
        public string FileName { get; set; }
        public string Langcode { get; set; }
        public string Session { get; set; }
        public string theSignedForm { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtConfirmConnectNS
{
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtConfirmConnectNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtConfirmConnectNS.DeviceInformation DeviceInformation { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetAccountMapNS
{
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountMapTypeNS.AccountMapType AccountMapType { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetAccountMapNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetAccountMapNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetAccountMapNS.User User { get; set; }
        public string FaxMapRequest { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetControlDataNS
{
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class ObtainCondition
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetControlDataNS.Control Control { get; set; }
        public string Keyword { get; set; }
        public string Length { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetControlDataNS.Screen Screen { get; set; }
        public string Start { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class Control
    {
        public string ID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetControlDataNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetControlDataNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetControlDataNS.ObtainCondition ObtainCondition { get; set; }
        public string Langcode { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetCounterTicketNS
{
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
    public class TotalAccount
    {
        public string AccountLimit { get; set; }
    }
    public class Total
    {
        public string Limit { get; set; }
    }
    public class RequestAccountInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetCounterTicketNS.TotalAccount TotalAccount { get; set; }
    }
    public class ReqestCounterInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetCounterTicketNS.Color Color { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetCounterTicketNS.Monochrome Monochrome { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetCounterTicketNS.Total Total { get; set; }
        public string Type { get; set; }
    }
    public class Monochrome
    {
        public string Limit { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class Color
    {
        public string Limit { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetCounterTicketNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetCounterTicketNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetCounterTicketNS.ReqestCounterInfo ReqestCounterInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetCounterTicketNS.RequestAccountInfo RequestAccountInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetCounterTicketNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetDataNS
{
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class ObtainCondition
    {
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ControlValueList
    {
        public string ID { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ValueListListNS.ValueListList ValueListList { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetDataNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetDataNS.ControlValueList ControlValueList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetDataNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetDataNS.ObtainCondition ObtainCondition { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetDataNS.Screen Screen { get; set; }
        public string Langcode { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetFunctionLimitationNS
{
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetFunctionLimitationNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetFunctionLimitationNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetFunctionLimitationNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetScreenNS
{
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.EventInfoNS.EventInfo EventInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetScreenNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetScreenNS.DeviceInformation DeviceInformation { get; set; }
        public string Langcode { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS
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
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtAuthenticateNS
{
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
    public class Track
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class TouchAndPrint
    {
        public string LoginType { get; set; }
    }
    public class Screen
    {
        public string ID { get; set; }
    }
    public class AuthenticationState
    {
        public string State { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtAuthenticateNS.Screen Screen { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtAuthenticateNS.TouchAndPrint TouchAndPrint { get; set; }
        public string RegistrationScreen { get; set; }
        public string SimpleRegistType { get; set; }
        public string RegistPanelMessage { get; set; }
        public string URL { get; set; }
    }
    public class DevResExtAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AnyParameterListNS.AnyParameterList AnyParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AuthParameterListNS.AuthParameterList AuthParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.MessageNS.Message Message { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.UserDataInfoNS.UserDataInfo UserDataInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.UserInformationNS.UserInformation UserInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtAuthenticateNS.AuthenticationState AuthenticationState { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtAuthenticateNS.Track Track { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtAuthenticateNS.User User { get; set; }
        public string ParameterReset { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtConfirmConnectNS
{
    public class DevResExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetAccountMapNS
{
    public class DevResExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountMapNS.AccountMap AccountMap { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountMapTypeNS.AccountMapType AccountMapType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetControlDataNS
{
    public class SelectionData
    {
        public string EndFlag { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.SelectionDataNS.SelectionList SelectionList { get; set; }
        public string TotalItem { get; set; }
    }
    public class DevResExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetControlDataNS.SelectionData SelectionData { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetCounterTicketNS
{
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class Rental
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.LimitationNS.Limitation BoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.LimitationNS.Limitation GroupBoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class Remain
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class CounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetCounterTicketNS.Remain Remain { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetCounterTicketNS.Rental Rental { get; set; }
    }
    public class DevResExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetCounterTicketNS.CounterTicket CounterTicket { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetCounterTicketNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS
{
    public class ReturnScreen
    {
        public string Type { get; set; }
    }
    public class OptionalMessageList
    {
        public string ArraySize { get; set; }
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS.MessageButton[] MessageButton { get; set; }
    }
    public class OptionalMessageData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.IconNS.Icon Icon { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS.OptionalMessageList OptionalMessageList { get; set; }
        public string Value { get; set; }
    }
    public class DisplayControl
    {
        public string ID { get; set; }
    }
    public class ControlList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ControlNS.Control[] Control { get; set; }
    }
    public class DevResExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.MessageNS.Message Message { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS.ControlList ControlList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS.DisplayControl DisplayControl { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS.OptionalMessageData OptionalMessageData { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS.ReturnScreen ReturnScreen { get; set; }
        public string Type { get; set; }
    }
    public class MessageButton
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetFunctionLimitationNS
{
    public class User
    {
        public string ID { get; set; }
    }
    public class DevResExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionLimitationNS.FunctionLimitation FunctionLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetFunctionLimitationNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetScreenNS
{
    public class PreCheck
    {
        public string Enable { get; set; }
    }
    public class DevResExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ScreenNS.Screen Screen { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetScreenNS.PreCheck PreCheck { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevRptExtAuthenticationStatusNS
{
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
    }
    public class DevRptExtAuthenticationStatus
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevRptExtAuthenticationStatusNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevRptExtAuthenticationStatusNS.DeviceInformation DeviceInformation { get; set; }
        public string CardType { get; set; }
        public string FileName { get; set; }
        public string NotifyTypeResult { get; set; }
        public string theSignedForm { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.StatusInfoNS
{
    public class StatusErrorInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.IntegerAuthNS { }
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DataManagementNS { }
