/*
 * Gives typed access to values that live as strings in a wrapped session's AdditionalInfo
 * dictionary. Each property reads and writes its own key, which is the property name. The values
 * stay inside the wrapped session, so they are saved and serialized with it.
 */
namespace Evritro.Mfp.Services.Lib.Session
{
    public class HpSession : SessionWrapper
    {
        private HpSession(Interfaces.ISession sessionToWrap) : base(sessionToWrap) { }

        public static HpSession Convert(Interfaces.ISession sessionToWrap)
        {
            if (sessionToWrap == null) return null;
            // If the input is already an HpSession, the same instance comes back, so converting
            // twice does not wrap a wrapper. Any other session, including a different wrapper
            // type, gets a new HpSession around it.
            if (sessionToWrap is HpSession conversion) return conversion;
            return new HpSession(sessionToWrap);
        }

        public string AuthenticationContextId
        {
            get { return GetAdditionalInfoValueString(nameof(AuthenticationContextId)); }
            set { _sessionInternal.AdditionalInfo[nameof(AuthenticationContextId)] = value; }
        }

        public string ServerContextId
        {
            get { return GetAdditionalInfoValueString(nameof(ServerContextId)); }
            set { _sessionInternal.AdditionalInfo[nameof(ServerContextId)] = value; }
        }

        public bool IsUnlocked
        {
            get { return GetAdditionalInfoValueBoolean(nameof(IsUnlocked)); }
            // Stored as "True" or "False". GetAdditionalInfoValueBoolean parses it back, and a
            // missing or unparseable entry reads as false.
            set { _sessionInternal.AdditionalInfo[nameof(IsUnlocked)] = value.ToString(); }
        }

        public string CardReaderAttachedMessageId
        {
            get { return GetAdditionalInfoValueString(nameof(CardReaderAttachedMessageId)); }
            set { _sessionInternal.AdditionalInfo[nameof(CardReaderAttachedMessageId)] = value; }
        }

        public string CardReaderAttachedEvent
        {
            get { return GetAdditionalInfoValueString(nameof(CardReaderAttachedEvent)); }
            set { _sessionInternal.AdditionalInfo[nameof(CardReaderAttachedEvent)] = value; }
        }

        public string AccessoryContextId
        {
            get { return GetAdditionalInfoValueString(nameof(AccessoryContextId)); }
            set { _sessionInternal.AdditionalInfo[nameof(AccessoryContextId)] = value; }
        }
    }
}
