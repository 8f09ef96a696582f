// Stand-in for the printer SDK: the answer a device-request handler gives the listener to send back.
using System.IO;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DevRequest
{
    public delegate DevResponse DevReqHandler(object sender, DevReqCallbackArg e);

    public delegate void DevRptHandler(object sender, DevReqCallbackArg e);

    public class DevResponse
    {
        public string OpenAPIMessageString;
        public Stream AttachStream;
        public string ContentID;
    }
}
