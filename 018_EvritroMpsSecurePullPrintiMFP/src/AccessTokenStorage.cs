/*
 * Keeps one access token in a settable property, with no expiry logic of its own.
 */
using Evritro.Rest;

namespace Evritro.Mps.SecurePullPrint.iMFP
{
    public class AccessTokenStorage : IAccessTokenStorage
    {
        #region Implementation of IAccessTokenStorage

        public AccessToken Token { get; set; }

        #endregion
    }
}
