using System;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using Models = Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace Mps.Client.Mfp.Xerox.Utils.Implementation.XeroxSetting
{
    /// <summary>
    /// Xerox service addresses under the service's base URL, and the device data last populated.
    /// The data is static, so the fallback set by PopulateXeroxSettings is seen process-wide.
    /// </summary>
    public class XeroxSetting : IXeroxSetting
    {
        private const int DefaultHttpPort = 80;
        private const int DefaultHttpsPort = 443;

        private readonly IWebServiceEnvironment _webServiceEnvironment;

        public XeroxSetting(IWebServiceEnvironment webServiceEnvironment)
        {
            _webServiceEnvironment = webServiceEnvironment;
        }

        public static Models.XeroxExtraData XeroxExtraData { get; private set; } = CreateDefault();

        Models.XeroxExtraData IXeroxSetting.XeroxExtraData => XeroxExtraData;

        public string AccountingServiceAddress => _webServiceEnvironment.BaseUrl + "xerox/accounting";

        public string ConvAuthServiceAddress => _webServiceEnvironment.BaseUrl + "xerox/convauth";

        public string ConvAuthServicePath => ConvAuthServiceAddress;

        public bool UsePasswordDigest => false;

        /// <summary>
        /// Takes the device's stored data; without it, default ports and SNMPv3 SHA/AES128 with
        /// empty user and pass phrases.
        /// </summary>
        public void PopulateXeroxSettings(Guid customerId, Guid assetId, Models.XeroxExtraData xeroxData)
        {
            XeroxExtraData = xeroxData ?? CreateDefault();
        }

        private static Models.XeroxExtraData CreateDefault()
        {
            return new Models.XeroxExtraData
            {
                HttpPort = DefaultHttpPort,
                HttpsPort = DefaultHttpsPort,
                Snmp = new Models.SnmpV3
                {
                    Username = string.Empty,
                    AuthenticationProtocol = XeroxSnmpAuthType.SHA.ToString(),
                    AuthenticationPassphrase = string.Empty,
                    PrivacyProtocol = XeroxSnmpPrivType.AES128.ToString(),
                    PrivacyPassphrase = string.Empty,
                    ContextName = string.Empty
                }
            };
        }
    }
}
