using IdentityModel.Client;

namespace Evritro.IdentityModel;

/// <summary>
/// Defines a set of client credentials used for service-to-service authentication and authorization.
/// </summary>
public class AuthenticationClientCredentials
{
    /// <summary>
    /// The given client identifier.
    /// </summary>
    /// <value>
    /// The OAuth2.0 client identifier.
    /// </value>
    public string ClientId { get; set; }

    /// <summary>
    /// The OAuth2.0 client secret.
    /// </summary>
    /// <value>
    /// The given OAuth2.0 client secret.
    /// </value>
    public string ClientSecret { get; set; }
    /// <summary>
    /// Client assertion information
    /// </summary>
    /// <value>
    /// Client assertion information.
    /// </value>
    public ClientAssertion ClientAssertion { get; set; }
}
