/*
 * Builds the default scan options JSON for a device: it reads the customer's defaults for the
 * asset from ISppSettingsService, hands them to the first injected handler that claims the vendor,
 * and otherwise serialises the values unchanged. Handlers such as the Xerox and Solvimex ones map
 * the values to vendor names and emit the same six list keys.
 */
using System;
using System.Collections.Generic;
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.Web.Implementation
{
    public class VendorSpecificDefaultScanOptionProvider : IVendorSpecificDefaultScanOptionProvider
    {
        /// <summary>
        /// Order of enumeration decides which handler wins when more than one supports a vendor.
        /// </summary>
        private IEnumerable<IVendorSpecificDefaultScanOptionHandler> _providers;

        private readonly ISppSettingsService _sppSettingsService;
        private readonly ILogProvider _logger;

        public VendorSpecificDefaultScanOptionProvider(IEnumerable<IVendorSpecificDefaultScanOptionHandler> providers,
            ISppSettingsService sppSettingsService,
            ILogProvider logger)
        {
            _providers = providers;
            _sppSettingsService = sppSettingsService;
            _logger = logger;
        }

        /// <summary>
        /// Gets the vendor specific default scan option.
        /// </summary>
        /// <param name="customerId">Customer Id.</param>
        /// <param name="vendor">Vendor Name.</param>
        /// <param name="assetId">Asset Id.</param>
        public string GetVendorSpecificDefaultScanOption(Guid customerId, string vendor, Guid assetId)
        {
            // Prefix used in both the verbose and the error log entries.
            var msgPreFix = $"{nameof(VendorSpecificDefaultScanOptionProvider)}.{nameof(GetVendorSpecificDefaultScanOption)}";
            _logger.Runtime.LogVerbose(Vendor.Default, $"[{msgPreFix}]: called.");

            // Stays empty when the settings service returns null, so the caller gets an empty
            // string rather than null.
            string scanAttributes = string.Empty;

            try
            {
                // .Result blocks the calling thread until the settings call completes; a fault
                // surfaces as an AggregateException and lands in the catch below.
                var scanOptions = _sppSettingsService.GetScanDefaultOptionsAsync(customerId, assetId).Result;
                if (scanOptions != null)
                {
                    var defaultScanAttributes = new DefaultScanAttributes
                    {
                        ColorMode = scanOptions.ColorMode,
                        Quality = scanOptions.Quality,
                        Orientation = scanOptions.Orientation,
                        PaperSize = scanOptions.PaperSize,
                        FileType = scanOptions.FileType,
                        ScanSides = scanOptions.ScanSides
                    };

                    // Handlers receive the attributes object itself and overwrite its fields with
                    // mapped values.
                    foreach (IVendorSpecificDefaultScanOptionHandler vendorSpecificDefaultSetting in _providers)
                    {
                        if (vendorSpecificDefaultSetting.SupportsVendor(vendor))
                        {
                            return vendorSpecificDefaultSetting.GetVendorSpecificDefaultScanOption(defaultScanAttributes);
                        }
                    }

                    // Fallback keeps the stored values, so ColorMode "Color" becomes
                    // {"colorSpaceList":["Color"],...} with no vendor mapping.
                    scanAttributes = JsonConvert.SerializeObject(
                        new
                        {
                            colorSpaceList = new string[] { defaultScanAttributes.ColorMode },
                            fileTypeList = new string[] { defaultScanAttributes.FileType },
                            mediaSizeList = new string[] { defaultScanAttributes.PaperSize },
                            SidesList = new string[] { defaultScanAttributes.ScanSides },
                            qualityList = new string[] { defaultScanAttributes.Quality },
                            orientationList = new string[] { defaultScanAttributes.Orientation }
                        }, Formatting.None);
                }

                return scanAttributes;
            }
            catch (Exception ex)
            {
                // Null, not an empty string, marks a failure, so callers can tell it apart from
                // missing defaults.
                _logger.Runtime.LogError(Vendor.Default, ex, $"Exception caught in: [{msgPreFix}]");
                return null;
            }
        }
    }
}
