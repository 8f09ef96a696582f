/*
 * Plain protocol response type returned by both revocation request methods.
 */
using IdentityModel.Client;

namespace Evritro.IdentityModel.Messages
{
    public class RevocationResponse : ProtocolResponse
    {
    }
}
