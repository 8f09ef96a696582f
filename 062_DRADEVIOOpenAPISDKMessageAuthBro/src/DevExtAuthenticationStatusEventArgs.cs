/*
 * Event data that pairs a device's IP address with its external authentication status report,
 * which stays null until assigned.
 */
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library
{
    public class DevExtAuthenticationStatusEventArgs : EventArgs
    {
        public string IPAddress;
        public DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevRptExtAuthenticationStatusNS.DevRptExtAuthenticationStatus Report = null;
    }
}
