// Stand-in for the printer SDK's WS-Scan service contract: the scanner operations and their SOAP messages, one WS-Scan element per message body.
namespace Solvimex.Sdk.ScanService
{
    using System.ServiceModel;
    using System.Threading.Tasks;
    using System.Xml.Serialization;

    [ServiceContract(Namespace = ScannerServiceNamespace.Value, ConfigurationName = "ScanService.ScannerServiceType")]
    public interface ScannerServiceType
    {
        [OperationContract(Action = ScannerServiceNamespace.Value + "/CreateScanJob", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreateScanJobResponse CreateScanJob(CreateScanJobRequest request);

        [OperationContract(Action = ScannerServiceNamespace.Value + "/CreateScanJob", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<CreateScanJobResponse> CreateScanJobAsync(CreateScanJobRequest request);

        [OperationContract(Action = ScannerServiceNamespace.Value + "/RetrieveImage", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        RetrieveImageResponse RetrieveImage(RetrieveImageRequest request);

        [OperationContract(Action = ScannerServiceNamespace.Value + "/RetrieveImage", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<RetrieveImageResponse> RetrieveImageAsync(RetrieveImageRequest request);

        [OperationContract(Action = ScannerServiceNamespace.Value + "/CancelJob", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CancelJobResponse CancelJob(CancelJobRequest request);

        [OperationContract(Action = ScannerServiceNamespace.Value + "/CancelJob", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<CancelJobResponse> CancelJobAsync(CancelJobRequest request);

        [OperationContract(Action = ScannerServiceNamespace.Value + "/ValidateScanTicket", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        ValidateScanTicketResponse ValidateScanTicket(ValidateScanTicketRequest request);

        [OperationContract(Action = ScannerServiceNamespace.Value + "/ValidateScanTicket", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<ValidateScanTicketResponse> ValidateScanTicketAsync(ValidateScanTicketRequest request);

        [OperationContract(Action = ScannerServiceNamespace.Value + "/GetScannerElements", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetScannerElementsResponse GetScannerElements(GetScannerElementsRequest request);

        [OperationContract(Action = ScannerServiceNamespace.Value + "/GetScannerElements", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<GetScannerElementsResponse> GetScannerElementsAsync(GetScannerElementsRequest request);

        [OperationContract(Action = ScannerServiceNamespace.Value + "/GetJobElements", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetJobElementsResponse GetJobElements(GetJobElementsRequest request);

        [OperationContract(Action = ScannerServiceNamespace.Value + "/GetJobElements", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<GetJobElementsResponse> GetJobElementsAsync(GetJobElementsRequest request);

        [OperationContract(Action = ScannerServiceNamespace.Value + "/GetActiveJobs", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetActiveJobsResponse GetActiveJobs(GetActiveJobsRequest request);

        [OperationContract(Action = ScannerServiceNamespace.Value + "/GetActiveJobs", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<GetActiveJobsResponse> GetActiveJobsAsync(GetActiveJobsRequest request);

        [OperationContract(Action = ScannerServiceNamespace.Value + "/GetJobHistory", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetJobHistoryResponse GetJobHistory(GetJobHistoryRequest request);

        [OperationContract(Action = ScannerServiceNamespace.Value + "/GetJobHistory", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<GetJobHistoryResponse> GetJobHistoryAsync(GetJobHistoryRequest request);
    }

    internal static class ScannerServiceNamespace
    {
        public const string Value = "http://schemas.microsoft.com/windows/2006/08/wdp/scan";
    }

    [MessageContract(IsWrapped = false)]
    public class CreateScanJobRequest
    {
        [MessageBodyMember(Name = "CreateScanJobRequest", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("CreateScanJobRequest", Namespace = ScannerServiceNamespace.Value)]
        public CreateScanJobRequestType CreateScanJobRequest1;
    }

    [MessageContract(IsWrapped = false)]
    public class CreateScanJobResponse
    {
        [MessageBodyMember(Name = "CreateScanJobResponse", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("CreateScanJobResponse", Namespace = ScannerServiceNamespace.Value)]
        public CreateScanJobResponseType CreateScanJobResponse1;
    }

    [MessageContract(IsWrapped = false)]
    public class RetrieveImageRequest
    {
        [MessageBodyMember(Name = "RetrieveImageRequest", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("RetrieveImageRequest", Namespace = ScannerServiceNamespace.Value)]
        public RetrieveImageRequestType RetrieveImageRequest1;
    }

    [MessageContract(IsWrapped = false)]
    public class RetrieveImageResponse
    {
        [MessageBodyMember(Name = "RetrieveImageResponse", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("RetrieveImageResponse", Namespace = ScannerServiceNamespace.Value)]
        public RetrieveImageResponseType RetrieveImageResponse1;
    }

    [MessageContract(IsWrapped = false)]
    public class CancelJobRequest
    {
        [MessageBodyMember(Name = "CancelJobRequest", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("CancelJobRequest", Namespace = ScannerServiceNamespace.Value)]
        public CancelJobRequestType CancelJobRequest1;
    }

    [MessageContract(IsWrapped = false)]
    public class CancelJobResponse
    {
        [MessageBodyMember(Name = "CancelJobResponse", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("CancelJobResponse", Namespace = ScannerServiceNamespace.Value)]
        public CancelJobResponseType CancelJobResponse1;
    }

    [MessageContract(IsWrapped = false)]
    public class ValidateScanTicketRequest
    {
        [MessageBodyMember(Name = "ValidateScanTicketRequest", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("ValidateScanTicketRequest", Namespace = ScannerServiceNamespace.Value)]
        public ValidateScanTicketRequestType ValidateScanTicketRequest1;
    }

    [MessageContract(IsWrapped = false)]
    public class ValidateScanTicketResponse
    {
        [MessageBodyMember(Name = "ValidateScanTicketResponse", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("ValidateScanTicketResponse", Namespace = ScannerServiceNamespace.Value)]
        public ValidateScanTicketResponseType ValidateScanTicketResponse1;
    }

    [MessageContract(IsWrapped = false)]
    public class GetScannerElementsRequest
    {
        [MessageBodyMember(Name = "GetScannerElementsRequest", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("GetScannerElementsRequest", Namespace = ScannerServiceNamespace.Value)]
        public GetScannerElementsRequestType GetScannerElementsRequest1;
    }

    [MessageContract(IsWrapped = false)]
    public class GetScannerElementsResponse
    {
        [MessageBodyMember(Name = "GetScannerElementsResponse", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("GetScannerElementsResponse", Namespace = ScannerServiceNamespace.Value)]
        public GetScannerElementsResponseType GetScannerElementsResponse1;
    }

    [MessageContract(IsWrapped = false)]
    public class GetJobElementsRequest
    {
        [MessageBodyMember(Name = "GetJobElementsRequest", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("GetJobElementsRequest", Namespace = ScannerServiceNamespace.Value)]
        public GetJobElementsRequestType GetJobElementsRequest1;
    }

    [MessageContract(IsWrapped = false)]
    public class GetJobElementsResponse
    {
        [MessageBodyMember(Name = "GetJobElementsResponse", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("GetJobElementsResponse", Namespace = ScannerServiceNamespace.Value)]
        public GetJobElementsResponseType GetJobElementsResponse1;
    }

    [MessageContract(IsWrapped = false)]
    public class GetActiveJobsRequest
    {
        [MessageBodyMember(Name = "GetActiveJobsRequest", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("GetActiveJobsRequest", Namespace = ScannerServiceNamespace.Value)]
        public GetActiveJobsRequestType GetActiveJobsRequest1;
    }

    [MessageContract(IsWrapped = false)]
    public class GetActiveJobsResponse
    {
        [MessageBodyMember(Name = "GetActiveJobsResponse", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("GetActiveJobsResponse", Namespace = ScannerServiceNamespace.Value)]
        public GetActiveJobsResponseType GetActiveJobsResponse1;
    }

    [MessageContract(IsWrapped = false)]
    public class GetJobHistoryRequest
    {
        [MessageBodyMember(Name = "GetJobHistoryRequest", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("GetJobHistoryRequest", Namespace = ScannerServiceNamespace.Value)]
        public GetJobHistoryRequestType GetJobHistoryRequest1;
    }

    [MessageContract(IsWrapped = false)]
    public class GetJobHistoryResponse
    {
        [MessageBodyMember(Name = "GetJobHistoryResponse", Namespace = ScannerServiceNamespace.Value, Order = 0)]
        [XmlElement("GetJobHistoryResponse", Namespace = ScannerServiceNamespace.Value)]
        public GetJobHistoryResponseType GetJobHistoryResponse1;
    }
}
