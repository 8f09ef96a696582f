/*
 * Carries a device report's sender IP address and message text to the application handler.
 */
using System;

namespace DRADEVIO.OpenAPISDK.ReceiveMessageLibrary
{
    public class DevReportEventArgs : EventArgs
    {
        public string IPAddress;
        public OpenAPIMessage Report;

        /// <summary>
        /// Report is created here so the caller can set Report.Message without a null check.
        /// </summary>
        public DevReportEventArgs()
        {
            Report = new OpenAPIMessage();
        }
    }
}
