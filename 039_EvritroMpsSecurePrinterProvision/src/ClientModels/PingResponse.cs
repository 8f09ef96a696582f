/*
 * Factory methods for ping responses, built the same way as the other responses: the workflow id
 * comes from the request, data is optional, and the status is OK, Accepted or a failure.
 */
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;
using System.Net;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels
{
  public class PingResponse : Response<ResponseData>
  {
    public static PingResponse Success(PingRequest request, ResponseData responseData = null)
    {
      return new PingResponse
      {
        WorkflowId = request.WorkflowId,
        Data = responseData,
        Result = new Result { HttpStatusCode = HttpStatusCode.OK }
      };
    }

    /// <summary>
    /// Status 202 Accepted, with the echoed workflow id and optional data.
    /// </summary>
    public static PingResponse Accepted(PingRequest request, ResponseData responseData = null)
    {
      return new PingResponse
      {
        WorkflowId = request.WorkflowId,
        Data = responseData,
        Result = new Result { HttpStatusCode = HttpStatusCode.Accepted }
      };
    }

    /// <summary>
    /// A caller-supplied result wins, so a failure can carry any status. A null result becomes 400
    /// Bad Request.
    /// </summary>
    public static PingResponse Failure(PingRequest request, Result result = null, ResponseData responseData = null)
    {
      return new PingResponse
      {
        WorkflowId = request.WorkflowId,
        Data = responseData,
        Result = result ?? new Result { HttpStatusCode = HttpStatusCode.BadRequest }
      };
    }
  }
}
