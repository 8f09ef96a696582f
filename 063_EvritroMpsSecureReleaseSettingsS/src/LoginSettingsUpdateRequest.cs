/*
 * Request shape for login-setting changes; every field is nullable, unlike the non-nullable ints
 * in LoginSettings.
 */
using System.Collections.Generic;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    public class LoginSettingsUpdateRequest
    {
        public int? LogoutAfterNumberOfAttempts { get; set; }
        public int? LogoutAfterMinutes { get; set; }
        public List<string> AllowedEmailDomains { get; set; }
    }
}
