// Stand-in for the device's network configuration service contract: the message and header types the generated XConfigNetwork proxy uses.
namespace Mps.Client.Mfp.Xerox.Deployment.NetworkConfigServiceProxy
{
    using System;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    [XmlType(Namespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
    [XmlRoot("Security", Namespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
    public class SecurityHeaderType : SoapHeader
    {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [XmlType(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing")]
    [XmlRoot("To", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing")]
    public class ToType : AttributedURI
    {
    }

    [XmlType(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing")]
    [XmlRoot("Action", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing")]
    public class ActionType : AttributedURI
    {
    }

    [XmlType(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing")]
    [XmlRoot("MessageID", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing")]
    public class MessageIdType : AttributedURI
    {
    }

    [XmlType(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing")]
    [XmlRoot("RelatesTo", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing")]
    public class Relationship : SoapHeader
    {
        [XmlAttribute]
        public string RelationshipType { get; set; }

        [XmlText(DataType = "anyURI")]
        public string Value { get; set; }
    }

    [XmlType(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing")]
    public class EndpointReferenceType
    {
        public AttributedURI Address { get; set; }
    }

    [XmlType(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing")]
    [XmlRoot("ReplyTo", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing")]
    public class ReplyToType : SoapHeader
    {
        public AttributedURI Address { get; set; }
    }

    [XmlType(Namespace = "http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
    public class GetProxyRequestType
    {
    }

    [XmlType(Namespace = "http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
    public class GetProxyResponseType
    {
        public ProxyType Config { get; set; }
    }

    [XmlType(Namespace = "http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
    public class SetProxyRequestType
    {
        public ProxyType Config { get; set; }
    }

    [XmlType(Namespace = "http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
    public class SetProxyResponseType
    {
    }

    [XmlType(Namespace = "http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
    public class ProxyType
    {
        public bool Enabled { get; set; }

        [XmlIgnore]
        public bool EnabledSpecified { get; set; }

        public ProxyConfigMethodWKVType ConfigMethod { get; set; }

        [XmlIgnore]
        public bool ConfigMethodSpecified { get; set; }
    }

    [XmlType(Namespace = "http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
    public enum ProxyConfigMethodWKVType
    {
        Manual,
        Automatic
    }

    [XmlType(Namespace = "http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
    public class CTNetworkConfigSetRequestMsgType
    {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [XmlType(Namespace = "http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
    public class CTNetworkConfigResponseMsgType
    {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [XmlType(Namespace = "http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
    public class GetInterfaceVersionRequestType
    {
    }

    [XmlType(Namespace = "http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
    public class GetInterfaceVersionResponseType
    {
        public InterfaceVersionType Version { get; set; }
    }

    public delegate void GetProxyCompletedEventHandler(object sender, GetProxyCompletedEventArgs e);

    public delegate void SetProxyCompletedEventHandler(object sender, SetProxyCompletedEventArgs e);

    public delegate void GetNetworkConfigCompletedEventHandler(object sender, GetNetworkConfigCompletedEventArgs e);

    public delegate void SetNetworkConfigCompletedEventHandler(object sender, SetNetworkConfigCompletedEventArgs e);

    public delegate void GetInterfaceVersionCompletedEventHandler(object sender, GetInterfaceVersionCompletedEventArgs e);

    public class GetProxyCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetProxyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }

    public class SetProxyCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal SetProxyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }

    public class GetNetworkConfigCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetNetworkConfigCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }

    public class SetNetworkConfigCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal SetNetworkConfigCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }

    public class GetInterfaceVersionCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetInterfaceVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
