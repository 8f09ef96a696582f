// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library: version MessageAuthBrowser4_8Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.AccountMapNS
{
    public class FaxDocumentAccount
    {
    }
    public class FaxMap
    {
    }
    public class ScanDocumentAccount
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.AuthenticationDeviceNS
{
    public class AuthenticationDevice
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.AuthenticationInformationNS
{
    public class AuthenticationServerInformation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.DocumentAccountListNS
{
    public class DocumentAccount
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.DocumentChargeListNS
{
    public class DocumentChargeList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.DocumentChargeListNS.DocumentCharge[] DocumentCharge { get; set; }
    }
    public class DocumentCharge
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.MediaInfoNS.MediaInfo MediaInfo { get; set; }
        public string Charge { get; set; }
        public string Code { get; set; }
        public string ColorType { get; set; }
        public string DocumentCount { get; set; }
        public string PrintSide { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.GeneralDocumentAccountListNS
{
    public class GeneralDocumentAccount
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.LinkButtonNS
{
    public class LinkButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.MediaInfoNS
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
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS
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
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.SelectionDataNS
{
    public class Selection
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ShortCutListNS
{
    public class ShortCut
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.SpecialAddressAccountListNS
{
    public class SpecialAddressAccount
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ValueListListNS
{
    public class ValueListList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ValueListListNS.ValueList[] ValueList { get; set; }
    }
    public class ValueList
    {
        public string ID { get; set; }
        [System.Xml.Serialization.XmlElement]
        public string[] Value { get; set; }
    }
}

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.AccountLimitationNS
{
    public class AccountLimitation
    {
        public string AccountLimit { get; set; }
        public string Entry { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.AnyParameterListNS
{
    public class AnyParameterList
    {
        [System.Xml.Serialization.XmlElement]
        public string[] AnyParameter { get; set; }
        public string ArraySize { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.AuthParameterListNS
{
    public class AuthParameterList
    {
        public string ArraySize { get; set; }
        [System.Xml.Serialization.XmlElement]
        public string[] AuthParameter { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ChargeInfoNS
{
    public class ChargeInfo
    {
        public string Charge { get; set; }
        public string Count { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.CounterNS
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
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.DefaultApplicationInfoNS
{
    public class DefaultApplicationRegistration
    {
        public string Name { get; set; }
    }
    public class DefaultApplicationInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.DefaultApplicationInfoNS.DefaultApplicationRegistration DefaultApplicationRegistration { get; set; }
        public string Enable { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.FoldChargeNS
{
    public class FoldCharge
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ChargeInfoNS.ChargeInfo Booklet { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ChargeInfoNS.ChargeInfo Other { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.LimitationNS
{
    public class Limitation
    {
        public string Entry { get; set; }
        public string Limit { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.MessageNS
{
    public class Message
    {
        public string Value { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.MyPanelInfoNS
{
    public class MyPanelInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.PrintLimitationNS
{
    public class Total
    {
        public string Entry { get; set; }
        public string Limit { get; set; }
    }
    public class PrintLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.PrintLimitationNS.Color Color { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.PrintLimitationNS.Monochrome Monochrome { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.PrintLimitationNS.Total Total { get; set; }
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
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ScanColorTypeAccountNS
{
    public class ScanColorTypeAccount
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ScanTypeAccountNS.ScanTypeAccount Black { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ScanTypeAccountNS.ScanTypeAccount FullColor { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ScanTypeAccountNS.ScanTypeAccount GrayScale { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ScanTypeAccountNS
{
    public class ScanTypeAccount
    {
        public string NetWorkFax { get; set; }
        public string PullScan { get; set; }
        public string PushScan { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.SpecialUserChargeNS
{
    public class SpecialUserCharge
    {
        public string OverFlow { get; set; }
        public string TotalCharge { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.StapleChargeNS
{
    public class StapleCharge
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ChargeInfoNS.ChargeInfo MultiPoint { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ChargeInfoNS.ChargeInfo OnePoint { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.UserDataInfoNS
{
    public class UserDataInfo
    {
        public string UserData1 { get; set; }
        public string UserData2 { get; set; }
        public string UserData3 { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.UserInformationNS
{
    public class UserInformation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.UserInformationNS.Email Email { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.UserInformationNS.HomeDirectories HomeDirectories { get; set; }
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