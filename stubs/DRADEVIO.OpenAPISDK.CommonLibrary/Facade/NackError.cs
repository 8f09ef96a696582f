// Stand-in for the printer SDK: the error a device answered a request with (NACK).
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade
{
    public class NackError
    {
        public string Description { get; set; }
        public string ErrorCode { get; set; }
    }
}
