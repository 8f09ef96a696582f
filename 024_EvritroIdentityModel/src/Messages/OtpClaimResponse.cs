/*
 * Introspection response subtype that adds only an explicit parameterless constructor.
 */
using System.Text.Json;
using IdentityModel.Client;

namespace Evritro.IdentityModel.Messages;

public class OtpClaimResponse : TokenIntrospectionResponse
{
    public OtpClaimResponse() {}
}
