using System.Threading.Tasks;

namespace Evritro.IdentityModel
{
    /// <summary>
    /// Gives the client id and secret this site uses towards the identity service.
    /// </summary>
    public interface IAuthenticationClientCredentialsProvider
    {
        Task<AuthenticationClientCredentials> GetAuthenticationClientCredentialsAsync();
    }
}
