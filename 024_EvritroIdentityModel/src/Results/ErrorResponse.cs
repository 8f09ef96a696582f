/*
 * Protocol-type error response whose Json holds an error field. It also holds an error_description
 * field, but only when a description is given, and that description is copied to ErrorMessage.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using IdentityModel.Client;

namespace Evritro.IdentityModel.Results;

public class ErrorResponse : ProtocolResponse
{
    public ErrorResponse(string error, string errorDescription = null)
    {
        ErrorType = ResponseErrorType.Protocol;
        ErrorMessage = errorDescription;
        var json = new JsonObject { ["error"] = error };
        if (errorDescription != null)
        {
            json.Add("error_description",errorDescription);
        }

        // Clone detaches the element from the parsed document.
        Json = JsonDocument.Parse(json.ToJsonString()).RootElement.Clone();
    }
}
