// Stand-in for the device's CUI registration web service: the generated SOAP proxy and the messages the deployment sends and reads.
namespace Mps.Client.Mfp.Xerox.Deployment.CuiRegistrationServiceProxy
{
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [WebServiceBinding(Name = "CUIRegistrationBinding", Namespace = CUIRegistrationService.Ns)]
    public class CUIRegistrationService : Microsoft.Web.Services3.WebServicesClientProtocol
    {
        internal const string Ns = "http://www.xerox.com/webservices/office/cuiregistration/1";

        [SoapDocumentMethod(Ns + "/PutRegistration", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("PutRegistrationResponse", Namespace = Ns)]
        public RegistrationResponse PutRegistration([XmlElement(Namespace = Ns)] PutRegistrationRequest PutRegistrationRequest)
        {
            object[] results = this.Invoke("PutRegistration", new object[] { PutRegistrationRequest });
            return (RegistrationResponse)results[0];
        }

        [SoapDocumentMethod(Ns + "/UpdateRegistration", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("UpdateRegistrationResponse", Namespace = Ns)]
        public RegistrationResponse UpdateRegistration([XmlElement(Namespace = Ns)] UpdateRegistrationRequest UpdateRegistrationRequest)
        {
            object[] results = this.Invoke("UpdateRegistration", new object[] { UpdateRegistrationRequest });
            return (RegistrationResponse)results[0];
        }

        [SoapDocumentMethod(Ns + "/DeleteRegistration", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public void DeleteRegistration([XmlElement(Namespace = Ns)] DeleteRegistrationRequest DeleteRegistrationRequest)
        {
            this.Invoke("DeleteRegistration", new object[] { DeleteRegistrationRequest });
        }

        [SoapDocumentMethod(Ns + "/ListRegistrations", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlArray("ListRegistrationsResponse", Namespace = Ns)]
        [return: XmlArrayItem("Registration", IsNullable = false)]
        public RegistrationSummary[] ListRegistrations([XmlElement(Namespace = Ns)] ListRegistrationsRequest ListRegistrationsRequest)
        {
            object[] results = this.Invoke("ListRegistrations", new object[] { ListRegistrationsRequest });
            return (RegistrationSummary[])results[0];
        }

        [SoapDocumentMethod(Ns + "/GetInterfaceVersion", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("GetInterfaceVersionResponse", Namespace = Ns)]
        public InterfaceVersion GetInterfaceVersion([XmlElement(Namespace = Ns)] GetInterfaceVersionRequest GetInterfaceVersionRequest)
        {
            object[] results = this.Invoke("GetInterfaceVersion", new object[] { GetInterfaceVersionRequest });
            return (InterfaceVersion)results[0];
        }
    }

    /// <summary>
    /// The application entry (button) registered on the device.
    /// </summary>
    [XmlType(Namespace = CUIRegistrationService.Ns)]
    public class Registration
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string VendorName { get; set; }
        public string Url { get; set; }
        public string SmallIconUrl { get; set; }
        public string ToolsIconUrl { get; set; }
        public string DescriptionUrl { get; set; }
        public bool AllowSoftKeypad { get; set; }

        [XmlIgnore]
        public bool AllowSoftKeypadSpecified { get; set; }
    }

    [XmlType(Namespace = CUIRegistrationService.Ns)]
    public class PutRegistrationRequest
    {
        public Registration entry { get; set; }
        public string BrowserType { get; set; }
    }

    [XmlType(Namespace = CUIRegistrationService.Ns)]
    public class UpdateRegistrationRequest
    {
        public Registration entry { get; set; }
        public int checksum { get; set; }
        public string BrowserType { get; set; }
    }

    /// <summary>
    /// The checksum the device gives the registration; updates and deletes must quote it.
    /// </summary>
    [XmlType(Namespace = CUIRegistrationService.Ns)]
    public class RegistrationResponse
    {
        public int Checksum { get; set; }
    }

    [XmlType(Namespace = CUIRegistrationService.Ns)]
    public class DeleteRegistrationRequest
    {
        public string name { get; set; }
        public int checksum { get; set; }
    }

    [XmlType(Namespace = CUIRegistrationService.Ns)]
    public class ListRegistrationsRequest
    {
    }

    [XmlType(Namespace = CUIRegistrationService.Ns)]
    public class RegistrationSummary
    {
        public string name { get; set; }
        public int checksum { get; set; }
    }

    [XmlType(Namespace = CUIRegistrationService.Ns)]
    public class GetInterfaceVersionRequest
    {
    }

    [XmlType(Namespace = CUIRegistrationService.Ns)]
    public class InterfaceVersion
    {
        public short MajorVersion { get; set; }
        public short MinorVersion { get; set; }
        public short Revision { get; set; }
    }
}
