/*
 * Registers, checks and removes a quota agent configuration on the device held in Device. Each
 * call builds a fresh quota proxy through DeviceProxy and reads back the device's configuration.
 * That configuration is compared by id with the one given. Register and unregister read the
 * configuration again after changing it, so the out flag and Success reflect what the device
 * reports, not what was sent.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ElteLix.Mfp.Utils.Oxpd.Interface;
using OXPd.Service.Quota;
using OXPd.Helpers;

namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    public class QuotaManager: IQuotaManager
    {
        /// <summary>
        /// Must be set before any method is called; DeviceProxy reads its Address and Password to
        /// reach the device.
        /// </summary>
        public Device Device { get; set; }

        /// <summary>
        /// Success is always true here; only the out flag varies. It is true when the configuration
        /// on the device has the same id as the one given.
        /// </summary>
        public DeviceManagerResult IsQuotaRegistered(OXPd.Service.Quota.ProxyConfiguration quotaProxyConfiguration, out bool isRegistered)
        {
            var operationResult = new DeviceManagerResult();
            isRegistered = false;

            var quotaProxy = DeviceProxy.GetQuotaProxy(Device);
            var statisticsAgentRecord = quotaProxy.GetConfiguration();
            if (statisticsAgentRecord != null && statisticsAgentRecord.id.Equals(quotaProxyConfiguration.id))
            {
                isRegistered = true;
            }

            operationResult.Success = true;
            return operationResult;
        }
        
        public DeviceManagerResult RegisterQuotaAgent(OXPd.Service.Quota.ProxyConfiguration quotaProxyConfiguration, out bool isRegistered)
        {
            var deviceManagerResult = new DeviceManagerResult();
            isRegistered = false;

            var quotaProxy = DeviceProxy.GetQuotaProxy(Device);
            var quotaAgentRecord = quotaProxy.GetConfiguration();
            if (quotaAgentRecord != null && quotaAgentRecord.id.Equals(quotaProxyConfiguration.id))
            {
                // An existing configuration with the same id is cleared before the new one is set.
                // Any other id is overwritten directly by the following SetConfiguration.
                quotaProxy.SetConfiguration(null);
            }
            quotaProxy.SetConfiguration(quotaProxyConfiguration);
            quotaAgentRecord = quotaProxy.GetConfiguration(); //Get it again, double check it registered
            if (quotaAgentRecord != null && quotaAgentRecord.id.Equals(quotaProxyConfiguration.id))
            {
                isRegistered = true;
            }

            // Success mirrors isRegistered, so a read-back with a missing or different id reports
            // failure.
            deviceManagerResult.Success = isRegistered;
            return deviceManagerResult;
        }

        public DeviceManagerResult UnregisterQuotaAgent(OXPd.Service.Quota.ProxyConfiguration quotaProxyConfiguration, out bool isRegistered)
        {
            var deviceManagerResult = new DeviceManagerResult();
            // Starts as true and becomes false only if the device reports no configuration
            // afterwards. A configuration with a different id is not cleared, so that case returns
            // isRegistered true and Success false.
            isRegistered = true;

            var quotaProxy = DeviceProxy.GetQuotaProxy(Device);
            var quotaAgentRecord = quotaProxy.GetConfiguration();
            if (quotaAgentRecord != null && quotaAgentRecord.id.Equals(quotaProxyConfiguration.id))
            {
                quotaProxy.SetConfiguration(null);
            }
            quotaAgentRecord = quotaProxy.GetConfiguration(); //Get it again, double check it unregistered
            if (quotaAgentRecord == null)
            {
                isRegistered = false;
            }


            deviceManagerResult.Success = !isRegistered;
            return deviceManagerResult;
        }

        /// <summary>
        /// Used for debugging. 
        /// </summary>
        /// <param name="proxyConfiguration"></param>
        private void SerializeProxyConfiguration(OXPd.Service.Quota.ProxyConfiguration proxyConfiguration)
        {
            // Writes the configuration as XML, without a declaration, to a fixed path and
            // overwrites any earlier file.
            var filePath = "C:\\Temp\\proxyConfiguration.xml";

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(OXPd.Service.Quota.ProxyConfiguration));
            StringWriter stringWriter = new StringWriter();

            var xmlWriterSettings = new XmlWriterSettings { OmitXmlDeclaration = true };
            var xmlWriter = XmlWriter.Create(stringWriter, xmlWriterSettings);

            xmlSerializer.Serialize(xmlWriter, proxyConfiguration);
            xmlWriter.Flush();

            string xml = stringWriter.ToString();

            File.WriteAllText(filePath, xml);
    }
}
}
