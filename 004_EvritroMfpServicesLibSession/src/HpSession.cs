using System.Collections.Concurrent;
using Newtonsoft.Json;
using Evritro.Mfp.Services.Lib.Session.Interfaces;

namespace Evritro.Mfp.Services.Lib.Session
{
    public class HpSession : SessionWrapper
    {
        private HpSession(ISession sessionToWrap) : base(sessionToWrap) { }

        /// <summary>
        /// Returns null for null input. Any other session gets an HP view over the same
        /// AdditionalInfo dictionary.
        /// </summary>
        public static HpSession Convert(ISession sessionToWrap)
        {
            if (sessionToWrap != null)
            {
                // If the session is already an HpSession it is returned as it is, so converting
                // twice does not wrap a wrapper.
                return sessionToWrap as HpSession ?? new HpSession(sessionToWrap);
            }
            return null;
        }

        /// <summary>
        /// The context id associated with the current authentication session
        /// </summary>
        public string AuthenticationContextId
        {
            get => GetAdditionalInfoValueString(nameof(AuthenticationContextId));
            // Writes go straight into the wrapped session's AdditionalInfo. A value only lasts if
            // the session is saved afterwards.
            set => _sessionInternal.AdditionalInfo[nameof(AuthenticationContextId)] = value;
        }

        /// <summary>
        ///  The context id associated with validation session at the server
        /// </summary>
        public string ServerContextId
        {
            get => GetAdditionalInfoValueString(nameof(ServerContextId));
            set => _sessionInternal.AdditionalInfo[nameof(ServerContextId)] = value;
        }

        public bool IsUnlocked
        {
            get => GetAdditionalInfoValueBoolean(nameof(IsUnlocked));
            // Stored as "True" or "False", which bool.TryParse reads back. A missing or unreadable
            // entry reads as false.
            set => _sessionInternal.AdditionalInfo[nameof(IsUnlocked)] = value.ToString();
        }

        public string CardReaderAttachedMessageId
        {
            get => GetAdditionalInfoValueString(nameof(CardReaderAttachedMessageId));
            set => _sessionInternal.AdditionalInfo[nameof(CardReaderAttachedMessageId)] = value;
        } 

        public string CardReaderAttachedEvent
        {
            get => GetAdditionalInfoValueString(nameof(CardReaderAttachedEvent));
            set => _sessionInternal.AdditionalInfo[nameof(CardReaderAttachedEvent)] = value;
        }

        public string AccessoryContextId
        {
            get => GetAdditionalInfoValueString(nameof(AccessoryContextId));
            set => _sessionInternal.AdditionalInfo[nameof(AccessoryContextId)] = value;
        }

        /// <summary>
        /// Per-user metadata kept as JSON in AdditionalInfo; an unset entry reads as an empty map.
        /// Changes last only when the map is assigned back and the session saved.
        /// </summary>
        public ConcurrentDictionary<string, ConcurrentDictionary<string, string>> UserMetaDataInformation
        {
            get => JsonConvert.DeserializeObject<ConcurrentDictionary<string, ConcurrentDictionary<string, string>>>(GetAdditionalInfoValueString(nameof(UserMetaDataInformation)) ?? "{}");
            set => _sessionInternal.AdditionalInfo[nameof(UserMetaDataInformation)] = JsonConvert.SerializeObject(value);
        }
    }
}
