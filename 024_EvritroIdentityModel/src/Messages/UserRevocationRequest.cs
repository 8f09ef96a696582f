/*
 * Revocation request whose SubjectId is posted as the subject-id revocation parameter.
 */
using IdentityModel.Client;

namespace Evritro.IdentityModel.Messages
{
    public class UserRevocationRequest : ProtocolRequest
    {
        public string SubjectId
        {
            get;
            set;
        }
    }
}
