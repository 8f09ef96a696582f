#nullable enable
using System.Collections.Generic;
using System.Linq;

namespace Mps.Client.Mfp.Service.Commons.Helpers
{
    /// <summary>
    /// Answers which device vendors support which features. Vendor keys are lowercase strings such
    /// as "hp" or "km".
    /// </summary>
    public static class VendorFeatureSupportHelper
    {
        /// <summary>
        /// Only these vendors show a device button for releasing held jobs.
        /// </summary>
        private static readonly List<string> _pullPrintSupportedVendors = new List<string>
        {
            "hp",
            "ricoh"
        };

        private static readonly List<string> _passCodeSupportedVendors = new List<string>
        {
            "hp",
            "km",
            "canon",
            "lexmark",
            "solvimex",
            "xerox",
            "ricoh",
            "hpworkpath"
        };

        private static readonly List<string> _signalRSupportedVendors = new List<string>
        {
            "hp",
            "km"
        };

        private static readonly List<string> _scanToSupportedVendors = new List<string>
        {
            "hp",
            "km",
            "ricoh",
            "solvimex",
            "xerox"
        };

        private static readonly List<string> _qrSignInFeatureSupportedVendor = new List<string>
        {
            "hp",
            "solvimex"
        };


        // Note - while it would be preferable to use the "Vendor" enum for accessing these functions, putting these functions in the mps-client-mfp-lib-commons project created a circular dependency for that project, so instead we use strings.

        /// <summary>
        /// Determines whether the current vendor supports pull print.  Pull print support means that the user can click a button to release Secure Print jobs on the device, as opposed to the user going to the web page to release jobs.
        /// </summary>
        /// <returns>true if the current vendor supports pull print; otherwise, false</returns>
        public static bool GetPullPrintAvailableForMFP(string vendor)
        {
            // The match is exact and case-sensitive, so "HP" returns false, and so does a null
            // vendor.
            return _pullPrintSupportedVendors.Contains(vendor);
        }

        public static bool GetPassCodeAvailableForMFP(string vendor)
        {
            return _passCodeSupportedVendors.Contains(vendor);
        }

        public static bool GetSignalRAvailableForMFP(string vendor)
        {
            return _signalRSupportedVendors.Contains(vendor);
        }

        public static bool GetScanToAvailableForMFP(string vendor)
        {
            return _scanToSupportedVendors.Contains(vendor);
        }

        /// <summary>
        /// Unlike the other checks, this one ignores case, so "HP" and "Solvimex" both match. A null
        /// or empty vendor returns false before any comparison.
        /// </summary>
        public static bool GetQrSignInAvailableForMFP(string vendor)
        {
            if (string.IsNullOrEmpty(vendor))
            {
                return false;
            }
            return _qrSignInFeatureSupportedVendor.Any(supportedVendor => supportedVendor.Equals(vendor, System.StringComparison.OrdinalIgnoreCase));

        }
    }
}
