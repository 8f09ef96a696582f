namespace Solvimex.Sdk.ScanService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ScannerServiceTypeClient : System.ServiceModel.ClientBase<ScannerServiceType>, ScannerServiceType {
        
        public ScannerServiceTypeClient() {
        }
        
        public ScannerServiceTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ScannerServiceTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ScannerServiceTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ScannerServiceTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateScanJobResponse ScannerServiceType.CreateScanJob(CreateScanJobRequest request) {
            return base.Channel.CreateScanJob(request);
        }
        
        public CreateScanJobResponseType CreateScanJob(CreateScanJobRequestType CreateScanJobRequest1) {
            CreateScanJobRequest inValue = new CreateScanJobRequest();
            inValue.CreateScanJobRequest1 = CreateScanJobRequest1;
            CreateScanJobResponse retVal = ((ScannerServiceType)(this)).CreateScanJob(inValue);
            return retVal.CreateScanJobResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateScanJobResponse> ScannerServiceType.CreateScanJobAsync(CreateScanJobRequest request) {
            return base.Channel.CreateScanJobAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreateScanJobResponse> CreateScanJobAsync(CreateScanJobRequestType CreateScanJobRequest1) {
            CreateScanJobRequest inValue = new CreateScanJobRequest();
            inValue.CreateScanJobRequest1 = CreateScanJobRequest1;
            return ((ScannerServiceType)(this)).CreateScanJobAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveImageResponse ScannerServiceType.RetrieveImage(RetrieveImageRequest request) {
            return base.Channel.RetrieveImage(request);
        }
        
        public RetrieveImageResponseType RetrieveImage(RetrieveImageRequestType RetrieveImageRequest1) {
            RetrieveImageRequest inValue = new RetrieveImageRequest();
            inValue.RetrieveImageRequest1 = RetrieveImageRequest1;
            RetrieveImageResponse retVal = ((ScannerServiceType)(this)).RetrieveImage(inValue);
            return retVal.RetrieveImageResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveImageResponse> ScannerServiceType.RetrieveImageAsync(RetrieveImageRequest request) {
            return base.Channel.RetrieveImageAsync(request);
        }
        
        public System.Threading.Tasks.Task<RetrieveImageResponse> RetrieveImageAsync(RetrieveImageRequestType RetrieveImageRequest1) {
            RetrieveImageRequest inValue = new RetrieveImageRequest();
            inValue.RetrieveImageRequest1 = RetrieveImageRequest1;
            return ((ScannerServiceType)(this)).RetrieveImageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelJobResponse ScannerServiceType.CancelJob(CancelJobRequest request) {
            return base.Channel.CancelJob(request);
        }
        
        public CancelJobResponseType CancelJob(CancelJobRequestType CancelJobRequest1) {
            CancelJobRequest inValue = new CancelJobRequest();
            inValue.CancelJobRequest1 = CancelJobRequest1;
            CancelJobResponse retVal = ((ScannerServiceType)(this)).CancelJob(inValue);
            return retVal.CancelJobResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CancelJobResponse> ScannerServiceType.CancelJobAsync(CancelJobRequest request) {
            return base.Channel.CancelJobAsync(request);
        }
        
        public System.Threading.Tasks.Task<CancelJobResponse> CancelJobAsync(CancelJobRequestType CancelJobRequest1) {
            CancelJobRequest inValue = new CancelJobRequest();
            inValue.CancelJobRequest1 = CancelJobRequest1;
            return ((ScannerServiceType)(this)).CancelJobAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateScanTicketResponse ScannerServiceType.ValidateScanTicket(ValidateScanTicketRequest request) {
            return base.Channel.ValidateScanTicket(request);
        }
        
        public ValidateScanTicketResponseType ValidateScanTicket(ValidateScanTicketRequestType ValidateScanTicketRequest1) {
            ValidateScanTicketRequest inValue = new ValidateScanTicketRequest();
            inValue.ValidateScanTicketRequest1 = ValidateScanTicketRequest1;
            ValidateScanTicketResponse retVal = ((ScannerServiceType)(this)).ValidateScanTicket(inValue);
            return retVal.ValidateScanTicketResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ValidateScanTicketResponse> ScannerServiceType.ValidateScanTicketAsync(ValidateScanTicketRequest request) {
            return base.Channel.ValidateScanTicketAsync(request);
        }
        
        public System.Threading.Tasks.Task<ValidateScanTicketResponse> ValidateScanTicketAsync(ValidateScanTicketRequestType ValidateScanTicketRequest1) {
            ValidateScanTicketRequest inValue = new ValidateScanTicketRequest();
            inValue.ValidateScanTicketRequest1 = ValidateScanTicketRequest1;
            return ((ScannerServiceType)(this)).ValidateScanTicketAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetScannerElementsResponse ScannerServiceType.GetScannerElements(GetScannerElementsRequest request) {
            return base.Channel.GetScannerElements(request);
        }
        
        public GetScannerElementsResponseType GetScannerElements(GetScannerElementsRequestType GetScannerElementsRequest1) {
            GetScannerElementsRequest inValue = new GetScannerElementsRequest();
            inValue.GetScannerElementsRequest1 = GetScannerElementsRequest1;
            GetScannerElementsResponse retVal = ((ScannerServiceType)(this)).GetScannerElements(inValue);
            return retVal.GetScannerElementsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetScannerElementsResponse> ScannerServiceType.GetScannerElementsAsync(GetScannerElementsRequest request) {
            return base.Channel.GetScannerElementsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetScannerElementsResponse> GetScannerElementsAsync(GetScannerElementsRequestType GetScannerElementsRequest1) {
            GetScannerElementsRequest inValue = new GetScannerElementsRequest();
            inValue.GetScannerElementsRequest1 = GetScannerElementsRequest1;
            return ((ScannerServiceType)(this)).GetScannerElementsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetJobElementsResponse ScannerServiceType.GetJobElements(GetJobElementsRequest request) {
            return base.Channel.GetJobElements(request);
        }
        
        public GetJobElementsResponseType GetJobElements(GetJobElementsRequestType GetJobElementsRequest1) {
            GetJobElementsRequest inValue = new GetJobElementsRequest();
            inValue.GetJobElementsRequest1 = GetJobElementsRequest1;
            GetJobElementsResponse retVal = ((ScannerServiceType)(this)).GetJobElements(inValue);
            return retVal.GetJobElementsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetJobElementsResponse> ScannerServiceType.GetJobElementsAsync(GetJobElementsRequest request) {
            return base.Channel.GetJobElementsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetJobElementsResponse> GetJobElementsAsync(GetJobElementsRequestType GetJobElementsRequest1) {
            GetJobElementsRequest inValue = new GetJobElementsRequest();
            inValue.GetJobElementsRequest1 = GetJobElementsRequest1;
            return ((ScannerServiceType)(this)).GetJobElementsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetActiveJobsResponse ScannerServiceType.GetActiveJobs(GetActiveJobsRequest request) {
            return base.Channel.GetActiveJobs(request);
        }
        
        public GetActiveJobsResponseType GetActiveJobs(GetActiveJobsRequestType GetActiveJobsRequest1) {
            GetActiveJobsRequest inValue = new GetActiveJobsRequest();
            inValue.GetActiveJobsRequest1 = GetActiveJobsRequest1;
            GetActiveJobsResponse retVal = ((ScannerServiceType)(this)).GetActiveJobs(inValue);
            return retVal.GetActiveJobsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetActiveJobsResponse> ScannerServiceType.GetActiveJobsAsync(GetActiveJobsRequest request) {
            return base.Channel.GetActiveJobsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetActiveJobsResponse> GetActiveJobsAsync(GetActiveJobsRequestType GetActiveJobsRequest1) {
            GetActiveJobsRequest inValue = new GetActiveJobsRequest();
            inValue.GetActiveJobsRequest1 = GetActiveJobsRequest1;
            return ((ScannerServiceType)(this)).GetActiveJobsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetJobHistoryResponse ScannerServiceType.GetJobHistory(GetJobHistoryRequest request) {
            return base.Channel.GetJobHistory(request);
        }
        
        public GetJobHistoryResponseType GetJobHistory(GetJobHistoryRequestType GetJobHistoryRequest1) {
            GetJobHistoryRequest inValue = new GetJobHistoryRequest();
            inValue.GetJobHistoryRequest1 = GetJobHistoryRequest1;
            GetJobHistoryResponse retVal = ((ScannerServiceType)(this)).GetJobHistory(inValue);
            return retVal.GetJobHistoryResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetJobHistoryResponse> ScannerServiceType.GetJobHistoryAsync(GetJobHistoryRequest request) {
            return base.Channel.GetJobHistoryAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetJobHistoryResponse> GetJobHistoryAsync(GetJobHistoryRequestType GetJobHistoryRequest1) {
            GetJobHistoryRequest inValue = new GetJobHistoryRequest();
            inValue.GetJobHistoryRequest1 = GetJobHistoryRequest1;
            return ((ScannerServiceType)(this)).GetJobHistoryAsync(inValue);
        }
    }
}
