/*
 * Contract for HP deployment settings. For each service (accessories, authentication,
 * authorization, statistics, quota, print release) it pairs a flag choosing a custom port with the
 * port number. It also covers OXPd utilities logging, a card reader override with its VID and PID,
 * a minimum firmware version and print security, plus the InitializeHpSettings loader.
 */
namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface
{
    public interface IHpSettings
    {
        bool UseAccessoriesCustomPort {get; set;}
        int AccessoriesCustomPort {get; set;} 
        bool UseAuthenticationCustomPort { get; set; } 
        int AuthenticationCustomPort { get; set; } 
        bool UseAuthorizationCustomPort { get; set; } 
        int AuthorizationCustomPort { get; set; } 
        bool UseStatisticsCustomPort { get; set; } 
        int StatisticsCustomPort { get; set; } 
        bool UseQuotaCustomPort { get; set; } 
        int QuotaCustomPort { get; set; } 
        bool UsePrintReleaseCustomPort { get; set; } 
        int PrintReleaseCustomPort { get; set; } 
        bool EnableOxpdUtilsLogging { get; set; } 
        bool CardReaderOverride { get; set; } 
        int CardReaderVid { get; set; } 
        int CardReaderPid { get; set; }
        string MinFirmwareVersion { get; set; }
        /// <summary>
        /// Nullable, so an unset value stays distinct from an explicit false.
        /// </summary>
        bool? SecureOnlyPrint { get; set; }

        void InitializeHpSettings();
    }
}
