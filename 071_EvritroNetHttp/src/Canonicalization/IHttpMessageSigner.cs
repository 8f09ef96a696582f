using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.Net.Http.Canonicalization
{
    public interface IHttpMessageSigner
    {
        Task<AuthenticationHeaderValue> SignAsync(IHttpMessage message, CancellationToken cancellationToken = default);
    }
}
