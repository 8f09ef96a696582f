using IdentityModel.Client;
using System.Net.Http;

namespace Evritro.IdentityModel
{
    /// <summary>
    /// Options for Evritro authentication client
    /// </summary>
    /// <seealso cref="Evritro.IdentityModel.AuthenticationClientOptions" />
    public class LanraNorAuthenticationClientOptions : AuthenticationClientOptions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LanraNorAuthenticationClientOptions"/> class.
        /// </summary>
        public LanraNorAuthenticationClientOptions()
           : base()
        {
        }
    }
}
