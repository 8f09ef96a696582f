/*
 * A contract for turning each kind of sign-in credential into the key string sent in a token
 * request.
 */
using System.Threading.Tasks;

namespace Evritro.IdentityModel
{
    public interface ICloudAuthenticationKeyProvider
    {
        Task<string> CardAsync(string card);

        Task<string> UsernameAndPinAsync(string username, string pin);

        Task<string> UserPrincipalNameAsync(string userPrincipalName);

        Task<string> EmailAndPinAsync(string email, string pin);

        Task<string> PinCodeAsync(string pinCode);
    }
}
