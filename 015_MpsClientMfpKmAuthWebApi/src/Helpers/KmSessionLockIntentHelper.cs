namespace Mps.Client.Mfp.Km.Auth.WebApi.Helpers
{
    using Evritro.Mfp.Services.Lib.Session.Interfaces;
    using Evritro.Rest;

    /// <summary>
    /// Helper methods/constants for deciding whether a SmarterAuth-driven
    /// lock should preserve the existing user session instead of clearing it.
    /// </summary>
    public static class KmSessionLockIntentHelper
    {
        /// <summary>
        /// Shared key carrying intent across the self-hosted Km.Auth process and the engine.
        /// </summary>
        public const string KmLockIntentKey = "KmLockIntent";

        /// <summary>
        /// Intent value indicating the existing secure print authenticated session should be preserved.
        /// </summary>
        public const string PreserveSessionIntent = "PreserveSession";

        /// <summary>
        /// Returns true if the supplied session contains an attested user session
        /// that can safely be preserved across a device lock.
        /// </summary>
        public static bool HasActiveUserSession(ISession session)
        {
            // A null session, user or token gives false. The cast assumes the token is an
            // AccessTokenResponse; any other type throws InvalidCastException.
            return session?.User?.AccessToken != null &&
                   !string.IsNullOrEmpty(((AccessTokenResponse)session.User.AccessToken).AccessToken);
        }

        /// <summary>
        /// Marks the supplied session as one that should be preserved when the MFP is locked.
        /// </summary>
        public static void SetPreserveSessionIntent(ISession session)
        {
            // Any existing intent is overwritten. A null session or null AdditionalInfo throws.
            session.AdditionalInfo[KmLockIntentKey] = PreserveSessionIntent;
        }

        /// <summary>
        /// Removes any lock intent markers from the supplied session.
        /// </summary>
        public static void ClearLockIntent(ISession session)
        {
            // A null session or null AdditionalInfo is tolerated, and a missing key is a no-op.
            if (session?.AdditionalInfo != null && session.AdditionalInfo.ContainsKey(KmLockIntentKey))
            {
                session.AdditionalInfo.Remove(KmLockIntentKey);
            }
        }

        /// <summary>
        /// Returns true if the lock operation should preserve the existing session rather than terminating it.
        /// </summary>
        public static bool ShouldPreserveSessionOnEngineLock(ISession session)
        {
            // The intent marker alone is not enough; an active token must also be present. The
            // string match is exact and case-sensitive, and AdditionalInfo is not null-checked
            // here.
            return session != null &&
                   session.AdditionalInfo.TryGetValue(KmLockIntentKey, out var intent) &&
                   intent == PreserveSessionIntent &&
                   HasActiveUserSession(session);
        }
    }
}
