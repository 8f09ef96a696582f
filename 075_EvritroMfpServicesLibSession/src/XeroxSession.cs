/*
 * Gives typed access to an MFP session id and an unlocked flag, both kept in the wrapped session's
 * AdditionalInfo under their property names.
 */
namespace Evritro.Mfp.Services.Lib.Session
{
    public class XeroxSession : SessionWrapper
    {
        private XeroxSession(Interfaces.ISession sessionToWrap) : base(sessionToWrap) { }

        public static XeroxSession Convert(Interfaces.ISession sessionToWrap)
        {
            if (sessionToWrap == null) return null;
            return new XeroxSession(sessionToWrap);
        }

        public string MfpSessionId
        {
            get { return GetAdditionalInfoValueString(nameof(MfpSessionId)); }
            set { _sessionInternal.AdditionalInfo[nameof(MfpSessionId)] = value; }
        }

        public bool IsUnlocked
        {
            get { return GetAdditionalInfoValueBoolean(nameof(IsUnlocked)); }
            // Written as "True" or "False". An absent or unreadable entry reads back as false.
            set { _sessionInternal.AdditionalInfo[nameof(IsUnlocked)] = value.ToString(); }
        }
    }
}
