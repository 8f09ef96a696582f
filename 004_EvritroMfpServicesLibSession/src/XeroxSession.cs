/*
 * Gives typed access to Xerox session values that are kept as strings in the wrapped session's
 * AdditionalInfo, so they last only when the underlying session is saved. Each Convert call builds
 * a new wrapper over the same shared dictionary.
 */
using Evritro.Mfp.Services.Lib.Session.Interfaces;

namespace Evritro.Mfp.Services.Lib.Session
{
    public class XeroxSession : SessionWrapper
    {
        private XeroxSession(ISession sessionToWrap) : base(sessionToWrap) { }

        public static XeroxSession Convert(ISession sessionToWrap)
        {
            if (sessionToWrap != null)
            {
                return new XeroxSession(sessionToWrap);
            }
            return null;
        }

        public string MfpSessionId
        {
            get => GetAdditionalInfoValueString(nameof(MfpSessionId));
            set => _sessionInternal.AdditionalInfo[nameof(MfpSessionId)] = value;
        }

        public bool IsUnlocked
        {
            // Values are stored as "True" or "False". A missing or unparsable entry reads as
            // false.
            get => GetAdditionalInfoValueBoolean(nameof(IsUnlocked));
            set => _sessionInternal.AdditionalInfo[nameof(IsUnlocked)] = value.ToString();
        }

        public string CopyJobInProgress
        {
            get => GetAdditionalInfoValueString(nameof(CopyJobInProgress));
            set => _sessionInternal.AdditionalInfo[nameof(CopyJobInProgress)] = value.ToString();
        }

        public bool IsDeviceHomeNavigated
        {
            get => GetAdditionalInfoValueBoolean(nameof(IsDeviceHomeNavigated));
            // Uses the same string form as IsUnlocked, so a missing entry means not navigated
            // home.
            set => _sessionInternal.AdditionalInfo[nameof(IsDeviceHomeNavigated)] = value.ToString();
        }
    }
}
