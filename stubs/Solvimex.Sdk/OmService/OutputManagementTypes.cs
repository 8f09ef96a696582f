// Stand-in for the printer SDK's OutputManagementService data contracts: the request and reply bodies the admin calls exchange with the device.
namespace Solvimex.Sdk.OmService
{
    using System.Xml.Serialization;

    public enum operationResultType
    {
        OperationSucceeded,
        OperationFailed,
    }

    public class resultResponseType
    {
        public operationResultType Result { get; set; }
    }

    public class sessionTokenType
    {
        public string Token { get; set; }
    }

    public class userAuthenticationType
    {
        public string LoginName { get; set; }
        public string Password { get; set; }
    }

    public class login
    {
        public userAuthenticationType Authentication { get; set; }
    }

    public class loginResponse
    {
        public sessionTokenType Token { get; set; }
    }

    public class logout { }
    public class logoutResponse : resultResponseType { }

    public class getNetworkSetting
    {
        [XmlArrayItem("Name")]
        public string[] NameList { get; set; }
    }

    public class setNetworkSettingResponse : resultResponseType { }

    public enum userEventNameType
    {
        CardReading,
        LogOut,
    }

    public class subscriptionInfoType
    {
        [XmlArrayItem("Address")]
        public string[] AddressList { get; set; }
    }

    public class subscribeUserEvent
    {
        [XmlArrayItem("EventName")]
        public userEventNameType[] EventNameList { get; set; }
        public subscriptionInfoType SubscriptionInfo { get; set; }
    }

    public class unsubscribeUserEvent
    {
        [XmlArrayItem("EventName")]
        public userEventNameType[] EventNameList { get; set; }
        [XmlArrayItem("Address")]
        public string[] AddressList { get; set; }
    }

    public class subscribeLogEvent
    {
        [XmlArrayItem("EventName")]
        public string[] EventNameList { get; set; }
        public subscriptionInfoType SubscriptionInfo { get; set; }
    }

    public class unsubscribeLogEvent
    {
        [XmlArrayItem("EventName")]
        public string[] EventNameList { get; set; }
        [XmlArrayItem("Address")]
        public string[] AddressList { get; set; }
    }

    public class subscribeUserEventRequest { public subscribeUserEvent subscribeUserEvent; }
    public class unsubscribeUserEventRequest { public unsubscribeUserEvent unsubscribeUserEvent; }
    public class subscribeLogEventRequest { public subscribeLogEvent subscribeLogEvent; }
    public class unsubscribeLogEventRequest { public unsubscribeLogEvent unsubscribeLogEvent; }
    public class setNetworkSettingRequest { public abstractNetworkSettingType[] setNetworkSetting; }
    public class selectScreenRequest { public selectScreen selectScreen; }
    public class changeEWBURLRequest { public changeEWBURL changeEWBURL; }
    public class getApplicationEnvironmentSettingRequest { public getApplicationEnvironmentSetting getApplicationEnvironmentSetting; }
    public class setMDSSettingRequest { public setMDSSetting setMDSSetting; }

    public class subscribeUserEventResponse : resultResponseType { }
    public class unsubscribeUserEventResponse : resultResponseType { }
    public class subscribeLogEventResponse : resultResponseType { }
    public class unsubscribeLogEventResponse : resultResponseType { }

    public class getAllUserEventSubscriptionInfo { }
    public class getAllLogEventSubscriptionInfo { }

    public class userEventSubscriptionInfoType
    {
        public subscriptionInfoType SubscriptionInfo { get; set; }
    }

    public class logEventSubscriptionInfoType
    {
        public subscriptionInfoType SubscriptionInfo { get; set; }
    }

    public class importCertificate
    {
        [XmlElement(Order = 0)]
        public string CertType { get; set; }

        [XmlIgnore]
        public string Item { get; set; }

        [XmlIgnore]
        public ItemChoiceType1 ItemElementName { get; set; }

        [XmlElement(Order = 1)]
        public string EncodeType
        {
            get => ItemElementName == ItemChoiceType1.EncodeType ? Item : null;
            set { Item = value; ItemElementName = ItemChoiceType1.EncodeType; }
        }

        [XmlElement(Order = 2)]
        public string Password
        {
            get => ItemElementName == ItemChoiceType1.Password ? Item : null;
            set { Item = value; ItemElementName = ItemChoiceType1.Password; }
        }

        [XmlElement(Order = 3)]
        public string FileName { get; set; }

        [XmlElement(DataType = "base64Binary", Order = 4)]
        public byte[] Data { get; set; }
    }

    public class importCertificateResponse : resultResponseType { }

    public class deleteCertificate
    {
        public string CertType { get; set; }
        public string FileName { get; set; }
    }

    public class deleteCertificateResponse : resultResponseType { }

    public class getCertificateSetting { }

    public class certificateSettingType
    {
        [XmlArrayItem("FileName")]
        public string[] CACertList { get; set; }
    }

    public class getCertificateSettingResponse
    {
        public certificateSettingType CertificateSetting { get; set; }
    }

    public class getBasicDeviceInfo { }

    public class deviceBasicInfoType
    {
        public string MFPSerialNumber { get; set; }
    }

    public class getBasicDeviceInfoResponse
    {
        public deviceBasicInfoType BasicInfo { get; set; }
    }

    public enum powerStatusType
    {
        Normal,
    }

    public class requestPowerControl
    {
        public powerStatusType PowerStatus { get; set; }
    }

    public class requestPowerControlResponse : resultResponseType { }

    [XmlInclude(typeof(uRLHomeButtonType))]
    public abstract class abstractHomeButtonType
    {
        public int ButtonID { get; set; }
    }

    public class uRLHomeButtonType : abstractHomeButtonType
    {
        public int IconID { get; set; }
        [XmlIgnore]
        public bool IconIDSpecified { get; set; }
        public string Name1 { get; set; }
        public string Name2 { get; set; }
        public string URL { get; set; }
        public bool EWBWarning { get; set; }
        [XmlIgnore]
        public bool EWBWarningSpecified { get; set; }
    }

    public class getHomeButton
    {
        public string Target { get; set; }
    }

    public class getHomeButtonResponse
    {
        public abstractHomeButtonType[] HomeButtonList { get; set; }
    }

    public class setHomeButton
    {
        public string Target { get; set; }
        public abstractHomeButtonType[] HomeButtonList { get; set; }
    }

    public class setHomeButtonResponse : resultResponseType { }

    public class imageFileType
    {
        public int ImageID { get; set; }
        public string FileName { get; set; }
    }

    public class getHomeScreenFileList
    {
        public string ImageType { get; set; }
    }

    public class getHomeScreenFileListResponse
    {
        public imageFileType[] FileList { get; set; }
    }

    public class importHomeScreenFile
    {
        public string FileName { get; set; }
        public string ImageType { get; set; }
        [XmlElement(DataType = "base64Binary")]
        public byte[] Data { get; set; }
    }

    public class importHomeScreenFileResponse : resultResponseType { }

    public class deleteHomeScreenFile
    {
        public string ImageType { get; set; }
        public int ImageID { get; set; }
    }

    public class deleteHomeScreenFileResponse : resultResponseType { }

    [XmlInclude(typeof(eWBEnvironmentSettingType))]
    public abstract class abstractEnvironmentSettingType { }

    public class uRLSettingType
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
    }

    public class eWBMDSSettingType
    {
        public string BootUpURL { get; set; }
    }

    public class eWBEnvironmentSettingType : abstractEnvironmentSettingType
    {
        public uRLSettingType[] URLList { get; set; }
        public eWBMDSSettingType MDS { get; set; }
    }

    public class getApplicationEnvironmentSetting
    {
        public string ApplicationName { get; set; }
    }

    public class getApplicationEnvironmentSettingResponse
    {
        public abstractEnvironmentSettingType ApplicationEnvironmentSetting { get; set; }
    }

    public class setApplicationEnvironmentSetting
    {
        public abstractEnvironmentSettingType ApplicationEnvironmentSetting { get; set; }
    }

    public class setApplicationEnvironmentSettingResponse : resultResponseType { }

    public class selectScreen
    {
        public string ScreenType { get; set; }
    }

    public class selectScreenResponse : resultResponseType { }

    public class changeEWBURL
    {
        public string URL { get; set; }
    }

    public class changeEWBURLResponse : resultResponseType { }

    public class mDSUserInfoType
    {
        public string Name { get; set; }
        public string EMailId { get; set; }
        [XmlArrayItem("Permission")]
        public string[] PermissionList { get; set; }
    }

    public class loginMDS
    {
        public mDSUserInfoType MDSUserInfo { get; set; }
    }

    public class loginMDSToken
    {
        public mDSUserInfoType MDSUserInfo { get; set; }
    }

    public class loginMDSResponse
    {
        public resultResponseType Response { get; set; }
    }

    public class loginMDSTokenResponse
    {
        public resultResponseType Response { get; set; }
    }

    public class logoutMDS { }
    public class logoutMDSResponse : resultResponseType { }

    public class mDSSettingType
    {
        public bool Enable { get; set; }
        public bool EnableCloud { get; set; }
        [XmlIgnore]
        public bool EnableCloudSpecified { get; set; }
        public bool EnableDisplayVisualization { get; set; }
        [XmlIgnore]
        public bool EnableDisplayVisualizationSpecified { get; set; }
    }

    public class setMDSSetting
    {
        public mDSSettingType MDSSetting { get; set; }
    }

    public class setMDSSettingResponse : resultResponseType { }

    public class getMDSSetting { }

    public class getMDSSettingResponse
    {
        public mDSSettingType MDSSetting { get; set; }
    }

    [XmlInclude(typeof(SSLTLSSettingsType))]
    [XmlInclude(typeof(syslogProtocolType))]
    [XmlInclude(typeof(dPWSProtocolType))]
    public abstract class abstractNetworkProtocolType : abstractNetworkSettingType { }

    public class paperTypeSelectType { }
    public class colorSelectSettingType { }
    public class mainAreaSimpleCopyType { }
}
