// Stand-in for the device's job limits client contract: the message wrappers of JobLimitsDeviceClientPort's two operations.
using System.ServiceModel;
using System.Xml.Serialization;

[MessageContract(IsWrapped = false)]
public class JobApprovalRequest
{
    [MessageBodyMember(Namespace = "http://www.xerox.com/webservices/JobLimitsDeviceClient/1", Order = 0, Name = "JobApprovalRequest")]
    public JobApprovalRequestType JobApprovalRequest1;

    public JobApprovalRequest()
    {
    }

    public JobApprovalRequest(JobApprovalRequestType JobApprovalRequest1)
    {
        this.JobApprovalRequest1 = JobApprovalRequest1;
    }
}

[MessageContract(IsWrapped = false)]
public class JobApprovalResponse
{
    [MessageBodyMember(Namespace = "http://www.xerox.com/webservices/JobLimitsDeviceClient/1", Order = 0, Name = "JobApprovalResponse")]
    public JobApprovalResponseType JobApprovalResponse1;

    public JobApprovalResponse()
    {
    }

    public JobApprovalResponse(JobApprovalResponseType JobApprovalResponse1)
    {
        this.JobApprovalResponse1 = JobApprovalResponse1;
    }
}

[MessageContract(IsWrapped = false)]
public class AccountingLogChangeRequest
{
    [MessageBodyMember(Namespace = "http://www.xerox.com/webservices/JobLimitsDeviceClient/1", Order = 0)]
    public VoidRequestType VoidRequest;
}

[MessageContract(IsWrapped = false)]
public class AccountingLogChangeResponse
{
    [MessageBodyMember(Namespace = "http://www.xerox.com/webservices/JobLimitsDeviceClient/1", Order = 0)]
    public VoidResponseType VoidResponse;
}

[XmlType(Namespace = "http://www.xerox.com/webservices/JobLimitsDeviceClient/1")]
public class VoidRequestType
{
}

[XmlType(Namespace = "http://www.xerox.com/webservices/JobLimitsDeviceClient/1")]
public class VoidResponseType
{
}
