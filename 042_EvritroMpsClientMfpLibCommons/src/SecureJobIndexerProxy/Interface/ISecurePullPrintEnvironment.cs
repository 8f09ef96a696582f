using System;
using System.Net;

namespace Evritro.MpsClientMfpLibCommons.SecureJobIndexerProxy.Interface
{
    /// <summary>
    /// Nullable members may be left unset by the environment. SecurePrintFailoverForced can be
    /// changed at runtime through SetSecurePrintFailoverForced, so it is not fixed at startup.
    /// </summary>
    public interface ISecurePullPrintEnvironment
    {
        string ImfpDataServiceUri { get; }
        string SecurePrintDashboardUri { get; }
        string IdentityServiceUri { get; }
        Uri ClientInfoUri { get; }
        int? JobRequestLimit { get; }
        int? NetworkTimeout { get; }

        bool UseCloudAuthentication { get; }

        bool LoadUserInfo { get; }
        string KeyDataPath { get; }
        string CommunicationsConfigPath { get; }
        WebProxy WebProxy { get; }

        bool EnableCommonClientFinishingUI { get; }

        bool IsCloudBasedSiteService { get; }
        bool EnableLDAPSupport { get; }
        bool? EnableCardRegistration { get; }

        bool SecurePrintFailoverForced { get; }
        void SetSecurePrintFailoverForced(bool isSecurePrintFailoverForced);
        string AuthCardTapLabel { get; }
        bool? EnableUiHelp { get; }
    }
}
