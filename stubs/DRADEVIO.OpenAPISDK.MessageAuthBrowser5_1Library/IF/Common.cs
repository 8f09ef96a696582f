// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library: version MessageAuthBrowser5_1Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.AccountMapNS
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
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.AuthenticationDeviceNS
{
    public class AuthenticationDevice
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.AuthenticationInformationNS
{
    public class AuthenticationServerInformation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.DocumentAccountListNS
{
    public class DocumentAccount
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.DocumentChargeListNS
{
    public class DocumentCharge
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.GeneralDocumentAccountListNS
{
    public class GeneralDocumentAccount
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.LinkButtonNS
{
    public class LinkButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.MediaInfoNS
{
    public class MediaInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS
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
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.ResultNS
{
    public class ErrorInfo
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
    public class Result
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.ResultNS.ErrorInfo ErrorInfo { get; set; }
        public string ResultInfo { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.SelectionDataNS
{
    public class Selection
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.ShortCutListNS
{
    public class ShortCut
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.SpecialAddressAccountListNS
{
    public class SpecialAddressAccount
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.ValueListListNS
{
    public class ValueList
    {
    }
}
