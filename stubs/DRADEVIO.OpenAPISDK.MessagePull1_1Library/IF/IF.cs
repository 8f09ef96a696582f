// Stand-in for DRADEVIO.OpenAPISDK.MessagePull1_1Library: version MessagePull1_1Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevAppConfig
{
    public class DevExtDeleteObjectEventArgs : System.EventArgs
    {
    }
    public class DevExtGetApplicationConfigurationEventArgs : System.EventArgs
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevConnect { }
namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevGetData { }
namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevGetScreen { }
namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevSetPrintLimitation { }
