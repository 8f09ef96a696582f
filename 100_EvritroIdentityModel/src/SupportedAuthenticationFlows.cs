/*
 * Bit flags that name sign-in flows; each value is a distinct power of two, so flags can be
 * combined.
 */
using System;

namespace Evritro.IdentityModel
{
    [Flags]
    public enum SupportedAuthenticationFlows
    {
        UsernameAndPassword = 1,
        Card = 2,
        UsernameAndPin = 4,
        UserPrincipalName = 8,
        OtpAuthorizationCode = 16,
        PinCode = 32
    }
}
