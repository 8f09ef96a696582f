/*
 * Gives typed access to a device IP address and an unlocked flag, each kept under its property
 * name.
 */
namespace Evritro.Mfp.Services.Lib.Session
{
    /// <summary>
    /// Solvimex-specific view; its values live in the wrapped session's AdditionalInfo.
    /// </summary>
    public class SolvimexSession : SessionWrapper
    {
        private SolvimexSession(Interfaces.ISession sessionToWrap) : base(sessionToWrap) { }

        public static SolvimexSession Convert(Interfaces.ISession sessionToWrap)
        {
            // Returns null for a null input. Otherwise it builds a new view on every call.
            if (sessionToWrap == null) return null;
            return new SolvimexSession(sessionToWrap);
        }

        public string DeviceIpAddress
        {
            get { return GetAdditionalInfoValueString(nameof(DeviceIpAddress)); }
            set { _sessionInternal.AdditionalInfo[nameof(DeviceIpAddress)] = value; }
        }

        public bool IsUnlocked
        {
            get { return GetAdditionalInfoValueBoolean(nameof(IsUnlocked)); }
            // Written as "True" or "False". A missing or unparseable entry reads back as false.
            set { _sessionInternal.AdditionalInfo[nameof(IsUnlocked)] = value.ToString(); }
        }
    }
}
