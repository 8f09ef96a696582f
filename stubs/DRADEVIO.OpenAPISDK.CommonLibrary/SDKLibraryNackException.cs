// Stand-in for the printer SDK: a device's NACK (process, error code, description) and a SOAP fault raised to the application.
using System;

namespace DRADEVIO.OpenAPISDK.CommonLibrary
{
    [Serializable]
    public class SDKLibraryNackException : SDKLibraryException
    {
        public SDKLibraryNackException(string processName, string errorCode, string description)
            : base(description)
        {
            ProcessName = processName;
            ErrorCode = errorCode;
            Description = description;
        }

        public string ProcessName { get; private set; }
        public string ErrorCode { get; private set; }
        public string Description { get; private set; }
    }

    [Serializable]
    public class SDKLibraryFaultException : SDKLibraryException
    {
        public SDKLibraryFaultException(string faultCode, string faultString, Facade.FaultDetail detail)
            : base(faultString)
        {
            FaultCode = faultCode;
            FaultString = faultString;
            Detail = detail;
        }

        public string FaultCode { get; private set; }
        public string FaultString { get; private set; }
        public Facade.FaultDetail Detail { get; private set; }
    }
}

namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade
{
    public class FaultDetail
    {
        public FaultDetail(string faultRequest, string errorDetails, string errorDescription)
        {
            FaultRequest = faultRequest;
            ErrorDetails = errorDetails;
            ErrorDescription = errorDescription;
        }

        public string FaultRequest { get; private set; }
        public string ErrorDetails { get; private set; }
        public string ErrorDescription { get; private set; }
    }
}
