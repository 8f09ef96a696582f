/*
 * SMTP settings: a nullable switch for loading configuration from file, plus the scan-to-email
 * settings.
 */
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface ISmtpConfigurationEnvironment
    {
        bool? FetchSmtpConfigurationFromFileEnabled { get; }

        ScanToEmailSettings ScanToEmailSettings { get; }
    }
}
