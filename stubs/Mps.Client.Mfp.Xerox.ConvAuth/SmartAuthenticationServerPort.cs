// Stand-in for the device's convenience (smart) authentication server contract: the port the device calls on the server, with the operation whose messages the assembly carries.
using System.ServiceModel;
using Mps.Client.Mfp.Xerox.ConvAuth.Mps.Client.Mfp.Xerox.ConvAuthClient;

[ServiceContract(Namespace = "http://www.xerox.com/webservices/office/smart_auth/1", ConfigurationName = "SmartAuthenticationServerPort")]
public interface SmartAuthenticationServerPort
{
    [OperationContract(Action = "http://www.xerox.com/webservices/office/smart_auth/1/GetInterfaceVersion", ReplyAction = "*")]
    [XmlSerializerFormat]
    InterfaceVersion GetInterfaceVersion(GetInterfaceVersionRequest GetInterfaceVersionRequest);
}
