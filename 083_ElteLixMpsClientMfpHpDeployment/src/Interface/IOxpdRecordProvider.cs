/*
 * Contract that supplies the default OXPd records and configurations for registration: top-level
 * button, statistics agent, owned accessory, authentication agent and callback agent. It also
 * supplies proxy configurations for quota and authorization.
 */
using OXPd.Service.Accessories;
using OXPd.Service.Authentication;
using OXPd.Service.Authorization;
using OXPd.Service.Quota;
using OXPd.Service.Statistics;
using OXPd.Service.UIConfiguration;
using Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface
{
    public interface IOxpdRecordProvider
    {
        TopLevelButtonRecord GetDefaultTopLevelButtonRecord();
        StatisticsAgentRecord GetDefaultStatisticsRecord();
        /// <summary>
        /// Quota and Authorization both define a ProxyConfiguration, so each one is written with
        /// its full namespace.
        /// </summary>
        global::OXPd.Service.Quota.ProxyConfiguration GetDefaultQuotaProxyConfiguration();
        OwnedAccessoryRecord GetDefaultOwnedAccessoryRecord();
        AuthenticationAgentRecord GetDefaultAuthenticationAgentRecord();
        global::OXPd.Service.Authorization.ProxyConfiguration GetDefaultAuthorizationProxyConfiguration();
        CallbackAgentConfiguration GetDefaultCallbackAgentConfiguration();
    }
}
