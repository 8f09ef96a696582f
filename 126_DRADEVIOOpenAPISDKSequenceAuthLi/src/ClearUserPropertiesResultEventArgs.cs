/*
 * Event data carrying an RptClearUserPropertiesResult report together with the FunctionVersion and
 * IP address string, all as plain writable fields.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS;
    
    public class ClearUserPropertiesResultEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        /// <summary>
        /// Stored as a bare string with no format check, so any text or null can be placed here.
        /// </summary>
        public string IPAddress;
        public RptClearUserPropertiesResult Report;
    }
}
