/*
 * Builds the default scan settings JSON for Canon devices. SupportsVendor selects this handler by
 * vendor name. GetVendorSpecificDefaultScanOption passes each generic attribute through its own
 * mapping to a Canon value and wraps each result in a one-element array.
 */
using System;
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.Service.Commons.Web.Implementation
{
    public class CanonVendorSpecificDefaultScanOptionHandler : IVendorSpecificDefaultScanOptionHandler
    {
        /// <summary>
        /// Compares case-insensitively against the enum member's name, so "canon" and "CANON" both
        /// match.
        /// </summary>
        public bool SupportsVendor(string vendorName) =>
            string.Equals(vendorName, Vendor.Canon.ToString(), StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Example: FileType "JPEG", Quality "High" and the other fields null give
        /// {"filetype":["FORMAT_JPEG"],"colorMode":["COLOR_MODE_COLOR"],...,"resolution":["600x600"],...}.
        /// The JSON names come from the anonymous object exactly as written.
        /// </summary>
        public string GetVendorSpecificDefaultScanOption(DefaultScanAttributes defaultScanAttributes) =>
            JsonConvert.SerializeObject(new
            {
                filetype = new[] { MapFileType(defaultScanAttributes.FileType) },
                colorMode = new[] { MapColorMode(defaultScanAttributes.ColorMode) },
                mediaSizeName = new[] { MapPaperSize(defaultScanAttributes.PaperSize) },
                plex = new[] { MapScanSides(defaultScanAttributes.ScanSides) },
                resolution = new[] { MapScanQuality(defaultScanAttributes.Quality) },
                orientation = new[] { MapMediaOrientation(defaultScanAttributes.Orientation) }
            });

        private string MapFileType(string fileType)
        {
            // Matches are exact and case-sensitive. As in every mapper in this class, "pdf", null
            // or any unknown value falls to the default.
            switch (fileType)
            {
                case "PDF":
                    return "FORMAT_PDF";
                case "JPEG":
                    return "FORMAT_JPEG";
                case "TIFF":
                    return "FORMAT_TIFF";
                default:
                    return "FORMAT_PDF";
            }
        }

        private static string MapColorMode(string colorMode)
        {
            switch (colorMode)
            {
                case "Color":
                    return "COLOR_MODE_COLOR";
                case "Mono":
                    return "COLOR_MODE_MONO";
                default:
                    return "COLOR_MODE_COLOR";
            }
        }

        /// <summary>
        /// Only three sizes are known; A4 or any other name becomes Letter.
        /// </summary>
        private string MapPaperSize(string paperSize)
        {
            switch (paperSize)
            {
                case "Ledger":
                    return "SIZE_LEDGER";
                case "Letter":
                    return "SIZE_NA_LETTER";
                case "Legal":
                    return "SIZE_NA_LEGAL";
                default:
                    return "SIZE_NA_LETTER";
            }
        }

        /// <summary>
        /// DoubleSided is the only value that produces duplex.
        /// </summary>
        private static string MapScanSides(string scanSides)
        {
            switch (scanSides)
            {
                case "SingleSided":
                    return "PLEX_SIMPLEX";
                case "DoubleSided":
                    return "PLEX_DUPLEX";
                default:
                    return "PLEX_SIMPLEX";
            }
        }

        /// <summary>
        /// Unknown values and Medium both give 300x300, so a missing quality looks the same as
        /// Medium in the output.
        /// </summary>
        private static string MapScanQuality(string quality)
        {
            switch (quality)
            {
                case "Low":
                    return "200x200";
                case "Medium":
                    return "300x300";
                case "High":
                    return "600x600";
                default:
                    return "300x300";
            }
        }

        private static string MapMediaOrientation(string orientation)
        {
            // Landscape maps to short-edge feed, while Portrait, like any other value, maps to
            // long-edge feed.
            switch (orientation)
            {
                case "Landscape":
                    return "ORIENTATION_SHORT_EDGE_FEED";
                case "Portrait":
                    return "ORIENTATION_LONG_EDGE_FEED";
                default:
                    return "ORIENTATION_LONG_EDGE_FEED";
            }
        }
    }
}
