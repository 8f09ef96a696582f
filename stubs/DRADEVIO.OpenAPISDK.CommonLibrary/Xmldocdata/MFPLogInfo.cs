// Stand-in for the printer SDK: names the device an SDK trace line belongs to.
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Xmldocdata
{
    public class MFPLogInfo
    {
        public string IPAddress { get; set; }
        public string LibraryName { get; set; }
    }
}
