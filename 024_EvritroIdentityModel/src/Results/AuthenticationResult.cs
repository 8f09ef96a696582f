using System.Security.Claims;
using IdentityModel.Client;

namespace Evritro.IdentityModel.Results;

/// <summary>
/// Token-based authentication result that reads token fields from the wrapped response when it is a
/// TokenResponse.
/// </summary>
public class AuthenticationResult : Result
{
    /// <summary>
    /// Constructs an AuthenticationResult with an error.
    /// </summary>
    /// <param name="error">The error code.</param>
    /// <param name="errorDescription">A description for the error code. Optional in most cases.</param>
    public AuthenticationResult(string error, string errorDescription = null) : base(error, errorDescription)
    {
    }

    /// <summary>
    /// Only this constructor sets Principal; the error and copy constructors leave it null.
    /// </summary>
    public AuthenticationResult(ProtocolResponse response, ClaimsPrincipal principal) : base(response)
    {
        Principal = principal;
    }

    /// <summary>
    /// Copies only the response; the source result's principal, if any, is not carried over.
    /// </summary>
    public AuthenticationResult(Result result) : base(result.Response)
    {
    }

    /// <summary>
    /// The issued token value.
    /// </summary>
    public string AccessToken => (Response as TokenResponse)?.AccessToken;

    public string IdentityToken => (Response as TokenResponse)?.IdentityToken;


    /// <summary>
    /// The 'token_type' of the issued <see cref="AccessToken"/>.
    /// </summary>
    public string TokenType => (Response as TokenResponse)?.TokenType;

    public string RefreshToken => (Response as TokenResponse)?.RefreshToken;

    /// <summary>
    /// The 'expires_in' vaule of the issued <see cref="AccessToken"/>.
    /// </summary>
    public long ExpiresIn => (Response as TokenResponse)?.ExpiresIn ?? 0;

    /// <summary>
    /// The hydrated claims principal for this authenticated user
    /// </summary>
    /// <value>
    /// The claims principal.
    /// </value>
    public ClaimsPrincipal Principal { get;  }

    /// <summary>
    /// Returns a new instance of <see cref="AuthenticationResult"/>
    /// </summary>
    public static AuthenticationResult Fail(string error, string errorDescription = null) => new(error, errorDescription);

    /// <summary>
    /// Success carries a principal but no tokens, so the token getters are null and ExpiresIn is 0.
    /// </summary>
    public static AuthenticationResult Success(ClaimsPrincipal claimsPrincipal) => new(new SuccessResponse(), claimsPrincipal);
}
