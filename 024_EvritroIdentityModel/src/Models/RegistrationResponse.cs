/*
 * The string constructor parses JSON text and stores the root element as Json; malformed text
 * throws.
 */
using System.Text.Json;
using IdentityModel.Client;

namespace Evritro.IdentityModel.Models;

public class RegistrationResponse : DynamicClientRegistrationResponse
{
    public RegistrationResponse() {}

    public RegistrationResponse(string content)
    {
        Json = JsonDocument.Parse(content).RootElement;
    }
}
