/*
 * Token request whose parameterless constructor sets the digest grant type and which adds a Scope.
 * The public copy constructor copies the base fields and Scope, and it takes GrantType from the
 * source rather than resetting it.
 */
using IdentityModel.Client;

namespace Evritro.IdentityModel.Messages;

public class DigestTokenRequest : TokenRequest
{
    public DigestTokenRequest()
    {
        GrantType = PidConstants.GrantTypes.Digest;
    }

    public DigestTokenRequest(DigestTokenRequest request)
    {
        Address = request.Address;
        AuthorizationHeaderStyle = request.AuthorizationHeaderStyle;
        ClientAssertion = request.ClientAssertion;
        ClientCredentialStyle = request.ClientCredentialStyle;
        ClientId = request.ClientId;
        ClientSecret = request.ClientSecret;
        GrantType = request.GrantType;
        Scope = request.Scope;
        Parameters = request.Parameters;
    }

    public string Scope { get; set; }
}
