using Mps.Client.Mfp.Km.OpenApiService.Interface;

namespace Mps.Client.Mfp.Km.OpenApiService.Implementation
{
    /// <summary>
    /// Holds the account map once it has been filled in; until then Initialized is false.
    /// </summary>
    public class AccountMapProvider : IAccountMapProvider
    {
        public bool Initialized { get; set; }
        public AccountMap AccountMap { get; set; }
    }
}
