using System;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Solvimex.Common.Interfaces;
using Solvimex.Sdk.Interfaces;

namespace Mps.Client.Mfp.Solvimex.Common.Implementation
{
    /// <summary>
    /// Logs in to the device's admin service with the given account (reading its serial number); a
    /// refused login or an unreachable device means the account is not valid.
    /// </summary>
    public class SolvimexCredentialManagement : ISolvimexCredentialManagement
    {
        private readonly ISolvimexSdkService _solvimexSdkService;
        private readonly ILogProvider _logger;

        public SolvimexCredentialManagement(ISolvimexSdkService solvimexSdkService, ILogProvider logger)
        {
            _solvimexSdkService = solvimexSdkService;
            _logger = logger;
        }

        public bool IdentifyValidAdminCredentialAsync(out string password, out string username, SolvimexCredentials credentials)
        {
            const string methodName = nameof(SolvimexCredentialManagement) + "." + nameof(IdentifyValidAdminCredentialAsync);
            password = null;
            username = null;

            try
            {
                _solvimexSdkService.OpenSession(credentials.DeviceIpAddress);
                _solvimexSdkService.GetSerialNumber(credentials.Username, credentials.Password);
                password = credentials.Password;
                username = credentials.Username;
                return true;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Solvimex, ex, $"[{methodName}] device {credentials.DeviceId} refused the administrator account");
                return false;
            }
            finally
            {
                CloseSession();
            }
        }

        private void CloseSession()
        {
            try
            {
                _solvimexSdkService.CloseSession();
            }
            catch (Exception)
            {
                // A session that never opened or faulted has nothing left to close.
            }
        }
    }
}
