/*
 * Turns generic default scan attributes into Ricoh-style values and serializes them as compact
 * JSON with one-element arrays, under the same keys the HP and KM handlers write. All six fields
 * are mapped through lookup tables and overwritten in the caller's DefaultScanAttributes.
 * Fallbacks differ from the KM handler: unknown paper becomes na_letter rather than an automatic
 * size, and unknown quality becomes DPI_200 rather than a 300 dpi value.
 */
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp.Constants;
using System;

namespace Mps.Client.Mfp.Service.Commons.Web.Implementation
{
    public class RicohVendorSpecificDefaultScanOptionHandler : IVendorSpecificDefaultScanOptionHandler
    {
        public bool SupportsVendor(string vendorName)
        {
            // Case-insensitive comparison with Vendor.RICOH's name; a null name gives false.
            return string.Equals(vendorName, Vendor.RICOH.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        public string GetVendorSpecificDefaultScanOption(DefaultScanAttributes defaultScanAttributes)
        {
            RicohDefaultScanOptionsConversion(defaultScanAttributes);
            var ricohDefaultScanOptions = new
            {
                fileType = new string[] { defaultScanAttributes.FileType },
                mediaType = new string[] { defaultScanAttributes.ColorMode },
                paperSize = new string[] { defaultScanAttributes.PaperSize },
                sides = new string[] { defaultScanAttributes.ScanSides },
                quality = new string[] { defaultScanAttributes.Quality },
                orientation = new string[] { defaultScanAttributes.Orientation }
            };
            return JsonConvert.SerializeObject(ricohDefaultScanOptions, Formatting.None);
        }

        /// <summary>
        /// Overwrites every field before serialization, so handling one object twice re-maps mapped
        /// values, e.g. TOP_TO_TOP would then become ONE_SIDE.
        /// </summary>
        private void RicohDefaultScanOptionsConversion(DefaultScanAttributes defaultScanAttributes)
        {
            defaultScanAttributes.FileType = MapFileType(defaultScanAttributes.FileType);
            defaultScanAttributes.ColorMode = MapColorMode(defaultScanAttributes.ColorMode);
            defaultScanAttributes.PaperSize = MapPaperSize(defaultScanAttributes.PaperSize);
            defaultScanAttributes.ScanSides = MapScanSides(defaultScanAttributes.ScanSides);
            defaultScanAttributes.Quality = MapScanQuality(defaultScanAttributes.Quality);
            defaultScanAttributes.Orientation = MapMediaOrientation(defaultScanAttributes.Orientation);
        }

        /// <summary>
        /// JPEG and TIFF take three-letter codes, while PDF/A and unknown or null types fall back
        /// to PDF.
        /// </summary>
        private string MapFileType(string fileType)
        {
            switch (fileType)
            {
                case "PDF": return "PDF";
                case "JPEG": return "JPG";
                case "TIFF": return "TIF";
                case "PDF/A": return "PDF";
                default: return "PDF";
            }
        }

        /// <summary>
        /// Unknown or null modes fall back to COLOR_TEXT_PHOTO, the same value Color gets.
        /// </summary>
        private string MapColorMode(string colorMode)
        {
            switch (colorMode)
            {
                case "Grayscale": return "GRAYSCALE";
                case "Mono": return "MONOCHROME_TEXT_PHOTO";
                case "Color": return "COLOR_TEXT_PHOTO";
                default: return "COLOR_TEXT_PHOTO";
            }
        }

        /// <summary>
        /// Ledger maps to size_11x17 rather than a named size; any unknown size becomes na_letter.
        /// </summary>
        private string MapPaperSize(string paperSize)
        {
            switch (paperSize)
            {
                case "A4": return "iso_a4";
                case "A3": return "iso_a3";
                case "Letter": return "na_letter";
                case "Ledger": return "size_11x17";
                case "Legal": return "na_legal";
                default: return "na_letter";
            }
        }

        /// <summary>
        /// DoubleSided maps to TOP_TO_TOP; all other input, null included, becomes ONE_SIDE.
        /// </summary>
        private string MapScanSides(string scanSides)
        {
            switch (scanSides)
            {
                case "SingleSided": return "ONE_SIDE";
                case "DoubleSided": return "TOP_TO_TOP";
                default: return "ONE_SIDE";
            }
        }

        /// <summary>
        /// Unknown quality falls to DPI_200, the lowest listed, not to Medium's DPI_300.
        /// </summary>
        private string MapScanQuality(string quality)
        {
            switch (quality)
            {
                case "High": return "DPI_600";
                case "Medium": return "DPI_300";
                case "Low": return "DPI_200";
                default: return "DPI_200";
            }
        }

        /// <summary>
        /// Unknown orientation defaults to portrait, whereas the KM handler sends auto.
        /// </summary>
        private string MapMediaOrientation(string orientation)
        {
            switch(orientation)
            {
                case "Portrait": return "portrait";
                case "Landscape": return "landscape";
                default: return "portrait";
            }
        }
    }
}
