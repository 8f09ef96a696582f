// Stand-in for the HP OXPd SDK: reads the discovery tree (the OXPd services a device offers) from the device.
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using OXPd.Common;


namespace OXPd.Domain.ServiceDiscovery
{
    public static class DiscoveryTreeTranslator
    {
        public const string DiscoveryTreePath = "/hp/device/webservices/OXPd/DiscoveryTree";

        public static OXPdDiscoveryTree GetOXPdDiscoveryTree(string deviceAddress, int port = 443, bool useSsl = true)
        {
            if (string.IsNullOrWhiteSpace(deviceAddress))
            {
                throw new ArgumentException("A device address is required.", nameof(deviceAddress));
            }
            // A full URI (e.g. http://127.0.0.1:8080) is taken as is; a bare host gets the scheme and port.
            var deviceUri = deviceAddress.Contains("://")
                ? new Uri(deviceAddress)
                : new UriBuilder(useSsl ? "https" : "http", deviceAddress, port).Uri;
            var treeUri = new Uri(deviceUri, DiscoveryTreePath);
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(treeUri);
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var stream = response.GetResponseStream())
                {
                    var tree = (OXPdDiscoveryTree)new XmlSerializer(typeof(OXPdDiscoveryTree)).Deserialize(stream);
                    tree.DeviceUri = deviceUri;
                    return tree;
                }
            }
            catch (Exception e) when (e is WebException || e is InvalidOperationException || e is IOException)
            {
                throw new TranslatorException("Error accessing DiscoveryTree at " + treeUri + ": " + e.Message, e);
            }
        }
    }
}
