/*
 * Factory methods for install-validation responses. The workflow id is taken from the request, the
 * response data is optional, and the status is OK, Accepted or a failure.
 */
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;
using System.Net;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels
{
  public class ValidatedInstallResponse : Response<ResponseData>
  {
    public static ValidatedInstallResponse Success(ValidatedInstallRequest request, ResponseData responseData = null)
    {
      return new ValidatedInstallResponse
      {
        WorkflowId = request.WorkflowId,
        Data = responseData,
        Result = new Result { HttpStatusCode = HttpStatusCode.OK }
      };
    }

    /// <summary>
    /// Status 202 Accepted, with the echoed workflow id and optional data.
    /// </summary>
    public static ValidatedInstallResponse Accepted(ValidatedInstallRequest request, ResponseData responseData = null)
    {
      return new ValidatedInstallResponse
      {
        WorkflowId = request.WorkflowId,
        Data = responseData,
        Result = new Result { HttpStatusCode = HttpStatusCode.Accepted }
      };
    }

    /// <summary>
    /// Any result supplied by the caller is used unchanged, so a failure may carry any status. A
    /// null result defaults to 400 Bad Request.
    /// </summary>
    public static ValidatedInstallResponse Failure(ValidatedInstallRequest request, Result result = null, ResponseData responseData = null)
    {
      return new ValidatedInstallResponse
      {
        WorkflowId = request.WorkflowId,
        Data = responseData,
        Result = result ?? new Result { HttpStatusCode = HttpStatusCode.BadRequest }
      };
    }
  }
}
