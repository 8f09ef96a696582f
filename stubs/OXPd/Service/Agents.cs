// Stand-in for the HP OXPd SDK: the contracts of the services a device calls back on the solution (statistics, accessories, authentication and authorization agents) and their data.
using System.ServiceModel;
using OXPd.Common;

// The XML serializer format is named on each operation too: Mono's WCF honours it only there (on the
// contract alone it falls back to the data contract serializer).
namespace OXPd.Service.StatisticsAgent
{
    public enum Ack
    {
        SUCCESS,
        FAILURE
    }

    [ServiceContract(Namespace = "urn:oxpd:service:StatisticsAgent")]
    [XmlSerializerFormat]
    public interface IStatisticsAgentService
    {
        [OperationContract, XmlSerializerFormat]
        Ack EndJobNotification(string deviceId, string jobId, uint ordinal, XMLElementContainer payload, string serverContextId);

        [OperationContract, XmlSerializerFormat]
        void PrintedSheetDeliveredNotification(string deviceId, string jobId, XMLElementContainer payload, string serverContextId);

        [OperationContract, XmlSerializerFormat]
        void ScannedSheetDeliveredNotification(string deviceId, string jobId, XMLElementContainer payload, string serverContextId);
    }
}

namespace OXPd.Service.Accessories
{
    public class HidReport
    {
        public byte reportId { get; set; }

        public byte[] data { get; set; }
    }

    public class HidReportEventData
    {
        public string serverContextId { get; set; }

        public string accessoryContextId { get; set; }

        public ushort vendorId { get; set; }

        public ushort productId { get; set; }

        public long ordinal { get; set; }

        public HidReport[] hidReports { get; set; }

        public override string ToString()
        {
            return $"vendorId={vendorId}, productId={productId}, ordinal={ordinal}, reports={hidReports?.Length ?? 0}, serverContextId={serverContextId}";
        }
    }

    public enum OwnedAccessoryEventCode
    {
        OWNEDACCESSORY_EVT_ATTACHED,
        OWNEDACCESSORY_EVT_DETACHED,
        OWNEDACCESSORY_EVT_REATTACHED
    }

    public class OwnedAccessoryEventData
    {
        public OwnedAccessoryEventCode eventCode { get; set; }

        public string serverContextId { get; set; }

        public string accessoryContextId { get; set; }

        public ushort vendorId { get; set; }

        public ushort productId { get; set; }

        public string serialNumber { get; set; }
    }

    [ServiceContract(Namespace = "urn:oxpd:service:AccessoriesCallback")]
    [XmlSerializerFormat]
    public interface IAccessoriesServiceCallback
    {
        [OperationContract, XmlSerializerFormat]
        void HidReportEvent(HidReportEventData hidReportEventData);

        [OperationContract, XmlSerializerFormat]
        void OwnedAccessoryEvent(OwnedAccessoryEventData ownedAccessoryEventData);

        [OperationContract, XmlSerializerFormat]
        void RemoteHidReportEvent(string encryptedDataContainer);
    }
}

namespace OXPd.Service.AuthorizationAgent
{
    public class UserAuthorizationData
    {
        public string opaqueAuthenticationToken { get; set; }

        public string userName { get; set; }

        public override string ToString()
        {
            return $"userName={userName}";
        }
    }

    public class UserAuthorizationResult
    {
        public string[] userPermissionSet { get; set; }
    }

    public class ChangeNotificationEventData
    {
        public string changeNotificationEventCode { get; set; }

        public override string ToString()
        {
            return changeNotificationEventCode;
        }
    }

    [ServiceContract(Namespace = "urn:oxpd:service:AuthorizationAgent")]
    [XmlSerializerFormat]
    public interface IAuthorizationAgentService
    {
        [OperationContract, XmlSerializerFormat]
        UserAuthorizationResult AuthorizeUser(UserAuthorizationData userAuthorizationData, string serverContextId);

        [OperationContract, XmlSerializerFormat]
        void ChangeNotification(ChangeNotificationEventData changeNotificationEventData, string serverContextId);
    }
}

namespace OXPd.Service.AuthenticationAgent
{
    public enum PrePromptResultCode
    {
        Fail,
        Continue,
        ContinueUnlocked,
        SuccessHideLoginPrompt
    }

    public enum PostPromptResultCode
    {
        Fail,
        Success,
        Cancel
    }

    public class PrePromptResult
    {
        public PrePromptResultCode resultCode { get; set; }

        public string userName { get; set; }

        public string opaqueAuthenticationToken { get; set; }
    }

    public class PostPromptResult
    {
        public PostPromptResultCode resultCode { get; set; }

        public string userName { get; set; }

        public string opaqueAuthenticationToken { get; set; }
    }

    [ServiceContract(Namespace = "urn:oxpd:service:AuthenticationAgent")]
    [XmlSerializerFormat]
    public interface IAuthenticationAgentService
    {
        [OperationContract, XmlSerializerFormat]
        PrePromptResult GetPrePromptResult(string authenticationContextId, string languageCode, string serverContextId);

        [OperationContract, XmlSerializerFormat]
        PostPromptResult GetPostPromptResult(string authenticationContextId, string languageCode, string serverContextId);

        [OperationContract, XmlSerializerFormat]
        void SignOutNotification(string authenticationContextId, string serverContextId);
    }
}
