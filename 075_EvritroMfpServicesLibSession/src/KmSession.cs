/*
 * Gives typed access to string values kept in a wrapped session's AdditionalInfo, each under its
 * property name. The values persist and serialize with the wrapped session rather than with this
 * wrapper.
 */
namespace Evritro.Mfp.Services.Lib.Session
{
    public class KmSession : SessionWrapper
    {
        private KmSession(Interfaces.ISession sessionToWrap) : base(sessionToWrap) { }

        public static KmSession Convert(Interfaces.ISession sessionToWrap)
        {
            if (sessionToWrap == null) return null;
            // Each call builds a new wrapper. Wrappers over the same session share its
            // AdditionalInfo, so a value set through one can be read through another.
            return new KmSession(sessionToWrap);
        }

        public string DevicePassword
        {
            get { return GetAdditionalInfoValueString(nameof(DevicePassword)); }
            set { _sessionInternal.AdditionalInfo[nameof(DevicePassword)] = value; }
        }

        public bool IsUnlocked
        {
            get { return GetAdditionalInfoValueBoolean(nameof(IsUnlocked)); }
            set { _sessionInternal.AdditionalInfo[nameof(IsUnlocked)] = value.ToString(); }
        }

        public string EngineSessionId
        {
            get { return GetAdditionalInfoValueString(nameof(EngineSessionId)); }
            set { _sessionInternal.AdditionalInfo[nameof(EngineSessionId)] = value; }
        }
    }
}
