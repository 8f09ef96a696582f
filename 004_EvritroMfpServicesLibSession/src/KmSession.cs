using Evritro.Mfp.Services.Lib.Session.Interfaces;

namespace Evritro.Mfp.Services.Lib.Session
{
    public class KmSession : SessionWrapper
    {
        private KmSession(ISession sessionToWrap) : base(sessionToWrap) { }

        /// <summary>
        /// Unlike HpSession, this always builds a new wrapper, even when the input is already a
        /// KmSession.
        /// </summary>
        public static KmSession Convert(ISession sessionToWrap)
        {
            if (sessionToWrap != null)
            {
                return new KmSession(sessionToWrap);
            }
            return null;
        }

        /// <summary>
        /// Kept as plain text in AdditionalInfo, so it is included in the JSON that
        /// RedisSessionService stores.
        /// </summary>
        public string DevicePassword
        {
            get => GetAdditionalInfoValueString(nameof(DevicePassword));
            set => _sessionInternal.AdditionalInfo[nameof(DevicePassword)] = value;
        }

        /// <summary>
        /// Shares the "IsUnlocked" key with the other vendor views, so every view of the same
        /// session sees one value.
        /// </summary>
        public bool IsUnlocked
        {
            get => GetAdditionalInfoValueBoolean(nameof(IsUnlocked));
            set => _sessionInternal.AdditionalInfo[nameof(IsUnlocked)] = value.ToString();
        }

        public string EngineSessionId
        {
            get => GetAdditionalInfoValueString(nameof(EngineSessionId));
            set => _sessionInternal.AdditionalInfo[nameof(EngineSessionId)] = value;
        }

        public string AuthFunctionVersion
        {
            get => GetAdditionalInfoValueString(nameof(AuthFunctionVersion));
            set => _sessionInternal.AdditionalInfo[nameof(AuthFunctionVersion)] = value;
        }
    }
}
