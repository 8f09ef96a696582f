using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Evritro.Rest.Serialization;

namespace Evritro.Rest
{
    /// <summary>
    /// Credentials a service client applies to each request before sending it.
    /// </summary>
    public abstract class ServiceClientCredentials
    {
        /// <summary>
        /// Called once by the client these credentials are given to.
        /// </summary>
        public virtual void InitializeServiceClient<T>(ServiceClient<T> client) where T : ServiceClient<T>
        {
        }

        public virtual Task ProcessHttpRequestAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            return Task.FromResult(0);
        }
    }
}
