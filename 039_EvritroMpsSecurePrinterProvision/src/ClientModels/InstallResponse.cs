/*
 * Factory methods that build install responses by copying the request's workflow id, attaching
 * optional response data and setting an OK, Accepted or failure result.
 */
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;
using System.Net;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels
{
  public class InstallResponse : Response<ResponseData>
  {
    /// <summary>
    /// Reads request.WorkflowId, so the request must not be null; responseData may be null and is
    /// stored as is.
    /// </summary>
    public static InstallResponse Success(InstallRequest request, ResponseData responseData = null)
    {
      return new InstallResponse
      {
        WorkflowId = request.WorkflowId,
        Data = responseData,
        Result = new Result { HttpStatusCode = HttpStatusCode.OK }
      };
    }

    /// <summary>
    /// Same as Success, but the status is 202 Accepted.
    /// </summary>
    public static InstallResponse Accepted(InstallRequest request, ResponseData responseData = null)
    {
      return new InstallResponse
      {
        WorkflowId = request.WorkflowId,
        Data = responseData,
        Result = new Result { HttpStatusCode = HttpStatusCode.Accepted }
      };
    }

    /// <summary>
    /// A result passed by the caller is used unchanged, whatever its status code. Only when it is
    /// null does the status fall back to 400 Bad Request.
    /// </summary>
    public static InstallResponse Failure(InstallRequest request, Result result = null, ResponseData responseData = null)
    {
      return new InstallResponse
      {
        WorkflowId = request.WorkflowId,
        Data = responseData,
        Result = result ?? new Result { HttpStatusCode = HttpStatusCode.BadRequest }
      };
    }
  }
}
