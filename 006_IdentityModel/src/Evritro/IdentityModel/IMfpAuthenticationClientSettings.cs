using System;
using System.Threading.Tasks;

namespace Evritro.IdentityModel
{
    public interface IMfpAuthenticationClientSettings
    {
        Task<bool> GetIsEmailAuthenticationEnabled(Guid customerId);
    }
}
