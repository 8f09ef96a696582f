/*
 * Introspection request subtype. The parameterless constructor leaves every field unset, while the
 * copy constructor takes the address, client authentication settings, Token and Parameters from
 * another request.
 */
using IdentityModel.Client;

namespace Evritro.IdentityModel.Messages;

/// <summary>
/// Claims a one-time pin and returns the details.
/// </summary>
public class OtpClaimRequest: TokenIntrospectionRequest
{
    public OtpClaimRequest()
    { }

    public OtpClaimRequest(OtpClaimRequest request)
    {
        Address = request.Address;
        AuthorizationHeaderStyle = request.AuthorizationHeaderStyle;
        ClientAssertion = request.ClientAssertion;
        ClientCredentialStyle = request.ClientCredentialStyle;
        ClientId = request.ClientId;
        ClientSecret = request.ClientSecret;
        Token = request.Token;
        Parameters = request.Parameters;
    }
}
