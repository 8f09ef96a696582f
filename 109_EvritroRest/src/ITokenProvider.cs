using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.Rest
{
    public interface ITokenProvider
    {
        Task<AuthenticationHeaderValue> GetAuthenticationHeaderAsync(CancellationToken cancellationToken);
    }
}
