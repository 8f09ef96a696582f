using System.Collections.Concurrent;
using Newtonsoft.Json;
using Evritro.Mfp.Services.Lib.Session.Interfaces;

namespace Evritro.Mfp.Services.Lib.Session
{
    /// <summary>
    /// Solvimex view of a session. Its values are kept in the shared AdditionalInfo dictionary.
    /// </summary>
    public class SolvimexSession : SessionWrapper
    {
        private SolvimexSession(ISession sessionToWrap) : base(sessionToWrap) { }

        /// <summary>
        /// Always builds a new wrapper. Returns null for null input.
        /// </summary>
        public static SolvimexSession Convert(ISession sessionToWrap)
        {
            if (sessionToWrap != null)
            {
                return new SolvimexSession(sessionToWrap);
            }
            return null;
        }

        public string DeviceIpAddress
        {
            get => GetAdditionalInfoValueString(nameof(DeviceIpAddress));
            set => _sessionInternal.AdditionalInfo[nameof(DeviceIpAddress)] = value;
        }

        public bool IsUnlocked
        {
            get => GetAdditionalInfoValueBoolean(nameof(IsUnlocked));
            set => _sessionInternal.AdditionalInfo[nameof(IsUnlocked)] = value.ToString();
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
