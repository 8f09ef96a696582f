// Stand-in for Lextm.SharpSnmpLib: USM providers; they keep the pass phrases only, messages go out without authentication or privacy.
namespace Lextm.SharpSnmpLib.Security
{
    public interface IAuthenticationProvider
    {
    }

    public interface IPrivacyProvider
    {
        IAuthenticationProvider AuthenticationProvider { get; }
    }

    public sealed class DefaultAuthenticationProvider : IAuthenticationProvider
    {
        public static readonly DefaultAuthenticationProvider Instance = new DefaultAuthenticationProvider();
        private DefaultAuthenticationProvider() { }
    }

    public sealed class MD5AuthenticationProvider : IAuthenticationProvider
    {
        public MD5AuthenticationProvider(OctetString phrase) { Phrase = phrase; }
        public OctetString Phrase { get; private set; }
    }

    public sealed class SHA1AuthenticationProvider : IAuthenticationProvider
    {
        public SHA1AuthenticationProvider(OctetString phrase) { Phrase = phrase; }
        public OctetString Phrase { get; private set; }
    }

    public sealed class DefaultPrivacyProvider : IPrivacyProvider
    {
        public DefaultPrivacyProvider(IAuthenticationProvider auth) { AuthenticationProvider = auth; }
        public IAuthenticationProvider AuthenticationProvider { get; private set; }
    }

    public sealed class DESPrivacyProvider : IPrivacyProvider
    {
        public DESPrivacyProvider(OctetString phrase, IAuthenticationProvider auth) { Phrase = phrase; AuthenticationProvider = auth; }
        public OctetString Phrase { get; private set; }
        public IAuthenticationProvider AuthenticationProvider { get; private set; }
    }

    public sealed class AESPrivacyProvider : IPrivacyProvider
    {
        public AESPrivacyProvider(OctetString phrase, IAuthenticationProvider auth) { Phrase = phrase; AuthenticationProvider = auth; }
        public OctetString Phrase { get; private set; }
        public IAuthenticationProvider AuthenticationProvider { get; private set; }
    }
}
