/*
 * Token request for the delegation grant. The parameterless constructor sets the delegation grant
 * type, and the internal copy constructor copies the base request fields plus Token and Scope.
 */
using IdentityModel.Client;

namespace Evritro.IdentityModel.Messages;

/// <summary>
/// Delegation request; its default grant type is the delegation value.
/// </summary>
public class DelegationTokenRequest : TokenRequest
{
    public DelegationTokenRequest()
    {
        GrantType = PidConstants.GrantTypes.Delegation;
    }

    internal DelegationTokenRequest(DelegationTokenRequest request)
    {
        Address = request.Address;
        AuthorizationHeaderStyle = request.AuthorizationHeaderStyle;
        ClientAssertion = request.ClientAssertion;
        ClientCredentialStyle = request.ClientCredentialStyle;
        ClientId = request.ClientId;
        ClientSecret = request.ClientSecret;
        // The grant type comes from the source request and is not reset to the delegation value.
        GrantType = request.GrantType;
        Token = request.Token;
        Scope = request.Scope;
        Parameters = request.Parameters;
    }

    public string Token { get; set; }

    public string Scope { get; set; }
}
