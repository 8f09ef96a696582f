/*
 * The delete-all request has no fields; DeleteJobsRequest adds the job identifiers.
 */
namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class DeleteAllJobsRequest
    {
    }

    public class DeleteJobsRequest : DeleteAllJobsRequest
    {
        public string[] Jobs { get; set; }
    }
}
