/*
 * Message text plus an optional attachment stream and its content ID.
 */
using System.IO;

namespace DRADEVIO.OpenAPISDK.ReceiveMessageLibrary
{
    public class OpenAPIMessage
    {
        public string Message;
        public Stream FileStream = null;
        public string ContentID;        
    }
}
