using System;
using System.Net;
using System.Text.Json;
using IdentityModel;
using IdentityModel.Client;
using Evritro.IdentityModel.Extensions;

namespace Evritro.IdentityModel.Results;

/// <summary>
/// Models the result from different protocol operations.
/// </summary>
public class Result
{
    /// <summary>
    /// Constructs a successful result
    /// </summary>
    protected Result() : this(new SuccessResponse()){}

    /// <summary>
    /// Constructs an Result with an error.
    /// </summary>
    /// <param name="error">The error code.</param>
    /// <param name="errorDescription">A description for the error code. Optional in most cases.</param>
    protected Result(string error, string errorDescription = null)
    {
        // Errors are wrapped in an ErrorResponse so Error and IsError read them from the JSON.
        Response = new ErrorResponse(error, errorDescription);
    }

    /// <summary>
    /// Constructs a result from a protocol response.
    /// </summary>
    /// <param name="response">The protocol response holder.</param>
    protected Result(ProtocolResponse response)
    {
        Response = response;
    }

    /// <summary>
    /// The raw response.
    /// </summary>
    internal ProtocolResponse Response { get; }

    /// <summary>
    /// Indicates if the result is error or not.
    /// </summary>
    public bool IsError => Error.IsPresent() || ErrorType != ResponseErrorType.None;

    /// <summary>
    /// Depending on the type of result 'error' can have different meanings:
    /// response error code (<see cref="ResponseErrorType.Protocol"/>)
    /// exception message (<see cref="ResponseErrorType.Exception"/>)
    /// HTTP error code (<see cref="ResponseErrorType.Http"/>)
    /// </summary>
    public string Error
    {
        get
        {
            // The source of the error depends on the error type: the exception message, the HTTP
            // reason, or else the JSON "error" field.
            return ErrorType switch
            {
                ResponseErrorType.Exception => Exception.Message,
                ResponseErrorType.Http => HttpErrorReason,
                _ => TryGet(OidcConstants.TokenResponse.Error)
            };
        }
    }

    /// <summary>
    /// The descriptive text of the 'error' parameter.
    /// </summary>
    public string ErrorDescription => TryGet(OidcConstants.TokenResponse.ErrorDescription) ?? TryGet(OidcConstants.TokenResponse.Error);

    public string Raw => Response.Raw;

    public JsonElement? Json => Response.Json;

    /// <summary>
    /// Gets the exception in case of and exception response.
    /// </summary>
    /// <value>
    /// The exception.
    /// </value>
    public Exception Exception => Response.Exception;

    /// <summary>
    /// Gets the type of the error.
    /// </summary>
    /// <value>
    /// The type of the error.
    /// </value>
    public ResponseErrorType ErrorType => Response.ErrorType;

    /// <summary>
    /// Gets the HTTP status code.
    /// </summary>
    /// <value>
    /// The HTTP status code.
    /// </value>
    public HttpStatusCode HttpStatusCode => Response.HttpStatusCode;

    /// <summary>
    /// Gets the HTTP error reason.
    /// </summary>
    /// <value>
    /// The HTTP error reason.
    /// </value>
    public string HttpErrorReason => Response.HttpErrorReason;

    /// <summary>
    /// Reads a string from the JSON; Json.Value throws when the response has no JSON, as for a
    /// fresh SuccessResponse.
    /// </summary>
    public string TryGet(string name)
    {
        return Json.Value.TryGetString(name);
    }
}
