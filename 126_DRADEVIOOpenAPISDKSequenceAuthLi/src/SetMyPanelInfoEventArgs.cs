/*
 * Event data pairing a ReqSetMyPanelInfo request with a ResSetMyPanelInfo response, plus the
 * FunctionVersion and IP address string.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;
    
    public class SetMyPanelInfoEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public ReqSetMyPanelInfo Request;
        /// <summary>
        /// Nothing in the class sets this field, so it stays null until code holding the instance
        /// assigns it.
        /// </summary>
        public ResSetMyPanelInfo Response;
    }
}
