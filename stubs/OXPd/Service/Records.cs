// Stand-in for the HP OXPd SDK: the records an OXPd solution registers on a device (home-screen button, agents, accessories, device info).
using OXPd.Common;

namespace OXPd.Service.UIConfiguration
{
    public class BrowserTarget
    {
        public BrowserTarget()
        {
            webApplication = new WebResource();
        }

        public WebResource webApplication { get; set; }

        public string initialPostQueryFormatString { get; set; }
    }

    public class TopLevelButtonRecord
    {
        public TopLevelButtonRecord()
        {
            browserTarget = new BrowserTarget();
        }

        public string id { get; set; }

        public LocalizedString[] title { get; set; }

        public LocalizedString[] description { get; set; }

        public byte[] icon { get; set; }

        public BrowserTarget browserTarget { get; set; }
    }

    public class UIProfile
    {
        public string lookAndFeel { get; set; }
    }
}

namespace OXPd.Service.Statistics
{
    public class StatisticsAgentRecord
    {
        public StatisticsAgentRecord()
        {
            statisticsAgent = new WebResource();
        }

        public string id { get; set; }

        public string name { get; set; }

        public string serverContextId { get; set; }

        public WebResource statisticsAgent { get; set; }
    }
}

namespace OXPd.Service.Quota
{
    public class ProxyConfiguration
    {
        public string id { get; set; }

        public string name { get; set; }

        public string serverContextId { get; set; }
    }
}

namespace OXPd.Service.Accessories
{
    public class OwnedAccessoryRecord
    {
        public OwnedAccessoryRecord()
        {
            callback = new WebResource();
        }

        public ushort vendorId { get; set; }

        public ushort productId { get; set; }

        public string serialNumber { get; set; }

        public string serverContextId { get; set; }

        public WebResource callback { get; set; }
    }
}

namespace OXPd.Service.Authentication
{
    public class UserPromptTarget
    {
        public UserPromptTarget()
        {
            webApplication = new WebResource();
        }

        public WebResource webApplication { get; set; }

        public string initialPostQueryFormatString { get; set; }
    }

    public class AuthenticationAgentRecord
    {
        public AuthenticationAgentRecord()
        {
            userPromptTarget = new UserPromptTarget();
            authenticationAgent = new WebResource();
        }

        public string id { get; set; }

        public string name { get; set; }

        public string serverContextId { get; set; }

        public UserPromptTarget userPromptTarget { get; set; }

        public WebResource authenticationAgent { get; set; }
    }
}

namespace OXPd.Service.Authorization
{
    public class ProxyConfiguration
    {
        public ProxyConfiguration()
        {
            authorizationAgent = new WebResource();
        }

        public string id { get; set; }

        public string name { get; set; }

        public string serverContextId { get; set; }

        public WebResource authorizationAgent { get; set; }
    }

    public class Permission
    {
        public string id { get; set; }

        public string name { get; set; }

        public LocalizedString localizedName { get; set; }
    }
}

namespace OXPd.Service.DeviceInfo
{
    public class CustomerInfo
    {
        public string assetNumber { get; set; }

        public string companyName { get; set; }

        public string contactPerson { get; set; }

        public string deviceLocation { get; set; }

        public string deviceName { get; set; }
    }

    public class ManufacturerInfo
    {
        public string manufacturer { get; set; }

        public string modelName { get; set; }

        public string serialNumber { get; set; }

        public string firmwareVersion { get; set; }
    }
}
