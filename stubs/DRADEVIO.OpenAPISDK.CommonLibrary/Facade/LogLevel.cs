// Stand-in for the printer SDK: SDK log level, set through SDKServicePointManager.Log.LogLevel (numbers as the base layer's levels).
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary
{
    public enum LogLevel
    {
        NOLOG = 1,
        FATAL = 3,
        ERROR = 4,
        WARN = 5,
        INFO = 6,
        DEBUG = 7,
        TRACE = 8
    }
}
