// Stand-in for the device's access configuration web service: the generated SOAP proxy, its messages and the configuration payloads the deployment sends and reads.
namespace Mps.Client.Mfp.Xerox.Deployment.AccessConfigServiceProxy
{
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Mps.Client.Mfp.Xerox.Deployment.Schema;

    [WebServiceBinding(Name = "AccessConfigBinding", Namespace = AccessConfigService.Ns)]
    public class AccessConfigService : Microsoft.Web.Services3.WebServicesClientProtocol
    {
        internal const string Ns = "http://www.xerox.com/webservices/office/accessconfig/1";

        [SoapDocumentMethod(Ns + "/GetInterfaceVersion", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("GetInterfaceVersionResponse", Namespace = Ns)]
        public InterfaceVersion GetInterfaceVersion([XmlElement(Namespace = Ns)] GetInterfaceVersionRequest GetInterfaceVersionRequest)
        {
            object[] results = this.Invoke("GetInterfaceVersion", new object[] { GetInterfaceVersionRequest });
            return (InterfaceVersion)results[0];
        }

        [SoapDocumentMethod(Ns + "/GetAccountingMethodConfiguration", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("GetAccountingMethodConfigurationResponse", Namespace = Ns)]
        public GetAccountingMethodConfigurationResponseType GetAccountingMethodConfiguration([XmlElement(Namespace = Ns)] VoidRequest GetAccountingMethodConfigurationRequest)
        {
            object[] results = this.Invoke("GetAccountingMethodConfiguration", new object[] { GetAccountingMethodConfigurationRequest });
            return (GetAccountingMethodConfigurationResponseType)results[0];
        }

        [SoapDocumentMethod(Ns + "/SetAccountingMethodConfiguration", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public void SetAccountingMethodConfiguration([XmlElement(Namespace = Ns)] SetAccountingMethodConfigurationRequestType SetAccountingMethodConfigurationRequest)
        {
            this.Invoke("SetAccountingMethodConfiguration", new object[] { SetAccountingMethodConfigurationRequest });
        }

        [SoapDocumentMethod(Ns + "/GetAccessConfiguration", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("GetAccessConfigurationResponse", Namespace = Ns)]
        public GetAccessConfigurationResponseType GetAccessConfiguration([XmlElement(Namespace = Ns)] VoidRequest GetAccessConfigurationRequest)
        {
            object[] results = this.Invoke("GetAccessConfiguration", new object[] { GetAccessConfigurationRequest });
            return (GetAccessConfigurationResponseType)results[0];
        }

        [SoapDocumentMethod(Ns + "/SetAccessConfiguration", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public void SetAccessConfiguration([XmlElement(Namespace = Ns)] SetAccessConfigurationRequestType SetAccessConfigurationRequest)
        {
            this.Invoke("SetAccessConfiguration", new object[] { SetAccessConfigurationRequest });
        }

        [SoapDocumentMethod(Ns + "/GetAccessConfigInfo", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlArray("GetAccessConfigInfoResponse", Namespace = Ns)]
        [return: XmlArrayItem("Application", IsNullable = false)]
        public GetAccessConfigInfoResponseElement[] GetAccessConfigInfo([XmlElement(Namespace = Ns)] GetAccessConfigInfoRequest GetAccessConfigInfoRequest)
        {
            object[] results = this.Invoke("GetAccessConfigInfo", new object[] { GetAccessConfigInfoRequest });
            return (GetAccessConfigInfoResponseElement[])results[0];
        }

        [SoapDocumentMethod(Ns + "/SetAccessConfigInfo", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public void SetAccessConfigInfo([XmlElement(Namespace = Ns)] SetAccessConfigInfoRequest SetAccessConfigInfoRequest)
        {
            this.Invoke("SetAccessConfigInfo", new object[] { SetAccessConfigInfoRequest });
        }
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class GetInterfaceVersionRequest
    {
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class InterfaceVersion
    {
        public short MajorVersion { get; set; }
        public short MinorVersion { get; set; }
        public short Revision { get; set; }
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class VoidRequest
    {
    }

    /// <summary>
    /// The accounting configuration as one serialized AccountingMethodConfigurationPayload document.
    /// </summary>
    [XmlType(Namespace = AccessConfigService.Ns)]
    public class SetAccountingMethodConfigurationRequestType
    {
        public string AccessConfig_AccountingMethodConfigurationPayload { get; set; }
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class GetAccountingMethodConfigurationResponseType
    {
        public string AccessConfigSchema_AccountingMethodConfigurationPayload { get; set; }
    }

    /// <summary>
    /// The access configuration as one serialized AccessConfigurationPayload document.
    /// </summary>
    [XmlType(Namespace = AccessConfigService.Ns)]
    public class SetAccessConfigurationRequestType
    {
        public string AccessConfig_AccessConfigurationPayload { get; set; }
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class GetAccessConfigurationResponseType
    {
        public string AccessConfigSchema_AccessConfigurationPayload { get; set; }
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public enum AccessDisplayType
    {
        Show,
        Hide
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class AccessConfigInfo
    {
        public AccessDisplayType AccessDisplay { get; set; }
        public string AllowUserList { get; set; }
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class SetAccessConfigInfoRequest
    {
        public string ApplicationName { get; set; }
        public AccessConfigInfo AccessInfo { get; set; }
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class GetAccessConfigInfoRequest
    {
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class GetAccessConfigInfoResponseElement
    {
        public string ApplicationName { get; set; }
        public AccessConfigInfo AccessInfo { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AccessConfigService.Ns)]
    [XmlRoot(Namespace = AccessConfigService.Ns, IsNullable = false)]
    public class AccountingMethodConfigurationPayload
    {
        public AccountingMethods AccountingMethods { get; set; }
        public JobLimitsSettings JobLimitsSettings { get; set; }
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class AccountingMethods
    {
        public JBA JBA { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = AccessConfigService.Ns)]
    [XmlRoot(Namespace = AccessConfigService.Ns, IsNullable = false)]
    public class AccessConfigurationPayload
    {
        public Scanning Scanning { get; set; }
        public Timers Timers { get; set; }
        public Weblets Weblets { get; set; }
        public Pathways Pathways { get; set; }
        public RemoteUI RemoteUI { get; set; }
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class Scanning
    {
        public bool RemoteStartEnabled { get; set; }

        [XmlIgnore]
        public bool RemoteStartEnabledSpecified { get; set; }
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class Timers
    {
        public int JobHoldTimeout { get; set; }

        [XmlIgnore]
        public bool JobHoldTimeoutSpecified { get; set; }
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class Weblets
    {
        public string InstallAndUpdateAllowed { get; set; }
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class Pathways
    {
        [XmlElement("Pathway")]
        public Pathway[] Pathway { get; set; }
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class Pathway
    {
        public string PathwayName { get; set; }
        public string AccessType { get; set; }
    }

    [XmlType(Namespace = AccessConfigService.Ns)]
    public class RemoteUI
    {
        public string RemoteUIEnabled { get; set; }
    }
}
