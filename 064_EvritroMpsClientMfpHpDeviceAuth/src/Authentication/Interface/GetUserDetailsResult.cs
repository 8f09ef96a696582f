/*
 * Holds the outcome of a user-details lookup: the user found, a success flag and an error message.
 */
using Evritro.MpsClientMfpHpDeviceAuth.Model;

namespace Evritro.MpsClientMfpHpDeviceAuth.Authentication.Interface
{
    public class GetUserDetailsResult
    {
        public UserDetails User;
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
    }
}
