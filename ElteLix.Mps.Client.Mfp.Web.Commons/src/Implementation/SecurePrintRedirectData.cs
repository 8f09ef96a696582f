using System;
using System.Text;

namespace ElteLix.Mps.Client.Mfp.Web.Commons.Implementation
{
    /// <summary>
    /// What the secure print app gets on its query string. The app address arrives Base64-encoded,
    /// as the provisioner writes it into the device's pull print URL.
    /// </summary>
    public class SecurePrintRedirectData
    {
        public SecurePrintRedirectData(string encodedSecurePrintUrl)
        {
            SecurePrintUrl = Encoding.UTF8.GetString(Convert.FromBase64String(encodedSecurePrintUrl));
        }

        public string SecurePrintUrl { get; }
        public string InternalEndpoint { get; set; }
        public string DeviceId { get; set; }
        public string Token { get; set; }
        public bool? Profile { get; set; }
        public string Vendor { get; set; }
    }
}
