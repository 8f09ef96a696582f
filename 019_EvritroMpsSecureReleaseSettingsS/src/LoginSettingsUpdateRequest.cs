/*
 * Updates login policy. Both limits are nullable, so either can be left unset, and the list holds
 * the allowed email domains.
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
