// Stand-in for the device's security configuration web service: the generated SOAP proxies (plain and SSL binding) and the messages the deployment sends and reads.
namespace Mps.Client.Mfp.Xerox.Deployment.SecurityConfigServiceProxy
{
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [WebServiceBinding(Name = "XConfigSecurityBinding", Namespace = XConfigSecurityBinding.Ns)]
    public class XConfigSecurityBinding : Microsoft.Web.Services3.WebServicesClientProtocol
    {
        internal const string Ns = "http://xml.namespaces.xerox.com/enterprise/XConfig-Security/1";

        [SoapDocumentMethod(Ns + "/GetInterfaceVersion", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("GetInterfaceVersionResponse", Namespace = Ns)]
        public GetInterfaceVersionResponseType GetInterfaceVersion([XmlElement(Namespace = Ns)] GetInterfaceVersionRequestType GetInterfaceVersionRequest)
        {
            object[] results = this.Invoke("GetInterfaceVersion", new object[] { GetInterfaceVersionRequest });
            return (GetInterfaceVersionResponseType)results[0];
        }

        [SoapDocumentMethod(Ns + "/GetSSLStatus", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("GetSSLStatusResponse", Namespace = Ns)]
        public GetSSLStatusResponseType GetSSLStatus([XmlElement(Namespace = Ns)] GetSSLStatusRequestType GetSSLStatusRequest)
        {
            object[] results = this.Invoke("GetSSLStatus", new object[] { GetSSLStatusRequest });
            return (GetSSLStatusResponseType)results[0];
        }

        [SoapDocumentMethod(Ns + "/SetSSLStatus", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public void SetSSLStatus([XmlElement(Namespace = Ns)] SetSSLStatusRequestType SetSSLStatusRequest)
        {
            this.Invoke("SetSSLStatus", new object[] { SetSSLStatusRequest });
        }
    }

    [WebServiceBinding(Name = "XConfigSslBinding", Namespace = XConfigSecurityBinding.Ns)]
    public class XConfigSslBinding : Microsoft.Web.Services3.WebServicesClientProtocol
    {
        private const string Ns = XConfigSecurityBinding.Ns;

        [SoapDocumentMethod(Ns + "/GetServerCertificate", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("GetServerCertificateResponse", Namespace = Ns)]
        public CertificateResponseType GetServerCertificate([XmlElement(Namespace = Ns)] GetServerCertificateRequestType GetServerCertificateRequest)
        {
            object[] results = this.Invoke("GetServerCertificate", new object[] { GetServerCertificateRequest });
            return (CertificateResponseType)results[0];
        }

        [SoapDocumentMethod(Ns + "/CreateSelfSignedCertificate", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("CreateSelfSignedCertificateResponse", Namespace = Ns)]
        public CertificateResponseType CreateSelfSignedCertificate([XmlElement(Namespace = Ns)] CreateSelfSignedCertificateRequestType CreateSelfSignedCertificateRequest)
        {
            object[] results = this.Invoke("CreateSelfSignedCertificate", new object[] { CreateSelfSignedCertificateRequest });
            return (CertificateResponseType)results[0];
        }

        [SoapDocumentMethod(Ns + "/AddRootCertificate", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public void AddRootCertificate([XmlElement(Namespace = Ns)] AddRootCertificateRequestType AddRootCertificateRequest)
        {
            this.Invoke("AddRootCertificate", new object[] { AddRootCertificateRequest });
        }

        [SoapDocumentMethod(Ns + "/RemoveRootCertificate", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public void RemoveRootCertificate([XmlElement(Namespace = Ns)] RemoveRootCertificateRequestType RemoveRootCertificateRequest)
        {
            this.Invoke("RemoveRootCertificate", new object[] { RemoveRootCertificateRequest });
        }

        [SoapDocumentMethod(Ns + "/ListRootCertificates", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("ListRootCertificatesResponse", Namespace = Ns)]
        public ListRootCertificatesResponseType ListRootCertificates([XmlElement(Namespace = Ns)] ListRootCertificatesRequestType ListRootCertificatesRequest)
        {
            object[] results = this.Invoke("ListRootCertificates", new object[] { ListRootCertificatesRequest });
            return (ListRootCertificatesResponseType)results[0];
        }
    }

    [XmlType(Namespace = XConfigSecurityBinding.Ns)]
    public class GetInterfaceVersionRequestType
    {
    }

    [XmlType(Namespace = XConfigSecurityBinding.Ns)]
    public class GetInterfaceVersionResponseType
    {
        public InterfaceVersionType Version { get; set; }
    }

    [XmlType(Namespace = XConfigSecurityBinding.Ns)]
    public class InterfaceVersionType
    {
        public short MajorVersion { get; set; }
        public short MinorVersion { get; set; }
        public short Revision { get; set; }
    }

    [XmlType(Namespace = XConfigSecurityBinding.Ns)]
    public class GetSSLStatusRequestType
    {
    }

    [XmlType(Namespace = XConfigSecurityBinding.Ns)]
    public class GetSSLStatusResponseType
    {
        public bool ResponseData { get; set; }
    }

    [XmlType(Namespace = XConfigSecurityBinding.Ns)]
    public class SetSSLStatusRequestType
    {
        public bool ProvidedData { get; set; }
    }

    [XmlType(Namespace = XConfigSecurityBinding.Ns)]
    public class GetServerCertificateRequestType
    {
    }

    [XmlType(Namespace = XConfigSecurityBinding.Ns)]
    public class CreateSelfSignedCertificateRequestType
    {
        public string CountryCode { get; set; }
        public string StateName { get; set; }
        public string LocationName { get; set; }
        public string OrganizationName { get; set; }
        public string OrganizationUnit { get; set; }
        public string EmailAddress { get; set; }
        public string DaysOfValidity { get; set; }
    }

    /// <summary>
    /// A certificate as sent by the device (DER or PEM bytes, base64 in the message).
    /// </summary>
    [XmlType(Namespace = XConfigSecurityBinding.Ns)]
    public class CertificateResponseType
    {
        [XmlElement(DataType = "base64Binary")]
        public byte[] Bytes { get; set; }
    }

    [XmlType(Namespace = XConfigSecurityBinding.Ns)]
    public class AddRootCertificateRequestType
    {
        [XmlElement(DataType = "base64Binary")]
        public byte[] Bytes { get; set; }
    }

    [XmlType(Namespace = XConfigSecurityBinding.Ns)]
    public class RemoveRootCertificateRequestType
    {
        public string Name { get; set; }
    }

    [XmlType(Namespace = XConfigSecurityBinding.Ns)]
    public class ListRootCertificatesRequestType
    {
    }

    [XmlType(Namespace = XConfigSecurityBinding.Ns)]
    public class ListRootCertificatesResponseType
    {
        [XmlArrayItem("Name", IsNullable = false)]
        public string[] Names { get; set; }
    }
}
