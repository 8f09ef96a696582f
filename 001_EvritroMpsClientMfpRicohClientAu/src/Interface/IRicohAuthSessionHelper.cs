using System.Net.Http;
using System.Threading.Tasks;

namespace Evritro.Mps.Client.Mfp.Ricoh.Client.Auth.Interface
{
    /// <summary>
    /// The device's auth-session landing: signs in by CAC token or card and redirects to the web app.
    /// </summary>
    public interface IRicohAuthSessionHelper
    {
        Task<HttpResponseMessage> Get(string token, string cardId, string workflow, HttpRequestMessage requestMessage, string customerId = "", string jwtToken = "");
    }
}
