[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xerox.com/webservices/JobLimitsDeviceClient/1")]
public class JobApprovalRequestType {
    
    private InterfaceVersionClientType interfaceVersionClientField;
    
    private uint applicationTimeoutField;
    
    private string jobLimitsDeviceClientSchema_JobApprovalRequestPayloadField;
    
    public JobApprovalRequestType() {
        this.applicationTimeoutField = ((uint)(30));
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public InterfaceVersionClientType InterfaceVersionClient {
        get {
            return this.interfaceVersionClientField;
        }
        set {
            this.interfaceVersionClientField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public uint ApplicationTimeout {
        get {
            return this.applicationTimeoutField;
        }
        set {
            this.applicationTimeoutField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public string JobLimitsDeviceClientSchema_JobApprovalRequestPayload {
        get {
            return this.jobLimitsDeviceClientSchema_JobApprovalRequestPayloadField;
        }
        set {
            this.jobLimitsDeviceClientSchema_JobApprovalRequestPayloadField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xerox.com/webservices/JobLimitsDeviceClient/1")]
public class InterfaceVersionClientType {
    
    private short majorVersionField;
    
    private short minorVersionField;
    
    private short revisionField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public short MajorVersion {
        get {
            return this.majorVersionField;
        }
        set {
            this.majorVersionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public short MinorVersion {
        get {
            return this.minorVersionField;
        }
        set {
            this.minorVersionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public short Revision {
        get {
            return this.revisionField;
        }
        set {
            this.revisionField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xerox.com/webservices/JobLimitsDeviceClient/1")]
public class JobApprovalResponseType {
    
    private string jobLimitsDeviceClientSchema_JobApprovalResponsePayloadField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string JobLimitsDeviceClientSchema_JobApprovalResponsePayload {
        get {
            return this.jobLimitsDeviceClientSchema_JobApprovalResponsePayloadField;
        }
        set {
            this.jobLimitsDeviceClientSchema_JobApprovalResponsePayloadField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class JobLimitsDeviceClientPortClient : System.ServiceModel.ClientBase<JobLimitsDeviceClientPort>, JobLimitsDeviceClientPort {
    
    public JobLimitsDeviceClientPortClient() {
    }
    
    public JobLimitsDeviceClientPortClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public JobLimitsDeviceClientPortClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public JobLimitsDeviceClientPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public JobLimitsDeviceClientPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    JobApprovalResponse JobLimitsDeviceClientPort.JobApproval(JobApprovalRequest request) {
        return base.Channel.JobApproval(request);
    }
    
    public JobApprovalResponseType JobApproval(JobApprovalRequestType JobApprovalRequest1) {
        JobApprovalRequest inValue = new JobApprovalRequest();
        inValue.JobApprovalRequest1 = JobApprovalRequest1;
        JobApprovalResponse retVal = ((JobLimitsDeviceClientPort)(this)).JobApproval(inValue);
        return retVal.JobApprovalResponse1;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    AccountingLogChangeResponse JobLimitsDeviceClientPort.AccountingLogChange(AccountingLogChangeRequest request) {
        return base.Channel.AccountingLogChange(request);
    }
    
    public VoidResponseType AccountingLogChange(VoidRequestType VoidRequest) {
        AccountingLogChangeRequest inValue = new AccountingLogChangeRequest();
        inValue.VoidRequest = VoidRequest;
        AccountingLogChangeResponse retVal = ((JobLimitsDeviceClientPort)(this)).AccountingLogChange(inValue);
        return retVal.VoidResponse;
    }
}
