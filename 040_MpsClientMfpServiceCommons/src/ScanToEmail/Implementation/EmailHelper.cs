using System.Threading.Tasks;
using System.Web;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using System.Collections.Generic;
using System;
using System.IO;

namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.Implementation
{
    /// <summary>
    /// This class is Scan to Mail helper class that handles file size checking and file operations.
    /// </summary>
    public class EmailHelper : IEmailHelper
    {
        private readonly ILogProvider _logger;
        private readonly IClientStateSettingsResolver _clientStateSettingsResolver;


        /// <summary>
        /// The constructor accepts dependencies and sets them in the object properties
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="clientStateSettingsResolver"></param>
        public EmailHelper(ILogProvider logger, IClientStateSettingsResolver clientStateSettingsResolver)
        {
            _logger = logger;
            _clientStateSettingsResolver = clientStateSettingsResolver;
        }

        /// <summary>
        /// This function decodes an input html encoded string.
        /// </summary>
        /// <param name="encodedString"></param>
        public string DecodeHtmlEncodedString(string encodedString)
        {
            return HttpUtility.HtmlDecode(encodedString);
        }

        /// <summary>
        /// Check for parameter null or empty.
        /// Encapsulates both checks in a single function.
        /// </summary>
        /// <param name="methodName"></param>
        /// <param name="args"></param>
        public void CheckForNullOrEmpty(string methodName, params (object value, string name)[] args)
        {
            foreach (var arg in args)
            {
                if (arg.value == null)
                {
                    throw new ArgumentNullException(methodName + ": " + arg.name + " cannot be null.");
                }
                if (arg.value is string str && string.IsNullOrEmpty(str))
                {
                    throw new ArgumentException(methodName + ": " + arg.name + " cannot be empty.");
                }

            }
        }
        
        /// <summary>
        /// This function checks if the scanned file size exceedes the 
        /// maximum allowed file size.
        /// </summary>
        /// <param name="fileStreamList"></param>
        /// <param name="customerId"></param>
        /// <param name="assetId"></param>
        public async Task<bool> IsFileSizeExceeded(List<string> fileStreamList, Guid customerId, Guid assetId)
        {
            // Get Tenant specific file size limit
            var scanToEmailSettings = await _clientStateSettingsResolver.GetScanToEmailSettingsAsync(customerId, assetId);
            // As in the stream overloads, null settings give a null limit.
            int? maximumFileSize = scanToEmailSettings?.MaximumFileSize;
            long byteCount = 0;

            // An empty list gives a total of 0, which exceeds no non-negative limit.
            for (int i = 0; i < fileStreamList.Count; i++)
            {
                // Each entry is Base64 text, so the decoded length is counted rather than the
                // string length; 4 Base64 characters decode to 3 bytes. Malformed Base64 throws
                // FormatException, which this method does not catch.
                var imgBytes = Convert.FromBase64String(fileStreamList[i]);
                byteCount += imgBytes.Length;
            }
            // Comparing long with int? lifts the operator: when MaximumFileSize is null the
            // comparison is false, so a missing limit never counts as exceeded. A null settings
            // object likewise yields a null limit.
            if (byteCount > maximumFileSize)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function checks if the total file size of streams exceeds the maximum allowed.
        /// </summary>
        public async Task<bool> IsFileSizeExceededForStreams(List<Stream> fileStreams, Guid customerId, Guid assetId)
        {
            try
            {
                // Get Tenant specific file size limit
                var scanToEmailSettings = await _clientStateSettingsResolver.GetScanToEmailSettingsAsync(customerId, assetId);

                // No configured limit means no limit, so the check reports "not exceeded" instead
                // of blocking the scan.
                if (scanToEmailSettings?.MaximumFileSize == null)
                {
                    return false;
                }

                // Calculate total size of all streams
                long totalBytes = 0;
                foreach (var stream in fileStreams)
                {
                    // Stream.Length throws NotSupportedException for non-seekable streams; the
                    // catch below then reports "not exceeded", so such files pass the check.
                    totalBytes += stream.Length;
                }

                _logger.Runtime.LogVerbose(Vendor.Mps, $"[{nameof(EmailHelper)}.{nameof(IsFileSizeExceededForStreams)}] Total file size: {totalBytes} bytes, Maximum allowed: {scanToEmailSettings.MaximumFileSize} bytes");
                
                return totalBytes > scanToEmailSettings.MaximumFileSize;
            }
            catch (Exception ex)
            {
                // Any failure, including a throwing settings lookup, is logged and treated as
                // within the limit, letting delivery go ahead rather than failing the job.
                _logger.Runtime.LogError(Vendor.Mps, $"[EmailHelper.IsFileSizeExceededForStreams] Error checking file size: {ex.Message}", ex);
                return false;
            }
        }

        /// <summary>
        /// Checks if the total bytes across all parts or sessions exceeds the configured maximum.
        /// </summary>
        public async Task<bool> IsTotalFileSizeExceeded(long totalBytes, Guid customerId, Guid assetId)
        {
            try
            {
                // The caller supplies the already summed byte count, so sizes can be accumulated
                // across several parts or sessions before one check.
                var scanToEmailSettings = await _clientStateSettingsResolver.GetScanToEmailSettingsAsync(customerId, assetId);

                if (scanToEmailSettings?.MaximumFileSize == null)
                {
                    return false;
                }

                _logger.Runtime.LogVerbose(Vendor.Mps, $"[{nameof(EmailHelper)}.{nameof(IsTotalFileSizeExceeded)}] Total file size: {totalBytes} bytes, Maximum allowed: {scanToEmailSettings.MaximumFileSize} bytes");

                return totalBytes > scanToEmailSettings.MaximumFileSize;
            }
            catch (Exception ex)
            {
                // As with the stream overload, errors fall back to "not exceeded".
                _logger.Runtime.LogError(Vendor.Mps, $"[EmailHelper.IsTotalFileSizeExceeded] Error checking file size: {ex.Message}", ex);
                return false;
            }
        }
    }
}
