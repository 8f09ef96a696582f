using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Evritro.Mps.Client.Mfp.Ricoh.Client.Auth.Interface
{
    /// <summary>
    /// Device sign-in and card registration with password or PIN.
    /// </summary>
    public interface IRicohAuthenticationHelper
    {
        Task<HttpResponseMessage> AuthenticateUserWithCredentials(string base64SppCredentials, HttpRequestHeaders requestHeaders);

        Task<HttpResponseMessage> RegisterWithCredentials(string base64SppCredentials, HttpRequestHeaders requestHeaders);

        Task<HttpResponseMessage> AuthenticateUserUsingPasscode(string base64SppCredentials, HttpRequestHeaders requestHeaders);

        Task<HttpResponseMessage> RegisterUsingPasscode(string base64SppCredentials, HttpRequestHeaders requestHeaders);
    }
}
