using System.Threading;
using System.Threading.Tasks;

namespace Evritro.Net.Http.Canonicalization
{
    public interface IHttpMessageValidator
    {
        Task<bool> ValidateAsync(IHttpMessage message, CancellationToken cancellationToken = default);
    }
}
