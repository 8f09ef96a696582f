using Mps.Client.Mfp.Xerox.Utils.Interface;
using Mps.Client.Mfp.Xerox.Utils.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace Mps.Client.Mfp.Xerox.Utils
{
    /// <summary>
    /// Description:    JBA Client interface for XROSv4 and above for Xerox Office
    /// </summary>
    public class JbaClient : IJbaClient
    {
        #region Constants
        private const string BASE_URL = "https://{0}:{1}/acct/";

        /// <summary>
        /// Shared device lock dictionary - ensures all instances on same device block each other
        /// </summary>
        private static readonly ConcurrentDictionary<string, DeviceLockEntry> _deviceLocks = new ConcurrentDictionary<string, DeviceLockEntry>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Time after which a lock entry is considered stale and eligible for cleanup
        /// </summary>
        private static readonly TimeSpan _lockExpiry = TimeSpan.FromHours(1);

        /// <summary>
        /// Track last cleanup time to avoid cleaning up too frequently
        /// </summary>
        private static DateTime _lastCleanupTime = DateTime.UtcNow;
        
        /// <summary>
        /// Minimum interval between cleanup operations (in minutes)
        /// </summary>
        private static readonly TimeSpan _cleanupInterval = TimeSpan.FromMinutes(5);

        /// <summary>
        /// Cleanup lock to prevent concurrent cleanup operations (not device-specific)
        /// </summary>
        private static readonly object _cleanupLock = new object();
        #endregion

        #region Fields
        private string _endpointURL;
        private string _deviceAddress;
        private int _port;
        private ILogProvider _logger;
        private string _lockKey; // Device address for consistent locking
        #endregion

        #region Constructor
        /// <summary>
        /// Device constructor
        /// </summary>
        /// <param name="logger">Logger</param>
        /// <param name="deviceAddress">Device endpoint address</param>
        /// <param name="port">Device JBA port</param>
        public JbaClient(ILogProvider logger, string deviceAddress, int port)
        {
            _logger = logger;
            _endpointURL = string.Format(BASE_URL, deviceAddress, port);
            _deviceAddress = deviceAddress;
            _port = port;
            _lockKey = deviceAddress; // Device-specific lock key

            // Platform components should not be registered as singletons and instead created as required
            // Normally when this constructor is called it is because the JbaClient instance is about to be used
            // Hence mark the associated DeviceLockEntry as being used so that it will not expire
            _deviceLocks.AddOrUpdate(deviceAddress, new DeviceLockEntry(), (key, existing) =>
            {
                existing.LastUsed = DateTime.UtcNow;
                return existing;
            });

            // Trigger cleanup of stale locks periodically (non-blocking)
            CleanupStaleLocks();
        }
        #endregion

        #region IJbaClient interface implementation
        public bool IsConnected { get; private set; }
        public bool Connect()
        {
            try
            {
                _logger.Deployment.LogVerbose(Vendor.Xerox, $"[{nameof(JbaClient)}.{nameof(Connect)}] Trying to connect JBA client");
                // Cache JBA URL for future usage
                _endpointURL = string.Format(BASE_URL, _deviceAddress, _port);

                // Purge any outstanding jobs that are unrecorded
                var purged = Purge(out _);

                // Set the state
                IsConnected = purged;
            }
            catch (Exception e)
            {
                IsConnected = false;
                _logger.Deployment.LogError(Vendor.Xerox, e, $"[{nameof(JbaClient)}.{nameof(Connect)}] Could not connect to JBA on device {_deviceAddress}");
            }

            if (IsConnected)
            {
                _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(JbaClient)}.{nameof(Connect)}] Device JBA server connected at {_endpointURL}");
            }

            return IsConnected;
        }

        /// <summary>
        /// Marks identified (complete) to be unpopulated and deletes any unidentified
        /// </summary>
        /// <returns>String with data for unidentified.</returns>
        public string Purge()
        {
            _logger.Deployment.LogVerbose(Vendor.Xerox, $"+[{nameof(JbaClient)}.{nameof(Purge)}]");

            string response = "";
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(_endpointURL + "purge");
                request.ServerCertificateValidationCallback += (sender, certificate, chain, sslPolicyErrors) => { return true; };

                request.ContentType= "application/xrx-acct-data";
                
                var responseStream = request.GetResponse().GetResponseStream();
                using (var inStream = new StreamReader(responseStream))
                {
                    response = inStream.ReadToEnd().Trim();
                }

                _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(JbaClient)}.{nameof(Purge)}] Success: purged JBA records on {_endpointURL}");
            }
            catch(Exception e)
            {
                _logger.Deployment.LogError(Vendor.Xerox, e, $"[{nameof(JbaClient)}.{nameof(Purge)}] Failure: could not purge JBA records on device {_deviceAddress} using endpoint {_endpointURL}");
            }

            _logger.Deployment.LogVerbose(Vendor.Xerox, $"-[{nameof(JbaClient)}.{nameof(Purge)}]");
            return response;
        }

        /// <summary>
        /// Marks identified (complete) to be unpopulated and deletes any unidentified
        /// </summary>
        /// <param name="purgeResult">String with data for unidentified.</param>
        /// <returns>true if successful, false otherwise</returns>
        private bool Purge(out string purgeResult)
        {
            _logger.Deployment.LogVerbose(Vendor.Xerox, $"+[{nameof(JbaClient)}.{nameof(Purge)}]");

            var isQuerySucceed = false;
            purgeResult = "";

            try
            {
                var request = (HttpWebRequest)WebRequest.Create(_endpointURL + "purge");
                request.ServerCertificateValidationCallback += (sender, certificate, chain, sslPolicyErrors) => { return true; };
                request.ContentType = "application/xrx-acct-data";
                request.Timeout = 30000; // 30 second timeout to prevent abandoned connections
                using var response = request.GetResponse();
                using var inStream = new StreamReader(response.GetResponseStream());

                purgeResult = inStream.ReadToEnd().Trim();
                isQuerySucceed = true;
            }
            catch (WebException ex)
            {
                _logger.Deployment.LogError(Vendor.Xerox, ex, $"[{nameof(JbaClient)}.{nameof(Purge)}] Failure: Could not purge JBA records device {_deviceAddress} using endpoint {_endpointURL}: {ex.Message}");
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.Xerox, ex, $"[{nameof(JbaClient)}.{nameof(Purge)}] Failure: Error purging JBA data");
            }

            _logger.Deployment.LogVerbose(Vendor.Xerox, $"-[{nameof(JbaClient)}.{nameof(Purge)}] Success: {isQuerySucceed}");

            return isQuerySucceed;
        }

        /// <summary>
        /// Check if there are any unhandled jobs. NB: XROSv3: OXPp calls this method. XROSv4: Meip plugin calls this method.
        /// </summary>
        /// <returns></returns>
        public bool HasUnhandledJobs()
        {
            string purgeResult;
            var unhandledRequired = (Purge(out purgeResult) && purgeResult == "1");
            _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(JbaClient)}.{nameof(HasUnhandledJobs)}] Unhandled jobs detected: {unhandledRequired}");
            return unhandledRequired;
        }

        /// <summary>
        /// Retrieve devices JBA data and purge it. NB: XROSv3: OXPp calls this method. XROSv4: Meip plugin calls this method.
        /// </summary>
        /// <returns></returns>
        public List<XeroxJobEvent> GetJobs()
        {
            _logger.Runtime.Log(Vendor.Xerox, $"[{nameof(JbaClient)}.{nameof(GetJobs)}] Waiting for gatekeeper lock");

            // Get the device-specific lock entry
            if (!_deviceLocks.TryGetValue(_lockKey, out var deviceLock))
            {
                _logger.Runtime.LogError(Vendor.Xerox, $"[{nameof(GetJobs)}] Device lock entry not found for {_deviceAddress}. Entry may have been cleaned up.");
                return new List<XeroxJobEvent>();
            }

            lock (deviceLock.Lock)
            {
                _logger.Runtime.Log(Vendor.Xerox, $"[{nameof(JbaClient)}.{nameof(GetJobs)}] Acquired gatekeeper lock");

                // Update last used time for this device lock
                deviceLock.LastUsed = DateTime.UtcNow;

                var xeroxJobs = new List<XeroxJobEvent>();

                if (!HasUnhandledJobs())
                {
                    _logger.Runtime.Log(Vendor.Xerox, $"[{nameof(JbaClient)}.{nameof(GetJobs)}] No unhandled jobs found inside lock. Skipping.");
                    _logger.Runtime.Log(Vendor.Xerox, $"[{nameof(JbaClient)}.{nameof(GetJobs)}] Released device lock on {_deviceAddress}");
                    return xeroxJobs;
                }

                string jbaData;

                if (GetAcct(out jbaData))
                {
                    JbaParser parser = new JbaParser(_logger);
                    xeroxJobs.AddRange(parser.ParseJbaRecord(jbaData));

                    // This purge is tage from the reference code, but it can no longer be relied upon to clear all the records 
                    // The Lock added later is the reason this works now
                    Purge();
                }

                _logger.Runtime.Log(Vendor.Xerox, $"[{nameof(JbaClient)}.{nameof(GetJobs)}] Released gatekeeper lock");

                return xeroxJobs;
            }
        }

        /// <summary>
        /// GetAcct from the Xerox Device
        /// </summary>
        /// <param name="jbaData">string with JBA returned</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool GetAcct(out string jbaData)
        {
            _logger.Runtime.LogVerbose(Vendor.Xerox, $"+[{nameof(JbaClient)}.{nameof(GetAcct)}]");

            jbaData = "";
            bool isQuerySucceed = false;

            try
            {
                var request = (HttpWebRequest)WebRequest.Create(_endpointURL + "get_acct");
                request.ServerCertificateValidationCallback += (sender, certificate, chain, sslPolicyErrors) => { return true; };
                request.ContentType = "application/xrx-acct-data";
                request.Headers.Add("Request-encoding:chunked");
                request.Timeout = 30000; // 30 second timeout to prevent abandoned connections
                using var response = request.GetResponse();
                using var inStream = new StreamReader(response.GetResponseStream());

                jbaData = inStream.ReadToEnd().Trim();
                isQuerySucceed = true;
            }
            catch (WebException ex)
            {
                _logger.Runtime.LogError(Vendor.Xerox, $"[{nameof(JbaClient)}.{nameof(GetAcct)}] Could not get JBA Account data using endpoint {_endpointURL}: {ex.Message}");
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Xerox, $"[{nameof(JbaClient)}.{nameof(GetAcct)}]  Error getting JBA Account data",ex);
            }

            _logger.Runtime.LogVerbose(Vendor.Xerox, $"-[{nameof(JbaClient)}.{nameof(GetAcct)}] Success: {isQuerySucceed}");

            return isQuerySucceed;
        }

        public bool SetConfig(byte[] bytes)
        {
            _logger.Runtime.LogVerbose(Vendor.Xerox, $"+[{nameof(JbaClient)}.{nameof(SetConfig)}]");

            bool isQuerySucceed = false;
            try
            {
                var postLocation = "set_config";
                var request = (HttpWebRequest)WebRequest.Create(_endpointURL + postLocation);
                request.ContentType = "application/xrx-acct-data";
                request.Method = "POST";
                request.Headers.Add("Request-encoding:chunked");
                request.AllowAutoRedirect = false;

                var reqStream = request.GetRequestStream();
                reqStream.Write(bytes, 0, bytes.Length);

                using var response = request.GetResponse();
                using var inStream = new StreamReader(response.GetResponseStream());
                inStream.ReadToEnd().Trim();

                isQuerySucceed = true;
            }
            catch (WebException ex)
            {
                _logger.Runtime.LogError(Vendor.Xerox, $"[{nameof(JbaClient)}.{nameof(SetConfig)}] Could not set configuration using endpoint {_endpointURL}: {ex.Message}");
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Xerox, $"[{nameof(JbaClient)}.{nameof(SetConfig)}] Error setting configuration",ex);
            }

            _logger.Runtime.LogVerbose(Vendor.Xerox, $"-[{nameof(JbaClient)}.{nameof(SetConfig)}] Success: {isQuerySucceed}");

            return isQuerySucceed;
        }

        private string SendPostRequest(string postLocation, byte[] bytes)
        {
            var request = (HttpWebRequest)WebRequest.Create(_endpointURL + postLocation);
            request.ContentType = "application/xrx-acct-data";
            request.Method = "POST";
            request.Headers.Add("Request-encoding:chunked");
            request.AllowAutoRedirect = false;

            var reqStream = request.GetRequestStream();
            reqStream.Write(bytes, 0, bytes.Length);

            using var response = request.GetResponse();
            using var inStream = new StreamReader(response.GetResponseStream());
            return inStream.ReadToEnd().Trim();
        }
        #endregion

        #region Lock Cleanup
        private void CleanupStaleLocks()
        {
            try
            {
                // Check if enough time has passed since last cleanup and skip if not
                if (DateTime.UtcNow - _lastCleanupTime < _cleanupInterval)
                {
                    return;
                }

                // Ensure only one cleanup operation proceeds at a time
                lock (_cleanupLock)
                {
                    // Double-check after acquiring lock
                    if (DateTime.UtcNow - _lastCleanupTime < _cleanupInterval)
                    {
                        return;
                    }
                    _lastCleanupTime = DateTime.UtcNow;
                }

                var cutoffTime = DateTime.UtcNow - _lockExpiry;
                var staleDeviceLocks = new List<string>();

                // Enumerate the _deviceLocks dictionary in a thread-safe manner
                try
                {
                    // Create snapshot of all locks
                    staleDeviceLocks.AddRange(_deviceLocks.Where(deviceLock => deviceLock.Value.LastUsed < cutoffTime).Select(deviceLock => deviceLock.Key));
                }
                catch (Exception ex)
                {
                    _logger.Runtime.LogError(Vendor.Xerox, ex, $"[{nameof(JbaClient)}.{nameof(CleanupStaleLocks)}] Error enumerating stale device locks");
                    return;
                }

                // Remove stale locks if any
                if (staleDeviceLocks.Count > 0)
                {
                    var removedCount = 0;
                    foreach (var deviceAddress in staleDeviceLocks)
                    {
                        try
                        {
                            if (_deviceLocks.TryRemove(deviceAddress, out _))
                            {
                                removedCount++;
                                _logger.Runtime.Log(Vendor.Xerox, $"[{nameof(JbaClient)}.{nameof(CleanupStaleLocks)}] Removed stale device lock for {deviceAddress}");
                            }
                        }
                        catch (Exception ex)
                        {
                            _logger.Runtime.LogError(Vendor.Xerox, ex, $"[{nameof(JbaClient)}.{nameof(CleanupStaleLocks)}] Error removing device lock for {deviceAddress}");
                        }
                    }

                    if (removedCount > 0)
                    {
                        _logger.Runtime.LogVerbose(Vendor.Xerox, $"[{nameof(JbaClient)}.{nameof(CleanupStaleLocks)}] Cleanup completed. Removed {removedCount} of {staleDeviceLocks.Count} stale device locks.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Don't let cleanup failures affect normal operation
                _logger.Runtime.LogError(Vendor.Xerox, ex, $"[{nameof(JbaClient)}.{nameof(CleanupStaleLocks)}] Error during cleanup of stale device locks.");
            }
        }
        #endregion
    }
}
