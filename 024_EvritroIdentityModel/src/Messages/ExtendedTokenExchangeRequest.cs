/*
 * Token request that carries token-exchange fields such as subject, actor, audience and requested
 * issuer as plain strings. No constructor here sets GrantType, so it stays whatever the caller
 * assigns.
 */
using IdentityModel.Client;

namespace Evritro.IdentityModel.Messages;

public class ExtendedTokenExchangeRequest : TokenRequest
{
    public string Resource { get; set; }
    public string Audience { get; set; }
    public string Scope { get; set; }
    public string RequestedTokenType { get; set; }
    public string RequestedIssuer { get; set; }
    public string RequestedSubject { get; set; }
    public string SubjectToken { get; set; }
    public string SubjectTokenType { get; set; }
    public string SubjectIssuer { get; set; }
    public string ActorToken { get; set; }
    public string ActorTokenType { get; set; }
}
