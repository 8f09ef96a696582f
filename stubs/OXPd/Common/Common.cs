// Stand-in for the HP OXPd SDK: the shared OXPd data types (localized text, web resources, credentials, payload container, translator error).
using System;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace OXPd.Common
{
    public class LocalizedString
    {
        public string code { get; set; }

        public string value { get; set; }
    }

    public class NetworkCredentials
    {
        public string userName { get; set; }

        public string password { get; set; }
    }

    public class WebResource
    {
        public string uri { get; set; }

        public NetworkCredentials networkCredentials { get; set; }
    }

    public class XMLElementContainer : IXmlSerializable
    {
        public XmlElement[] Any { get; set; }

        public XmlSchema GetSchema() => null;

        public void ReadXml(XmlReader reader)
        {
            var container = (XmlElement)new XmlDocument().ReadNode(reader);
            Any = container.ChildNodes.OfType<XmlElement>().ToArray();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (var element in Any ?? new XmlElement[0])
            {
                element.WriteTo(writer);
            }
        }
    }

    public class TranslatorException : Exception
    {
        public TranslatorException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
