// Stand-in for the printer SDK: the library's file logger (the base layer's file logger under the library's name).
using DRADEVIO.OpenAPISDK.Common.Logging;

namespace DRADEVIO.OpenAPISDK.CommonLibrary.Logging
{
    public class Logger : LoggingToFile
    {
    }
}
