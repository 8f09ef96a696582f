/*
 * Turns generic default scan attributes into KM-style values and serializes them as compact JSON,
 * each value in a one-element array. All six fields go through lookup tables, each with a
 * fallback, so unrecognized or null input still yields a value. The mapped values overwrite the
 * caller's DefaultScanAttributes in place before serialization.
 */
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp.Constants;
using System;

namespace Mps.Client.Mfp.Service.Commons.Web.Implementation
{
    public class KmVendorSpecificDefaultScanOptionHandler : IVendorSpecificDefaultScanOptionHandler
    {
        public bool SupportsVendor(string vendorName)
        {
            // Case-insensitive comparison with Vendor.KM's name.
            return string.Equals(vendorName, Vendor.KM.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        public string GetVendorSpecificDefaultScanOption(DefaultScanAttributes defaultScanAttributes)
        {
            KmDefaultScanOptionsConversion(defaultScanAttributes);
            // Key names match the HP and Ricoh handlers, so consumers read the same JSON keys
            // whatever the vendor.
            var kmDefaultScanOptions = new
            {
                fileType = new string[] { defaultScanAttributes.FileType },
                mediaType = new string[] { defaultScanAttributes.ColorMode },
                paperSize = new string[] { defaultScanAttributes.PaperSize },
                sides = new string[] { defaultScanAttributes.ScanSides },
                quality = new string[] { defaultScanAttributes.Quality },
                orientation = new string[] { defaultScanAttributes.Orientation }
            };
            return JsonConvert.SerializeObject(kmDefaultScanOptions, Formatting.None);
        }

        /// <summary>
        /// Every field is reassigned, so running this twice on one object would re-map already
        /// mapped values into their fallbacks.
        /// </summary>
        private void KmDefaultScanOptionsConversion(DefaultScanAttributes defaultScanAttributes)
        {
            defaultScanAttributes.FileType = MapFileType(defaultScanAttributes.FileType);
            defaultScanAttributes.Orientation = MapMediaOrientation(defaultScanAttributes.Orientation);
            defaultScanAttributes.PaperSize = MapPaperSize(defaultScanAttributes.PaperSize);
            defaultScanAttributes.ColorMode = MapColorMode(defaultScanAttributes.ColorMode);
            defaultScanAttributes.ScanSides = MapScanSides(defaultScanAttributes.ScanSides);
            defaultScanAttributes.Quality = MapQuality(defaultScanAttributes.Quality);
        }

        /// <summary>
        /// PDF/A has no separate output and collapses to Pdf, as does any unknown or null type.
        /// </summary>
        private static string MapFileType(string fileType)
        {
            switch (fileType)
            {
                case "PDF": return "Pdf";
                case "JPEG": return "Jpeg";
                case "TIFF": return "Tiff";
                case "PDF/A": return "Pdf";
                default: return "Pdf";
            }
        }

        /// <summary>
        /// The five named sizes gain a Sef suffix, e.g. A4 gives A4Sef; anything else becomes Auto
        /// rather than a fixed size.
        /// </summary>
        private static string MapPaperSize(string paperSize)
        {
            switch (paperSize)
            {
                case "A4": return "A4Sef";
                case "A3": return "A3Sef";
                case "Letter": return "LetterSef";
                case "Ledger": return "LedgerSef";
                case "Legal": return "LegalSef";
                default: return "Auto";
            }
        }

        /// <summary>
        /// Unrecognized or null modes default to FullColor.
        /// </summary>
        private static string MapColorMode(string colorMode)
        {
            switch (colorMode)
            {
                case "Color": return "FullColor";
                case "Mono": return "Black";
                case "Grayscale": return "GrayScale";
                default: return "FullColor";
            }
        }

        /// <summary>
        /// Medium and unknown qualities both map to Dpi300x300.
        /// </summary>
        private static string MapQuality(string quality)
        {
            switch (quality)
            {
                case "Low": return "Dpi200x200";
                case "Medium": return "Dpi300x300";
                case "High": return "Dpi600x600";
                default: return "Dpi300x300";
            }
        }

        /// <summary>
        /// Only DoubleSided yields Duplex; everything else scans one side.
        /// </summary>
        private static string MapScanSides(string scanSides)
        {
            switch (scanSides)
            {
                case "SingleSided": return "Simplex";
                case "DoubleSided": return "Duplex";
                default: return "Simplex";
            }
        }

        /// <summary>
        /// These values are lower-case, unlike the other mapped values, and unknown input becomes
        /// auto.
        /// </summary>
        private static string MapMediaOrientation(string orientation)
        {
            switch (orientation)
            {
                case "Landscape": return "landscape";
                case "Portrait": return "portrait";
                default: return "auto";
            }
        }
    }
}
