/*
 * Settings for a secure printer: admin credentials, free-form custom configuration, last update
 * time, supported finishing options and release method status.
 */
using System;
using System.Collections.Generic;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class SecurePrinterSettingsResponse
    {
        /// <summary>
        /// Credentials and supported options are created at construction, so they are non-null
        /// unless replaced.
        /// </summary>
        public SecurePrinterAdminCredentials AdminCredentials { get; set; } = new SecurePrinterAdminCredentials();
        public object CustomConfiguration { get; set; }

        public DateTime? LastUpdated { get; set; }

        public SecurePrinterSupportedFinishingOptions SupportedFinishingOptions { get; set; } = new SecurePrinterSupportedFinishingOptions();

        public ReleaseMethodsStatus ReleaseMethodsStatus { get; set; }
    }

    public class SecurePrinterAdminCredentials
    {
        public List<string> Passwords { get; set; }
        public string Username { get; set; } = "";

        public string Manufacturer { get; set; }

        public XeroxExtraData XeroxData { get; set; }
    }

    public class SecurePrinterSupportedFinishingOptions
    {
        /// <summary>
        /// All three options default to true, so a fresh instance reports every option as
        /// supported.
        /// </summary>
        public bool? Copies { get; set; } = true;

        public bool? Duplex { get; set; } = true;

        public bool? Mono { get; set; } = true;
    }
}
