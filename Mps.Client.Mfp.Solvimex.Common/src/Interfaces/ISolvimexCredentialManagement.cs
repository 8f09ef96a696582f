using Mps.Client.Mfp.Solvimex.Common.Implementation;

namespace Mps.Client.Mfp.Solvimex.Common.Interfaces
{
    /// <summary>
    /// Checks a device administrator account against the device.
    /// </summary>
    public interface ISolvimexCredentialManagement
    {
        /// <summary>
        /// True when the device accepts the account; the accepted password and user name are handed back.
        /// </summary>
        bool IdentifyValidAdminCredentialAsync(out string password, out string username, SolvimexCredentials credentials);
    }
}
