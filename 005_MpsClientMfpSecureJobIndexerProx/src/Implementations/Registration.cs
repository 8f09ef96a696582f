using Newtonsoft.Json;
using System.IO;
using System.Runtime.Serialization;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    /// <summary>
    /// This class represents data object create during client registration to customer.
    /// </summary>
    [DataContract]
    public class Registration
    {
        [DataMember]
        public string CustomerId { get; private set; }

        [DataMember]
        public string ClientId { get; private set; }

        [DataMember]
        public string SiteKey { get; private set; }

        [DataMember]
        public string PrivateRsaKey { get; private set; }

        /// <summary>
        /// Creates a new instance of the <see cref="Registration" /> class
        /// using the provided file.
        /// </summary>
        /// <returns>
        /// An instance of the <see cref="Registration" /> class
        /// loaded with the provided registration file.
        /// </returns>
        public static Registration Load(string registrationFile)
        {
            string json = null;
            // A missing or unreadable file throws from here, outside the try, so it reaches the
            // caller.
            string encryptedContent = File.ReadAllText(registrationFile);
            try
            {
                // If unprotecting fails, the file text is parsed as plain JSON.
                json = DataProtection.LocalUnprotect(encryptedContent);
            }
            catch
            {
                // OK, attempting Load after an abandoned old registration.
                // This is abandoned, setup is being rerun.
                json = encryptedContent;
            }
            // The setters are private, so Json.NET must be able to set non-public setters for
            // these properties to be filled.
            var r = JsonConvert.DeserializeObject<Registration>(json);
            return r;
        }
    }
}
