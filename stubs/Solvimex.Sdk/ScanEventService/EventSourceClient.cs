// Stand-in for the printer SDK's WS-Eventing proxies for the scanner: subscribe at the event source, renew and unsubscribe at the subscription manager, sent as SOAP to the scanner address.
namespace Solvimex.Sdk.ScanEventService
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml;
    using System.Xml.Serialization;

    internal static class WsEventing
    {
        public const string Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing";
        public const string Addressing = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
    }

    [ServiceContract(Namespace = WsEventing.Namespace, ConfigurationName = "ScanEventService.EventSource")]
    public interface EventSource
    {
        [OperationContract(Action = WsEventing.Namespace + "/Subscribe", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        SubscribeOpResponse SubscribeOp(SubscribeOpRequest request);
    }

    [ServiceContract(Namespace = WsEventing.Namespace, ConfigurationName = "ScanEventService.SubscriptionManager")]
    public interface SubscriptionManager
    {
        [OperationContract(Action = WsEventing.Namespace + "/Renew", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        RenewOpResponse RenewOp(RenewOpRequest request);

        [OperationContract(Action = WsEventing.Namespace + "/Unsubscribe", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        UnsubscribeOpResponse UnsubscribeOp(UnsubscribeOpRequest request);
    }

    public class EventSourceClient : ClientBase<EventSource>, EventSource
    {
        public EventSourceClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public SubscribeOpResponse SubscribeOp(SubscribeOpRequest request) => Channel.SubscribeOp(request);
    }

    public class SubscriptionManagerClient : ClientBase<SubscriptionManager>, SubscriptionManager
    {
        public SubscriptionManagerClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public RenewOpResponse RenewOp(RenewOpRequest request) => Channel.RenewOp(request);

        public UnsubscribeOpResponse UnsubscribeOp(UnsubscribeOpRequest request) => Channel.UnsubscribeOp(request);
    }

    [MessageContract(IsWrapped = false)]
    public class SubscribeOpRequest
    {
        [MessageBodyMember(Namespace = WsEventing.Namespace, Order = 0)]
        [XmlElement(Namespace = WsEventing.Namespace)]
        public Subscribe Subscribe;
    }

    [MessageContract(IsWrapped = false)]
    public class SubscribeOpResponse
    {
        [MessageBodyMember(Namespace = WsEventing.Namespace, Order = 0)]
        [XmlElement(Namespace = WsEventing.Namespace)]
        public SubscribeResponse SubscribeResponse;
    }

    [MessageContract(IsWrapped = false)]
    public class RenewOpRequest
    {
        [MessageBodyMember(Namespace = WsEventing.Namespace, Order = 0)]
        [XmlElement(Namespace = WsEventing.Namespace)]
        public Renew Renew;
    }

    [MessageContract(IsWrapped = false)]
    public class RenewOpResponse { }

    [MessageContract(IsWrapped = false)]
    public class UnsubscribeOpRequest
    {
        [MessageBodyMember(Namespace = WsEventing.Namespace, Order = 0)]
        [XmlElement(Namespace = WsEventing.Namespace)]
        public Unsubscribe Unsubscribe;
    }

    [MessageContract(IsWrapped = false)]
    public class UnsubscribeOpResponse { }

    [XmlType(Namespace = WsEventing.Addressing)]
    public class AttributedURI
    {
        [XmlText(DataType = "anyURI")]
        public string Value { get; set; }
    }

    [XmlType(Namespace = WsEventing.Addressing)]
    public class ReferencePropertiesType
    {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [XmlType(Namespace = WsEventing.Addressing)]
    public class EndpointReferenceType
    {
        [XmlElement(Order = 0)]
        public AttributedURI Address { get; set; }

        [XmlElement(Order = 1)]
        public ReferencePropertiesType ReferenceProperties { get; set; }
    }

    [XmlType(Namespace = WsEventing.Namespace)]
    public class DeliveryType
    {
        [XmlAttribute(DataType = "anyURI")]
        public string Mode { get; set; }

        [XmlAnyElement]
        public XmlNode[] Any { get; set; }
    }

    [XmlType(Namespace = WsEventing.Namespace)]
    public class FilterType
    {
        [XmlAttribute(DataType = "anyURI")]
        public string Dialect { get; set; }

        [XmlText]
        [XmlAnyElement]
        public XmlNode[] Any { get; set; }
    }

    [XmlType(Namespace = WsEventing.Namespace)]
    public class Subscribe
    {
        [XmlElement(Order = 0)]
        public EndpointReferenceType EndTo { get; set; }

        [XmlElement(Order = 1)]
        public DeliveryType Delivery { get; set; }

        [XmlElement(Order = 2)]
        public string Expires { get; set; }

        [XmlElement(Order = 3)]
        public FilterType Filter { get; set; }
    }

    [XmlType(Namespace = WsEventing.Namespace)]
    public class SubscribeResponse
    {
        [XmlElement(Order = 0)]
        public EndpointReferenceType SubscriptionManager { get; set; }

        [XmlElement(Order = 1)]
        public string Expires { get; set; }
    }

    [XmlType(Namespace = WsEventing.Namespace)]
    public class Renew
    {
        public string Expires { get; set; }
    }

    [XmlType(Namespace = WsEventing.Namespace)]
    public class Unsubscribe { }
}
