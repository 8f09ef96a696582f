// Stand-in for Microsoft.Web.Services3 (WSE 3): the WS-Security username token and the header element it is sent as.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Microsoft.Web.Services3.Security.Tokens
{
    public enum PasswordOption
    {
        SendNone,
        SendHashed,
        SendPlainText
    }

    public abstract class SecurityToken
    {
        public const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        public const string WsuNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";

        public string Id { get; } = "SecurityToken-" + Guid.NewGuid();

        /// <summary>
        /// The token as the element that goes into the wsse:Security header.
        /// </summary>
        public abstract XmlElement GetXml(XmlDocument document);
    }

    public class UsernameToken : SecurityToken
    {
        private const string TokenProfile = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0";
        private const string SoapMessageSecurity = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0";

        public UsernameToken(string username, string password, PasswordOption passwordOption)
        {
            Username = username;
            Password = password;
            PasswordOption = passwordOption;
        }

        public string Username { get; private set; }

        public string Password { get; private set; }

        public PasswordOption PasswordOption { get; private set; }

        /// <summary>
        /// Username, the password as text or as digest (Base64(SHA-1(nonce + created + password)))
        /// or not at all, a fresh nonce and the creation time.
        /// </summary>
        public override XmlElement GetXml(XmlDocument document)
        {
            var nonce = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(nonce);
            }
            var created = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");

            var token = document.CreateElement("wsse", "UsernameToken", WsseNamespace);
            var id = document.CreateAttribute("wsu", "Id", WsuNamespace);
            id.Value = Id;
            token.Attributes.Append(id);
            AppendText(document, token, "wsse", "Username", WsseNamespace, Username);

            if (PasswordOption != PasswordOption.SendNone)
            {
                string value;
                string type;
                if (PasswordOption == PasswordOption.SendHashed)
                {
                    var input = new byte[nonce.Length + Encoding.UTF8.GetByteCount(created + Password)];
                    Buffer.BlockCopy(nonce, 0, input, 0, nonce.Length);
                    Encoding.UTF8.GetBytes(created + Password, 0, (created + Password).Length, input, nonce.Length);
                    using (var sha1 = SHA1.Create())
                    {
                        value = Convert.ToBase64String(sha1.ComputeHash(input));
                    }
                    type = TokenProfile + "#PasswordDigest";
                }
                else
                {
                    value = Password;
                    type = TokenProfile + "#PasswordText";
                }
                AppendText(document, token, "wsse", "Password", WsseNamespace, value).SetAttribute("Type", type);
            }

            AppendText(document, token, "wsse", "Nonce", WsseNamespace, Convert.ToBase64String(nonce))
                .SetAttribute("EncodingType", SoapMessageSecurity + "#Base64Binary");
            AppendText(document, token, "wsu", "Created", WsuNamespace, created);
            return token;
        }

        private static XmlElement AppendText(XmlDocument document, XmlElement parent, string prefix, string name, string ns, string text)
        {
            var element = document.CreateElement(prefix, name, ns);
            element.InnerText = text ?? string.Empty;
            parent.AppendChild(element);
            return element;
        }
    }
}
