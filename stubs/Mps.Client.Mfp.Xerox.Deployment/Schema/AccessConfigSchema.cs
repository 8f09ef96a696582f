// Stand-in for the device's access configuration schema: the payload parts the deployment sets and reads beside the ones in 008's schema file.
namespace Mps.Client.Mfp.Xerox.Deployment.Schema
{
    using System.Xml.Serialization;

    [XmlType(Namespace = "http://www.xerox.com/webservices/office/accessconfig/1")]
    public class AccountingMethodInfoType
    {
        [XmlAttribute]
        public bool supportsJobLimits { get; set; }
    }

    /// <summary>
    /// Job limits authorization per job type: "PreAuth" or "None".
    /// </summary>
    [XmlType(Namespace = "http://www.xerox.com/webservices/office/accessconfig/1")]
    public class AuthorizationType
    {
        public string CopyJob { get; set; }
        public string PrintJob { get; set; }
    }

    [XmlType(Namespace = "http://www.xerox.com/webservices/office/accessconfig/1")]
    public class AdditionalAuthorizationType
    {
        public string AuthorizationName { get; set; }
        public string AuthorizationValue { get; set; }
    }

    [XmlType(Namespace = "http://www.xerox.com/webservices/office/accessconfig/1")]
    public class JBAByService
    {
        [XmlElement("JBAPromptsByService")]
        public PromptOptionType[] JBAPromptsByService { get; set; }
    }

    [XmlType(Namespace = "http://www.xerox.com/webservices/office/accessconfig/1")]
    public class PromptOptionType
    {
        public string PromptOptionName { get; set; }
        public string PromptOptionValue { get; set; }
    }
}
