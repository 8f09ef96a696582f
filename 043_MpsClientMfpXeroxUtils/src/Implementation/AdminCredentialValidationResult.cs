/*
 * Holds the result of an admin credential check: the username and password, whether they were
 * valid, and an error message.
 */
using Mps.Client.Mfp.Xerox.Utils.Interface;

namespace Mps.Client.Mfp.Xerox.Utils.Implementation
{
    public class AdminCredentialValidationResult : IAdminCredentialValidationResult
    {
        public string ValidAdminUsername { get; set; }
        public string ValidAdminPassword { get; set; }
        public bool IsValid { get; set; }
        public string Error { get; set; }
    }
}
