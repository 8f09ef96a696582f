using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;

namespace Mps.Client.Mfp.Service.Commons.Web.Interfaces
{
    public interface IClientStateFeatureFlagResolver
    {
        Task<FeatureFlagCollection> GetAllEnabledFeatureFlagsAsync(Guid customerId);

        Task<bool> IsFeatureFlagEnabledAsync(Guid customerId, string featureKey);
    }
}
