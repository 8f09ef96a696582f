// Stand-in for the printer SDK: the error a device answered a request with (NACK).
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade
{
    public class NackError
    {
        public string ProcessName { get; set; }
        public string Description { get; set; }
        public string ErrorCode { get; set; }

        // Requests keep the caught NACK exception as their NackError.
        public static implicit operator NackError(SDKLibraryNackException nack)
        {
            if (nack == null)
            {
                return null;
            }
            return new NackError { ProcessName = nack.ProcessName, ErrorCode = nack.ErrorCode, Description = nack.Description };
        }
    }
}
