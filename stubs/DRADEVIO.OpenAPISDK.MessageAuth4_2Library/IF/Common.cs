// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_2Library: version MessageAuth4_2Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS
{
    public class FaxDocumentAccountList
    {
        public string ArraySize { get; set; }
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.FaxDocumentAccount[] FaxDocumentAccount { get; set; }
    }
    public class ScanMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.ScanDocumentAccountList ScanDocumentAccountList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccountList SpecialAddressAccountList { get; set; }
    }
    public class ScanDocumentAccountList
    {
        public string ArraySize { get; set; }
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.ScanDocumentAccount[] ScanDocumentAccount { get; set; }
    }
    public class PrintMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DocumentAccountListNS.DocumentAccountList DocumentAccountList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.FinishUpAccountNS.FinishUpAccount FinishUpAccount { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccountList GeneralDocumentAccountList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccountList SpecialAddressAccountList { get; set; }
    }
    public class FaxMapList
    {
        public string ArraySize { get; set; }
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.FaxMap[] FaxMap { get; set; }
    }
    public class CopyMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DocumentAccountListNS.DocumentAccountList DocumentAccountList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.FinishUpAccountNS.FinishUpAccount FinishUpAccount { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccountList GeneralDocumentAccountList { get; set; }
    }
    public class AccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.CopyMap CopyMap { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.FaxMapList FaxMapList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.PrintMap PrintMap { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.ScanMap ScanMap { get; set; }
    }
    public class FaxDocumentAccount
    {
        public string Fine { get; set; }
        public string ID { get; set; }
        public string Standard { get; set; }
        public string SuperFine { get; set; }
        public string UltraFine { get; set; }
    }
    public class FaxMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.FaxDocumentAccountList FaxDocumentAccountList { get; set; }
        public string CommunicationAccount { get; set; }
        public string ConnectAccount { get; set; }
    }
    public class ScanDocumentAccount
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ScanColorTypeAccountNS.ScanColorTypeAccount ScanColorTypeAccount { get; set; }
        public string ID { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AuthenticationDeviceNS
{
    public class AuthenticationDevice
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AuthenticationInformationNS
{
    public class AuthenticationServerInformation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ControlNS
{
    public class Control
    {
        public string ID { get; set; }
    }
    public class Selection
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DocumentAccountListNS
{
    public class DocumentAccountList
    {
        public string ArraySize { get; set; }
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DocumentAccountListNS.DocumentAccount[] DocumentAccount { get; set; }
    }
    public class DocumentAccount
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ColorTypeAccountNS.ColorTypeAccount ColorTypeAccount { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.MediaInfoListNS.MediaInfoList MediaInfoList { get; set; }
        public string ID { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DocumentChargeListNS
{
    public class DocumentChargeList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DocumentChargeListNS.DocumentCharge[] DocumentCharge { get; set; }
    }
    public class DocumentCharge
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.MediaInfoNS.MediaInfo MediaInfo { get; set; }
        public string Charge { get; set; }
        public string Code { get; set; }
        public string ColorType { get; set; }
        public string DocumentCount { get; set; }
        public string PrintSide { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.GeneralDocumentAccountListNS
{
    public class GeneralDocumentAccountList
    {
        public string ArraySize { get; set; }
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] GeneralDocumentAccount { get; set; }
    }
    public class GeneralDocumentAccount
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ColorTypeAccountNS.ColorTypeAccount ColorTypeAccount { get; set; }
        public string ID { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.LinkButtonNS
{
    public class LinkButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.MediaInfoNS
{
    public class MediaInfo
    {
        public string Type { get; set; }
        public string Color { get; set; }
        public string Index { get; set; }
        public string Other { get; set; }
        public string Weight { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS
{
    public class InterpreterInfo
    {
    }
    public class Operation
    {
    }
    public class PrinterUri
    {
    }
    public class Queue
    {
    }
    public class RawPortInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.SelectionDataNS
{
    public class SelectionList
    {
        public string ArraySize { get; set; }
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.SelectionDataNS.Selection[] Selection { get; set; }
    }
    public class Selection
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ShortCutListNS
{
    public class ShortCut
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.SpecialAddressAccountListNS
{
    public class SpecialAddressAccountList
    {
        public string ArraySize { get; set; }
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] SpecialAddressAccount { get; set; }
    }
    public class SpecialAddressAccount
    {
        public string Account { get; set; }
        public string ID { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ValueListListNS
{
    public class ValueListList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ValueListListNS.ValueList[] ValueList { get; set; }
    }
    public class ValueList
    {
        public string ID { get; set; }
        [System.Xml.Serialization.XmlElement]
        public string[] Value { get; set; }
    }
}

namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountLimitationNS
{
    public class AccountLimitation
    {
        public string AccountLimit { get; set; }
        public string Entry { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapTypeNS
{
    public class AccountMapType
    {
        public string CopyMapType { get; set; }
        public string FaxMapType { get; set; }
        public string PrintMapType { get; set; }
        public string ScanMapType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AnyParameterListNS
{
    public class AnyParameterList
    {
        [System.Xml.Serialization.XmlElement]
        public string[] AnyParameter { get; set; }
        public string ArraySize { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AuthParameterListNS
{
    public class AuthParameterList
    {
        public string ArraySize { get; set; }
        [System.Xml.Serialization.XmlElement]
        public string[] AuthParameter { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ChargeInfoNS
{
    public class ChargeInfo
    {
        public string Charge { get; set; }
        public string Count { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.CounterNS
{
    public class Counter
    {
        public string ColorTotal { get; set; }
        public string Copy2Color { get; set; }
        public string Copy2ColorLarge { get; set; }
        public string CopyBlack { get; set; }
        public string CopyBlackLarge { get; set; }
        public string CopyFullColor { get; set; }
        public string CopyFullColorLarge { get; set; }
        public string CopyNumberOfPrints { get; set; }
        public string CopyNumberOfPrintsBlack { get; set; }
        public string CopyNumberOfPrintsFullColor { get; set; }
        public string CopyNumberOfPrintsSingle2Color { get; set; }
        public string CopySingleColor { get; set; }
        public string CopySingleColorLarge { get; set; }
        public string CopyTotal { get; set; }
        public string CopyTotalLarge { get; set; }
        public string DuplexTotal { get; set; }
        public string FaxRx { get; set; }
        public string FaxTx { get; set; }
        public string MonochromeTotal { get; set; }
        public string Nin1Prints { get; set; }
        public string Nin1Prints2in1 { get; set; }
        public string Nin1Prints4in1 { get; set; }
        public string Nin1PrintsOther { get; set; }
        public string NumberOfOriginals { get; set; }
        public string NumberOfPrints { get; set; }
        public string NumberOfPrintsA3Size { get; set; }
        public string NumberOfPrintsA4Size { get; set; }
        public string NumberOfPrintsB4Size { get; set; }
        public string NumberOfPrintsB5Size { get; set; }
        public string NumberOfPrintsBlack { get; set; }
        public string NumberOfPrintsFullColor { get; set; }
        public string NumberOfPrintsLedgerSize { get; set; }
        public string NumberOfPrintsLegalSize { get; set; }
        public string NumberOfPrintsLetterSize { get; set; }
        public string NumberOfPrintsLongSize { get; set; }
        public string NumberOfPrintsOtherSize { get; set; }
        public string NumberOfPrintssingle2Color { get; set; }
        public string NumberOfPrintsStatementSize { get; set; }
        public string Print2Color { get; set; }
        public string Print2ColorLarge { get; set; }
        public string PrintBlack { get; set; }
        public string PrintBlackLarge { get; set; }
        public string PrintFullColor { get; set; }
        public string PrintFullColorLarge { get; set; }
        public string PrintNumberOfPrints { get; set; }
        public string PrintNumberOfPrintsBlack { get; set; }
        public string PrintNumberOfPrintsFullColor { get; set; }
        public string PrintNumberOfPrintsSingle2Color { get; set; }
        public string PrintTotal { get; set; }
        public string PrintTotalLarge { get; set; }
        public string ScanFaxNumberOfPrints { get; set; }
        public string ScanFaxNumberOfPrintsBlack { get; set; }
        public string ScanFaxNumberOfPrintsColor { get; set; }
        public string ScanFaxPrint { get; set; }
        public string ScanFaxPrintBlack { get; set; }
        public string ScanFaxPrintBlackLarge { get; set; }
        public string ScanFaxPrintFullColor { get; set; }
        public string ScanFaxPrintFullColorLarge { get; set; }
        public string ScanFaxPrintLarge { get; set; }
        public string ScanFaxScans { get; set; }
        public string ScanFaxScansLarge { get; set; }
        public string SheetsOfPrints { get; set; }
        public string Total { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.CustomValueNS
{
    public class CustomValue
    {
        public string ID { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ValueListListNS.ValueListList ValueListList { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DefaultApplicationInfoNS
{
    public class DefaultApplicationRegistration
    {
        public string Name { get; set; }
    }
    public class DefaultApplicationInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DefaultApplicationInfoNS.DefaultApplicationRegistration DefaultApplicationRegistration { get; set; }
        public string Enable { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.EventInfoNS
{
    public class Source
    {
        public string ID { get; set; }
    }
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class EventInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.EventInfoNS.Screen Screen { get; set; }
        public string Type { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.EventInfoNS.Source Source { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.FinishUpAccountNS
{
    public class Staple
    {
        public string MultiPoint { get; set; }
        public string OnePoint { get; set; }
    }
    public class Fold
    {
        public string Booklet { get; set; }
        public string Other { get; set; }
    }
    public class FinishUpAccount
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.FinishUpAccountNS.Fold Fold { get; set; }
        public string Punch { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.FinishUpAccountNS.Staple Staple { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.FoldChargeNS
{
    public class FoldCharge
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ChargeInfoNS.ChargeInfo Booklet { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ChargeInfoNS.ChargeInfo Other { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.FunctionLimitationNS
{
    public class ReferenceLevel
    {
        public string Level { get; set; }
    }
    public class PrivilegeSetting
    {
        public string Admin { get; set; }
        public string BoxAdmin { get; set; }
    }
    public class OutputLimitation
    {
        public string ColorPrint { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.FunctionLimitationNS.ColorPrintDetail ColorPrintDetail { get; set; }
        public string ColorSend { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.FunctionLimitationNS.ColorSendDetail ColorSendDetail { get; set; }
        public string MonochromePrint { get; set; }
    }
    public class FunctionLimitation
    {
        public string AddressManualInput { get; set; }
        public string Box { get; set; }
        public string Copy { get; set; }
        public string Fax { get; set; }
        public string FileDownload { get; set; }
        public string FileUpload { get; set; }
        public string MobileReception { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.FunctionLimitationNS.OutputLimitation OutputLimitation { get; set; }
        public string Print { get; set; }
        public string PrintSend { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.FunctionLimitationNS.PrivilegeSetting PrivilegeSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.FunctionLimitationNS.ReferenceLevel ReferenceLevel { get; set; }
        public string Scan { get; set; }
        public string ScanToUsb { get; set; }
        public string UsbMemoryReading { get; set; }
        public string WebBrowser { get; set; }
    }
    public class ColorSendDetail
    {
        public string FaxDetail { get; set; }
        public string ScanDetail { get; set; }
    }
    public class ColorPrintDetail
    {
        public string CopyDetail { get; set; }
        public string PrintDetail { get; set; }
        public string PrintSendDetail { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.IconNS
{
    public class Icon
    {
        public string No { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.LimitationNS
{
    public class Limitation
    {
        public string Entry { get; set; }
        public string Limit { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.MessageNS
{
    public class Message
    {
        public string Value { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.MyPanelInfoNS
{
    public class MyPanelInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintLimitationNS
{
    public class Total
    {
        public string Entry { get; set; }
        public string Limit { get; set; }
    }
    public class PrintLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintLimitationNS.Color Color { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintLimitationNS.Monochrome Monochrome { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintLimitationNS.Total Total { get; set; }
        public string Type { get; set; }
    }
    public class Monochrome
    {
        public string Entry { get; set; }
        public string Limit { get; set; }
    }
    public class Color
    {
        public string Entry { get; set; }
        public string Limit { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ScanColorTypeAccountNS
{
    public class ScanColorTypeAccount
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ScanTypeAccountNS.ScanTypeAccount Black { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ScanTypeAccountNS.ScanTypeAccount FullColor { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ScanTypeAccountNS.ScanTypeAccount GrayScale { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ScanTypeAccountNS
{
    public class ScanTypeAccount
    {
        public string NetWorkFax { get; set; }
        public string PullScan { get; set; }
        public string PushScan { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ScreenNS
{
    public class Screen
    {
        public string Type { get; set; }
        public string ID { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.SpecialUserChargeNS
{
    public class SpecialUserCharge
    {
        public string OverFlow { get; set; }
        public string TotalCharge { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.StapleChargeNS
{
    public class StapleCharge
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ChargeInfoNS.ChargeInfo MultiPoint { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ChargeInfoNS.ChargeInfo OnePoint { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.UserDataInfoNS
{
    public class UserDataInfo
    {
        public string UserData1 { get; set; }
        public string UserData2 { get; set; }
        public string UserData3 { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.UserInformationNS
{
    public class UserInformation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.UserInformationNS.Email Email { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.UserInformationNS.HomeDirectories HomeDirectories { get; set; }
        public int Length { get; set; }
    }
    public class HomeDirectories
    {
        public string AccessID { get; set; }
        public string Password { get; set; }
        public string Print { get; set; }
        public string Scan { get; set; }
    }
    public class Email
    {
        public string Address { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ColorTypeAccountNS
{
    public class ColorTypeAccount
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintSideAccountNS.PrintSideAccount Black { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintSideAccountNS.PrintSideAccount FullColor { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintSideAccountNS.PrintSideAccount MonoColor { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintSideAccountNS.PrintSideAccount NoImage { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.MediaInfoListNS
{
    public class MediaInfoList
    {
        public string ArraySize { get; set; }
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.MediaInfoNS.MediaInfo[] MediaInfo { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintSideAccountNS
{
    public class PrintSideAccount
    {
        public string Duplex { get; set; }
        public string Simplex { get; set; }
    }
}