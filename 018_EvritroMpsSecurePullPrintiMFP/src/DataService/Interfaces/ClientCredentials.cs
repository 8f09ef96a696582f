using Evritro.Rest;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Interfaces
{
    /// <summary>
    /// Client credentials the data service issues when a client registers.
    /// </summary>
    public class ClientCredentials : IClientCredentials
    {
        public string ClientId { get; set; }

        public string ClientSecret { get; set; }
    }
}
