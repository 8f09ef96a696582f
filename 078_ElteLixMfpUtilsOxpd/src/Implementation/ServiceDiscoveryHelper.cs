using System;
using System.Linq;
using ElteLix.Mfp.Utils.Oxpd.Enum;
using ElteLix.Mfp.Utils.Oxpd.Interface;
using OXPd.Domain.ServiceDiscovery;

namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    /// <summary>
    /// Every method queries the device discovery tree afresh and matches features by substring of
    /// resourceType.
    /// </summary>
    public class ServiceDiscoveryHelper : IServiceDiscoveryHelper
    {
        /// <summary>
        /// Does this device support scan.
        /// </summary>
        /// <param name="deviceAddress">Device IPv4 Address</param>
        /// <returns>bool</returns>
        public bool DoesDeviceSupportScan(string deviceAddress)
        {
            var oxpdDiscoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(deviceAddress);

            return oxpdDiscoveryTree.discoveredFeatures.Any(feature => feature.resourceType.Contains("OXPd:Scan"));
        }

        /// <summary>
        /// Does this device support the set home screen message method.
        /// </summary>
        /// <param name="deviceAddress">Device IPv4 Address</param>
        /// <returns>bool</returns>
        /// <remarks>
        /// Must query for the UIConfiguration feature on the device whose minor version is 1.1 or higher.
        /// The first Major release of UIConfig is 1.0 and the first support for setting the home scrren message was in 1.1
        /// </remarks>
        public bool DoesDeviceSupportSetHomescreenMessage(string deviceAddress)
        {
            var oxpdDiscoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(deviceAddress);
            // Only the first UIConfiguration feature found is used; its minor revision decides the
            // result.
            var uiConfigurations = oxpdDiscoveryTree.discoveredFeatures.Where(feature => 
                feature.resourceType.Contains("OXPd:UIConfiguration"));
            foreach (var uiConfig in uiConfigurations)
            {
                double minorRev;
                // If the revision cannot be parsed, minorRev stays 0, so the result is false; for
                // example "1" parses to 1.0, which is below 1.1.
                double.TryParse(uiConfig.minorRevision, out minorRev);
                return minorRev >= 1.1;
            }

            return false;
        }

        /// <summary>
        /// Determine the type of the target MFD.
        /// </summary>
        /// <returns>DeviceType</returns>
        public DeviceType GetDeviceType(string deviceAddress)
        {
            var oxpdDiscoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(deviceAddress);
            bool foundScan = false;
            bool foundPrint = false;

            foreach (var feature in oxpdDiscoveryTree.discoveredFeatures)
            {
                // Because of the else-if, a feature whose resourceType holds both markers counts
                // only as scan.
                if (feature.resourceType.Contains("OXPd:Scan"))
                {
                    foundScan = true;
                }
                else if (feature.resourceType.Contains("pwg:hpIPPPrint"))
                {
                    foundPrint = true;
                }
            }

            // Scan plus print gives Mfd, scan alone gives ScanOnly, and print alone gives Sfp.
            if (foundScan && foundPrint)
            {
                return DeviceType.Mfd;
            }
            if (foundScan)
            {
                return DeviceType.ScanOnly;
            }
            if (foundPrint)
            {
                return DeviceType.Sfp;
            }

            return DeviceType.Unknown;
        }
    }
}
