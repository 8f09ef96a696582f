using ElteLix.Mps.Client.Mfp.Constants;
using System;
using System.Text.RegularExpressions;

namespace Mps.Client.Mfp.Service.Commons.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Accepts string of assetId or assetId_IpAdress. Returns only assetId.
        /// </summary>
        public static string ExtractAssetId(this string assetString)
        {
            // Asset can now be jsut asset guid or assetId_Ipaddress from iMfp device.
            return assetString?.Split('_')[0];
        }

        /// <summary>
        /// Accepts string of vendor as string. Returns enum vendors.
        /// All comparions are made without case checking.
        /// </summary>
        public static Vendor ToVendor(this string vendorString)
        {
            // A null or unknown string falls through to Vendor.Generic and never throws.
            if (vendorString != null)
            {
                // These are the same lowercase keys used in VendorFeatureSupportHelper, but here
                // the comparison ignores case.
                if (vendorString.Equals("hp", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    return Vendor.Hp;
                }
                if (vendorString.Equals("km", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    return Vendor.Dradevio;
                }
                if (vendorString.Equals("ricoh", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    return Vendor.Ricoh;
                }
                if (vendorString.Equals("canon", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    return Vendor.Canon;
                }
                if (vendorString.Equals("lexmark", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    return Vendor.Lexmark;
                }
                if (vendorString.Equals("xerox", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    return Vendor.Xerox;
                }
                if (vendorString.Equals("solvimex", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    return Vendor.Solvimex;
                }
                if (vendorString.Equals("hpworkpath", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    return Vendor.HpWorkpath;
                }
            }

            // return default vendor type
            return Vendor.Generic;
        }

        /// <summary>
        /// Removes line and paragraph separators without putting anything in their place, so
        /// "a\r\nb" becomes "ab".
        /// </summary>
        public static string FlattenLineSeparatedString(this string spacedString)
        {
            // If the input is null, Regex.Replace throws and the method returns null, so callers
            // must handle a null result.
            try
            {
                // We'll use this as a replacement for characters we do not suppport.
                string subString = @"[\u000A\u000B\u000C\u000D\u2028\u2029\u0085]+";

                // We're removing a few of the newline characters that would cause a crash if we do ToString on it. This regex handles it.
                return Regex.Replace(spacedString, subString, string.Empty);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
