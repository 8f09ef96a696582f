// Stand-in for the printer SDK: how a user signed in for touch-and-print (login type code).
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade
{
    public class TouchAndPrint
    {
        public string LoginType { get; set; }
    }
}
