/*
 * Builds the SNMP helper for a device, always an SNMPv3 one, from the SNMP block of the Xerox
 * setting and the environment's master config path; the helper's constructor contacts the device
 * and may throw.
 */
using Mps.Client.Mfp.Xerox.Utils.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Xerox.Utils.Implementation
{
    internal static class SnmpHelperFactory
    {
        /// <summary>
        /// Passed as the helper's timeout, which SharpSnmpLib reads as milliseconds, i.e. 30
        /// seconds per request.
        /// </summary>
        private const int TIMEOUT = 30000;

        public static ISnmpHelper Create(string ipAddress, string password, IXeroxEnvironment xeroxEnvironment, ILogProvider logger, IXeroxSetting xeroxSetting)
        {
            var snmpSetting = xeroxSetting.XeroxExtraData.Snmp;

            logger.Deployment.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.XeroxFreeFlow, "[SnmpHelperFactory.Create] Initializing SNMPv3 client. User:" + snmpSetting.Username +
                ", Auth Type:" + snmpSetting.AuthenticationProtocol + ", Priv Type:" + snmpSetting.PrivacyProtocol);

            // Enum.Parse maps the setting's protocol enums to the Xerox ones by member name and
            // throws ArgumentException if a name has no match.
            return new SnmpHelperV3(logger, ipAddress, TIMEOUT, snmpSetting.Username, (XeroxSnmpAuthType)System.Enum.Parse(typeof(XeroxSnmpAuthType), snmpSetting.AuthenticationProtocol.ToString()), snmpSetting.AuthenticationPassphrase,
                (XeroxSnmpPrivType)System.Enum.Parse(typeof(XeroxSnmpPrivType), snmpSetting.PrivacyProtocol.ToString()), snmpSetting.PrivacyPassphrase, xeroxEnvironment.MasterConfigFilePath);
        }
    }
}
