using Mps.Client.Mfp.Xerox.Utils.SoapHelpers;
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.xerox.com/webservices/JobLimitsDeviceClient/1", ConfigurationName="JobLimitsDeviceClientPort")]
[DispatchOperationBehavior()]
public interface JobLimitsDeviceClientPort {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.xerox.com/enterprise/JobLimitsDeviceClient/1/JobApproval", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [DispatchOperation("JobApprovalRequest", "http://www.xerox.com/webservices/JobLimitsDeviceClient/1")]
    JobApprovalResponse JobApproval(JobApprovalRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.xerox.com/enterprise/JobLimitsDeviceClient/1/AccountingLogChange", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [DispatchOperation("VoidRequest", "http://www.xerox.com/webservices/JobLimitsDeviceClient/1")]
    AccountingLogChangeResponse AccountingLogChange(AccountingLogChangeRequest request);
}
