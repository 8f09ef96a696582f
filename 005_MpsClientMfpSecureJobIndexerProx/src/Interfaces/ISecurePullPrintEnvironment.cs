namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    /// <summary>
    /// Settings for this site; nullable flags leave the choice of default to the consumer.
    /// </summary>
    public interface ISecurePullPrintEnvironment
    {
        /// <summary>
        /// URI of SPP DataService endpoint.
        /// </summary>
        string ImfpDataServiceUri { get; }

        string SecurePrintDashboardUri { get; }

        /// <summary>
        /// URI of SPP Identity service endpoint.
        /// </summary>
        string IdentityServiceUri { get; }

        Uri ClientInfoUri { get; }

        /// <summary>
        /// Number of pages of the print job to retrieve at one time.
        /// </summary>
        int? JobRequestLimit { get; }

        /// <summary>
        /// Null means no timeout is configured here.
        /// </summary>
        int? NetworkTimeout { get; }

        /// <summary>
        /// Indicates if service should use cloud authentication.
        /// </summary>
        bool UseCloudAuthentication { get; }

        /// <summary>
        /// Indicates if service should load user-info.
        /// </summary>
        bool LoadUserInfo { get; }

        /// <summary>
        /// Device registration
        /// </summary>
        string KeyDataPath { get; }

        string CommunicationsConfigPath { get; }

        System.Net.WebProxy WebProxy { get; }

        /// <summary>
        /// Wether the common client finishing UI should be enabled for Authentication and Authorization scenarios. Defaults to true.
        /// </summary>
        bool EnableCommonClientFinishingUI { get; }

        /// <summary>
        /// Indicates if this is a Cloud based site service. Defaults to false.
        /// </summary>
        bool IsCloudBasedSiteService { get; }

        bool EnableLDAPSupport { get; }

        /// <summary>
        /// Indicates if Customer has enabled Card Registration. By default Customer will be enabled for Card registration.
        /// </summary>
        bool? EnableCardRegistration { get; }

        /// <summary>
        /// Indicates whether to poll the Device for Card Reader registration status when the previous register resulted an unauthenticated error.
        /// By default the polling will be enabled.
        /// Added as a contigency feature flag to allow customers to disable polling if it causes undesired behavior.
        /// </summary>
        bool? PollRetryCardReaderRegistration { get; }

        /// <summary>
        /// Used for testing cloud failovers in secure jobs
        /// </summary>
        bool SecurePrintFailoverForced { get; }

        string AuthCardTapLabel { get; }

        bool? EnableUiHelp { get; }
        bool? LocalLoginAttemptLoggingEnable { get; }
        string AuthUrl { get; }

        /// <summary>
        /// Failover can be forced at run time, and SecurePrintFailoverForced then reports the new
        /// value.
        /// </summary>
        void SetSecurePrintFailoverForced(bool isSecurePrintFailoverForced);

        bool? DisableXeroxSNMPSpeedImprovement { get; }

        bool? HpAccessoriesLocalCardSwipeImprovement { get; }
        bool? Mfp24CardTypeMissingErrorCorrection { get; }

        /// <summary>
        /// Disables default logout callback workflow
        /// </summary>
        bool? HpCallbackLogoutDisabled { get; }
        /// <summary>
        /// Disables default login callback workflow
        /// </summary>
        bool? HpCallbackLoginDisabled { get; }

        /// <summary>
        /// Null when no customer branding is set.
        /// </summary>
        string? CustomerBranding { get; }
    }
}
