/*
 * Response envelope with a matching workflow id, an outcome Result, optional progress and a typed
 * payload, plus the Result shape and its preset statuses.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels
{
  public class Response<T>
  {
    public string WorkflowId { get; set; }
    public Result Result { get; set; }
    public ExecutionProgress ExecutionProgress { get; set; }
    public T Data { get; set; }
  }

  public class Result
  {
    public string Context { get; set; }
    public string Code { get; set; }
    public HttpStatusCode HttpStatusCode { get; set; }
    public string Message { get; set; }
    public IDictionary<string, string> Parameters { get; set; }

    [JsonIgnore]
    public bool IsSuccessStatusCode => (int)this.HttpStatusCode >= 200 && (int)this.HttpStatusCode <= 299;

    /// <summary>
    /// Each of these getters creates a new Result on every read, so changing one instance never
    /// alters another.
    /// </summary>
    public static Result Ok => new Result { HttpStatusCode = HttpStatusCode.OK };
    public static Result Accepted => new Result { HttpStatusCode = HttpStatusCode.Accepted };
    public static Result BadRequest => new Result { HttpStatusCode = HttpStatusCode.BadRequest };

    public static Result Expired => new Result { HttpStatusCode = HttpStatusCode.GatewayTimeout };
  }
}
