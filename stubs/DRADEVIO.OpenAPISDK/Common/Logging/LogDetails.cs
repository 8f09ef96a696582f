// Stand-in for the printer SDK: base of the detail part of an SDK log line (its text is ToString).
namespace DRADEVIO.OpenAPISDK.Common.Logging
{
    public abstract class LogDetails
    {
    }
}
