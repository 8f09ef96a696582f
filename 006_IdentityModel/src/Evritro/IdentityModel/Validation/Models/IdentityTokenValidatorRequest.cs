namespace Evritro.IdentityModel.Validation.Models
{
    public class IdentityTokenValidatorRequest
    {
        public string IdentityToken { get; set; }

        /// <summary>
        /// When set, the token must be meant for this client (audience).
        /// </summary>
        public string ClientId { get; set; }
    }
}
