/*
 * Carries a device request's sender IP and message to a handler. Request and Response are both
 * created up front, so the handler can fill Response directly.
 */
using System;

namespace DRADEVIO.OpenAPISDK.ReceiveMessageLibrary
{
    public class DevRequestEventArgs : EventArgs
    {
        public string IPAddress;
        public OpenAPIMessage Request;
        public OpenAPIMessage Response;

        public DevRequestEventArgs()
        {
            Request = new OpenAPIMessage();
            Response = new OpenAPIMessage();
        }
    }
}
