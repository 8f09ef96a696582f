/*
 * Revocation request whose SubjectId is posted as the client-id revocation parameter.
 */
using IdentityModel.Client;

namespace Evritro.IdentityModel.Messages
{
    public class ClientRevocationRequest : ProtocolRequest
    {
        public string SubjectId
        {
            get;
            set;
        }
    }
}
