// Stand-in for the device's device-configuration web service: the generated SOAP proxy and the messages the deployment sends and reads.
namespace Mps.Client.Mfp.Xerox.Deployment.DeviceConfigServiceProxy
{
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [WebServiceBinding(Name = "DeviceConfigurationBinding", Namespace = DeviceConfigurationService.Ns)]
    public class DeviceConfigurationService : Microsoft.Web.Services3.WebServicesClientProtocol
    {
        internal const string Ns = "http://www.xerox.com/webservices/office/device_configuration/1";

        [SoapDocumentMethod(Ns + "/GetDeviceInformation", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("GetDeviceInformationResponse", Namespace = Ns)]
        public DeviceInformationResponse GetDeviceInformation([XmlElement(Namespace = Ns)] GetDeviceInformationRequest GetDeviceInformationRequest)
        {
            object[] results = this.Invoke("GetDeviceInformation", new object[] { GetDeviceInformationRequest });
            return (DeviceInformationResponse)results[0];
        }
    }

    [XmlType(Namespace = DeviceConfigurationService.Ns)]
    public class GetDeviceInformationRequest
    {
    }

    /// <summary>
    /// The device information as one XML document in a string.
    /// </summary>
    [XmlType(Namespace = DeviceConfigurationService.Ns)]
    public class DeviceInformationResponse
    {
        public string Information { get; set; }
    }
}
