// Stand-in for the printer SDK's EventService data contracts: the notification messages the device posts to the event receiver and the user, log and job-log entries they carry.
namespace Solvimex.Sdk.EventService
{
    using System;
    using System.ServiceModel;
    using System.Xml.Serialization;

    internal static class EventServiceNamespace
    {
        public const string Value = "http://www.dalmevo.co.jp/e-STUDIO/EventService";
    }

    [MessageContract(IsWrapped = false)]
    public class deviceEventNotification1
    {
        [MessageBodyMember(Namespace = EventServiceNamespace.Value, Order = 0)]
        [XmlElement(Namespace = EventServiceNamespace.Value)]
        public deviceEventNotification deviceEventNotification;
    }

    [MessageContract(IsWrapped = false)]
    public class userEventNotification1
    {
        [MessageBodyMember(Namespace = EventServiceNamespace.Value, Order = 0)]
        [XmlElement(Namespace = EventServiceNamespace.Value)]
        public userEventNotification userEventNotification;
    }

    [MessageContract(IsWrapped = false)]
    public class workflowEventNotification1
    {
        [MessageBodyMember(Namespace = EventServiceNamespace.Value, Order = 0)]
        [XmlElement(Namespace = EventServiceNamespace.Value)]
        public workflowEventNotification workflowEventNotification;
    }

    [MessageContract(IsWrapped = false)]
    public class logEventNotification1
    {
        [MessageBodyMember(Namespace = EventServiceNamespace.Value, Order = 0)]
        [XmlElement(Namespace = EventServiceNamespace.Value)]
        public logEventNotification logEventNotification;
    }

    [MessageContract(IsWrapped = false)]
    public class credentialEventNotification1
    {
        [MessageBodyMember(Namespace = EventServiceNamespace.Value, Order = 0)]
        [XmlElement(Namespace = EventServiceNamespace.Value)]
        public credentialEventNotification credentialEventNotification;
    }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class deviceEventNotification { }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class workflowEventNotification { }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class userEventNotification
    {
        public userEventType UserEvent { get; set; }
    }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class eventType
    {
        public string Name { get; set; }
    }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class userEventType : eventType
    {
        public string CardInformation { get; set; }
    }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class credentialEventType : eventType { }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class logEventType : eventType
    {
        public logType Log { get; set; }
    }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class logType
    {
        public operationLogType OperationLog { get; set; }
    }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class operationLogType
    {
        public jobLogType JobLog { get; set; }
    }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class jobLogType
    {
        [XmlElement(Order = 0)]
        public scanLogType ScanLog { get; set; }

        [XmlElement(Order = 1)]
        public copyLogType CopyLog { get; set; }
    }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class scanLogType
    {
        [XmlElement("ScanLogEntry")]
        public scanLogEntryType[] ScanLogEntry { get; set; }
    }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class copyLogType
    {
        [XmlElement("CopyLogEntry")]
        public copyLogEntryType[] CopyLogEntry { get; set; }
    }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public abstract class abstractLogType { }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class basicLogEntryType : abstractLogType
    {
        [XmlElement(Order = 0)]
        public int Id { get; set; }

        [XmlElement(Order = 1)]
        public DateTime RegisteredTime { get; set; }
    }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class scanLogEntryType : basicLogEntryType
    {
        [XmlElement(Order = 0)]
        public int OriginalPages { get; set; }

        [XmlElement("ColorMode", Order = 1)]
        public string[] ColorMode { get; set; }

        [XmlElement("DuplexMode", Order = 2)]
        public string[] DuplexMode { get; set; }

        [XmlElement("OriginalSize", Order = 3)]
        public string[] OriginalSize { get; set; }
    }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class copyLogEntryType : basicLogEntryType
    {
        [XmlElement(Order = 0)]
        public int OriginalPages { get; set; }

        [XmlElement(Order = 1)]
        public int PrintedPages { get; set; }

        [XmlElement(Order = 2)]
        public int Sets { get; set; }

        [XmlElement(Order = 3)]
        public int TotalPapers { get; set; }

        [XmlElement("ColorMode", Order = 4)]
        public string[] ColorMode { get; set; }

        [XmlElement("DuplexMode", Order = 5)]
        public string[] DuplexMode { get; set; }

        [XmlElement("PaperType", Order = 6)]
        public string[] PaperType { get; set; }

        [XmlElement("PaperSize", Order = 7)]
        public string[] PaperSize { get; set; }

        [XmlElement(Order = 8)]
        public string CatchTray { get; set; }
    }

    [XmlType(Namespace = EventServiceNamespace.Value)]
    public class statusDetailType { }
}
