// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_6Library: version MessageAuth4_6Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AccountMapNS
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
namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AuthenticationDeviceNS
{
    public class AuthenticationDevice
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AuthenticationInformationNS
{
    public class AuthenticationServerInformation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ControlNS
{
    public class Control
    {
    }
    public class Selection
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.DocumentAccountListNS
{
    public class DocumentAccount
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.DocumentChargeListNS
{
    public class DocumentCharge
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.GeneralDocumentAccountListNS
{
    public class GeneralDocumentAccount
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.LinkButtonNS
{
    public class LinkButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.MediaInfoNS
{
    public class MediaInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS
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
namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.SelectionDataNS
{
    public class Selection
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ShortCutListNS
{
    public class ShortCut
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.SpecialAddressAccountListNS
{
    public class SpecialAddressAccount
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ValueListListNS
{
    public class ValueList
    {
    }
}
