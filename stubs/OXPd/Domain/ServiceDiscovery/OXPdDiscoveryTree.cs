// Stand-in for the HP OXPd SDK: the OXPd services a device offers (resource type, revision, service path).
using System;
using System.Linq;
using System.Xml.Serialization;

namespace OXPd.Domain.ServiceDiscovery
{
    [XmlRoot("discoveryTree")]
    public class OXPdDiscoveryTree
    {
        public OXPdDiscoveryTree()
        {
            discoveredFeatures = new DiscoveredFeature[0];
        }

        public OXPdDiscoveryTree(Uri deviceUri) : this()
        {
            DeviceUri = deviceUri;
        }

        [XmlIgnore]
        public Uri DeviceUri { get; set; }

        [XmlElement("feature")]
        public DiscoveredFeature[] discoveredFeatures { get; set; }

        internal Uri GetServiceUri(string resourceType)
        {
            var feature = discoveredFeatures?.FirstOrDefault(f => f.resourceType != null && f.resourceType.Contains(resourceType));
            if (feature == null)
            {
                throw new ServiceNotFoundInDiscoveryTreeException(resourceType, "1.0");
            }
            return new Uri(DeviceUri, feature.resourceURI);
        }
    }

    public class DiscoveredFeature
    {
        [XmlAttribute]
        public string resourceType { get; set; }

        [XmlAttribute]
        public string majorRevision { get; set; }

        [XmlAttribute]
        public string minorRevision { get; set; }

        [XmlAttribute]
        public string resourceURI { get; set; }
    }

    public class ServiceNotFoundInDiscoveryTreeException : Exception
    {
        private readonly string _resourceType;
        private readonly string _revision;

        public ServiceNotFoundInDiscoveryTreeException(string resourceType, string revision)
            : base("Service " + resourceType + " (revision " + revision + ") not found in the discovery tree.")
        {
            _resourceType = resourceType;
            _revision = revision;
        }

        public string getResourceType() => _resourceType;

        public string getRevision() => _revision;
    }
}
