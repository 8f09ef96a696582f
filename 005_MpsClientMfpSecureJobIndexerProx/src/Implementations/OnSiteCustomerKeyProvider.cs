/*
 * Loads the customer registration key from appdataLocation/Registration/Key.dat, retrying for up
 * to about a minute. On success it copies the site key, client id, customer id and private key
 * into the shared customer secrets. Registration stays null until a load succeeds, so
 * LoadRegistration has to run before the property is read. Cancellation is checked before each
 * attempt and also cuts short the wait between attempts.
 */
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using mps.client.mfp.deployment.common.Interface;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.IO;
using System.Threading;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class OnSiteCustomerKeyProvider : ICustomerKeyProvider
    {
        /// <summary>
        /// Counts seconds of retrying rather than attempts: each failure adds 10, so at most 6
        /// attempts are made.
        /// </summary>
        private const int RETRY_LIMIT = 60;
        private ILogProvider _logger;
        private string _appDataPath;
        private readonly ICustomerKeyService _customerKeyService;
        private readonly ICustomerSecrets _customerSecrets;

        public OnSiteCustomerKeyProvider(
            ILogProvider logger,
            IConfigurationReader configReader,
            ICustomerKeyService customerKeyService,
            ICustomerSecrets customerSecrets)
        {
            _logger = logger;
            _appDataPath = configReader.GetSetting("generalSettings", "appdataLocation");
            _customerKeyService = customerKeyService;
            _customerSecrets = customerSecrets;
        }

        public void LoadRegistration(CancellationToken cancelToken)
        {
            var filename = Path.Combine(_appDataPath, "Registration", "Key.dat");
            _logger.Runtime.Log(Vendor.MpsCore, $"[{nameof(OnSiteCustomerKeyProvider)}.Load] loading registration from {filename}");
            // The counter moves only in the catch, so a success returns before it changes;
            // failures at 0, 10, 20, 30, 40 and 50 end the loop after the sixth attempt.
            for (int ii = 0; ii < RETRY_LIMIT;)
            {
                if (cancelToken.IsCancellationRequested)
                {
                    _logger.Runtime.Log(Vendor.MpsCore, $"[{nameof(OnSiteCustomerKeyProvider)}.Load] failed to load registration. Cancelled by client.");
                    return;
                }
                try
                {
                    // Blocks on the async read, and ConfigureAwait(false) keeps its continuation
                    // off the caller's synchronization context.
                    Registration = _customerKeyService.GetCustomerKeyAsync(filename).ConfigureAwait(false).GetAwaiter().GetResult();
                    // A null key is turned into an exception so it takes the same log-and-retry
                    // path as a read error; the file check only chooses the message.
                    if (Registration == null)
                    {
                        if (!File.Exists(filename))
                        {
                            throw new Exception("Keyfile does not exist.");
                        }
                        throw new Exception("An unexpected error occurred.");
                    }
                    // The secrets are copied only once a non-null key is in hand, so a failed
                    // attempt leaves them unchanged.
                    _customerSecrets.SiteKey = Registration.SiteKey;
                    _customerSecrets.ClientId = Registration.ClientId;
                    _customerSecrets.CustomerId = Registration.CustomerId;
                    _customerSecrets.PrivateRsaKey = Registration.PrivateRsaKey;
                    _logger.Runtime.Log(Vendor.MpsCore, $"[{nameof(OnSiteCustomerKeyProvider)}.Load] successfully loaded registration.");
                    return;
                }
                catch (Exception ex)
                {
                    ii = ii + 10;
                    _logger.Runtime.LogError(Vendor.MpsCore, $"[{nameof(OnSiteCustomerKeyProvider)}.Load] can't load registration. [{ex.Message}] Retrying...");
                    // Waits up to 10 seconds, but WaitOne returns at once when the token is
                    // cancelled, and the check at the top of the next iteration then exits.
                    cancelToken.WaitHandle.WaitOne(10000);
                    continue;
                }
            }
            // Reached only after every attempt has failed; the method then returns without
            // throwing.
            LogError($"[BeaconConfigLoader.Load] can't load config/registration. Giving up.");
        }
        public ICustomerKey Registration { get; private set; }
        /// <summary>
        /// Writes the message to both the console and the runtime error log.
        /// </summary>
        private void LogError(string errorMessage)
        {
            Console.WriteLine(errorMessage);
            _logger.Runtime.LogError(Vendor.MpsCore, errorMessage);
        }
    }
}
