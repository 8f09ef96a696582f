/*
 * Factory methods for uninstall responses. Each copies the request's workflow id, attaches
 * optional response data and sets OK, Accepted or a failure result.
 */
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;
using System.Net;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels
{
  public class UninstallResponse : Response<ResponseData>
  {
    public static UninstallResponse Success(UninstallRequest request, ResponseData responseData = null)
    {
      return new UninstallResponse
      {
        WorkflowId = request.WorkflowId,
        Data = responseData,
        Result = new Result { HttpStatusCode = HttpStatusCode.OK }
      };
    }

    /// <summary>
    /// Status 202 Accepted, with the echoed workflow id and optional data.
    /// </summary>
    public static UninstallResponse Accepted(UninstallRequest request, ResponseData responseData = null)
    {
      return new UninstallResponse
      {
        WorkflowId = request.WorkflowId,
        Data = responseData,
        Result = new Result { HttpStatusCode = HttpStatusCode.Accepted }
      };
    }

    /// <summary>
    /// A result passed by the caller is kept as is. When it is null, the status becomes 400 Bad
    /// Request.
    /// </summary>
    public static UninstallResponse Failure(UninstallRequest request, Result result = null, ResponseData responseData = null)
    {
      return new UninstallResponse
      {
        WorkflowId = request.WorkflowId,
        Data = responseData,
        Result = result ?? new Result { HttpStatusCode = HttpStatusCode.BadRequest }
      };
    }
  }
}
