// Stand-in for the device's UI configuration web service: the generated SOAP proxy and the messages the deployment sends and reads.
namespace Mps.Client.Mfp.Xerox.Deployment.UiConfigServiceProxy
{
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [WebServiceBinding(Name = "XConfigUIBinding", Namespace = XConfigUIwsdl.Ns)]
    public class XConfigUIwsdl : Microsoft.Web.Services3.WebServicesClientProtocol
    {
        internal const string Ns = "http://xml.namespaces.xerox.com/enterprise/XConfig-UI/1";

        [SoapDocumentMethod(Ns + "/GetInterfaceVersion", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("GetInterfaceVersionResponse", Namespace = Ns)]
        public GetInterfaceVersionResponseType GetInterfaceVersion([XmlElement(Namespace = Ns)] GetInterfaceVersionRequestType GetInterfaceVersionRequest)
        {
            object[] results = this.Invoke("GetInterfaceVersion", new object[] { GetInterfaceVersionRequest });
            return (GetInterfaceVersionResponseType)results[0];
        }

        [SoapDocumentMethod(Ns + "/SetPathwayDefaultApplication", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public void SetPathwayDefaultApplication([XmlElement(Namespace = Ns)] SetPathwayDefaultApplicationRequestType SetPathwayDefaultApplicationRequest)
        {
            this.Invoke("SetPathwayDefaultApplication", new object[] { SetPathwayDefaultApplicationRequest });
        }

        [SoapDocumentMethod(Ns + "/GetPathwayDefaultApplication", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("GetPathwayDefaultApplicationResponse", Namespace = Ns)]
        public GetPathwayDefaultApplicationResponseType GetPathwayDefaultApplication([XmlElement(Namespace = Ns)] GetPathwayDefaultApplicationRequestType GetPathwayDefaultApplicationRequest)
        {
            object[] results = this.Invoke("GetPathwayDefaultApplication", new object[] { GetPathwayDefaultApplicationRequest });
            return (GetPathwayDefaultApplicationResponseType)results[0];
        }
    }

    [XmlType(Namespace = XConfigUIwsdl.Ns)]
    public class GetInterfaceVersionRequestType
    {
    }

    [XmlType(Namespace = XConfigUIwsdl.Ns)]
    public class GetInterfaceVersionResponseType
    {
        public InterfaceVersionType Version { get; set; }
    }

    [XmlType(Namespace = XConfigUIwsdl.Ns)]
    public class InterfaceVersionType
    {
        public short MajorVersion { get; set; }
        public short MinorVersion { get; set; }
        public short Revision { get; set; }
    }

    [XmlType(Namespace = XConfigUIwsdl.Ns)]
    public class PathwayType
    {
        public string Name { get; set; }
    }

    [XmlType(Namespace = XConfigUIwsdl.Ns)]
    public class ApplicationType
    {
        public string Name { get; set; }
        public string Vendor { get; set; }
    }

    [XmlType(Namespace = XConfigUIwsdl.Ns)]
    public class SetPathwayDefaultApplicationRequestType
    {
        public PathwayType Pathway { get; set; }
        public ApplicationType Application { get; set; }
    }

    [XmlType(Namespace = XConfigUIwsdl.Ns)]
    public class GetPathwayDefaultApplicationRequestType
    {
        public PathwayType Pathway { get; set; }
    }

    [XmlType(Namespace = XConfigUIwsdl.Ns)]
    public class GetPathwayDefaultApplicationResponseType
    {
        public ApplicationType Application { get; set; }
    }
}
