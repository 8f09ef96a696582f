using System;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Evritro.Mfp.Services.Lib.Session
{
    public class KmSession : SessionWrapper
    {
        private KmSession(ISession sessionToWrap) : base(sessionToWrap) { }

        /// <summary>
        /// A KM device's session as its landing makes it, before the session service has
        /// authenticated it: no customer and no user yet.
        /// </summary>
        public KmSession(Guid assetId)
            : base(new Session(null, new DeviceInformation(assetId), new UserInformation(), Guid.Empty))
        {
            Device.Vendor = Vendor.KM;
        }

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

        /// <summary>
        /// The token the device presented at its landing, until the session service makes it the
        /// device's attestation token.
        /// </summary>
        public string Token
        {
            get => GetAdditionalInfoValueString(nameof(Token));
            set => _sessionInternal.AdditionalInfo[nameof(Token)] = value;
        }

        public string AuthFunctionVersion
        {
            get => GetAdditionalInfoValueString(nameof(AuthFunctionVersion));
            set => _sessionInternal.AdditionalInfo[nameof(AuthFunctionVersion)] = value;
        }
    }
}
