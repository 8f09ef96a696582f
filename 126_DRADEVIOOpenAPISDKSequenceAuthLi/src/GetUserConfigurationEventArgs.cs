/*
 * Event data pairing a ReqGetUserConfiguration request with a ResGetUserConfiguration response,
 * plus the FunctionVersion and IP address string.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    using System;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS;
    
    public class GetUserConfigurationEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public ReqGetUserConfiguration Request;
        /// <summary>
        /// Left null by construction; any code holding the instance can set or overwrite it.
        /// </summary>
        public ResGetUserConfiguration Response;
    }
}
