using System.Collections.Generic;

namespace Evritro.MpsClientMfpLibCommons.Commons.Helper
{
    /// <summary>
    /// Vendor ids are matched with List.Contains, which is an exact, case-sensitive comparison:
    /// "HP" or " hp" returns false, and a null vendor returns false.
    /// </summary>
    public static class VendorFeatureSupportHelper
    {
        private static List<string> _pullPrintSupportedVendors = new List<string>() {
                "hp"
        };

        private static List<string> _passCodeSupportedVendors = new List<string>() {
                "hp",
                "km",
                "canon",
                "lexmark",
                "solvimex",
                "xerox",
                "ricoh",
                "hpworkpath"
        };

        private static List<string> _signalRSupportedVendors = new List<string>() {
                "hp",
                "km"
        };

        /// <summary>
        /// Only "hp" qualifies for pull print.
        /// </summary>
        public static bool GetPullPrintAvailableForMFP(string vendor)
        {
            return _pullPrintSupportedVendors.Contains(vendor);
        }

        public static bool GetPassCodeAvailableForMFP(string vendor)
        {
            return _passCodeSupportedVendors.Contains(vendor);
        }

        /// <summary>
        /// Only "hp" and "km" qualify for SignalR.
        /// </summary>
        public static bool GetSignalRAvailableForMFP(string vendor)
        {
            return _signalRSupportedVendors.Contains(vendor);
        }
    }
}
