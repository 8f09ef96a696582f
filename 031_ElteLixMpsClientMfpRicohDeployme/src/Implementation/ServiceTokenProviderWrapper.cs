using System;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Interface;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Implementation
{
    /// <summary>
    /// Hands the service-client token of the site's token provider to the deployment classes.
    /// </summary>
    public class ServiceTokenProviderWrapper : IServiceTokenProviderWrapper
    {
        private readonly IServiceClientTokenProvider _tokenProvider;

        public ServiceTokenProviderWrapper(IServiceClientTokenProvider tokenProvider)
        {
            _tokenProvider = tokenProvider;
        }

        public Task<string> GetTokenAsync(Guid customerId)
        {
            return _tokenProvider.GetTokenAsync(customerId);
        }
    }
}
