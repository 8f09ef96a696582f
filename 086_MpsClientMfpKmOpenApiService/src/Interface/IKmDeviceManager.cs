using System;
using System.Threading.Tasks;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests;
using Mps.Client.Mfp.Km.Commons.Interface;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Types;

namespace Mps.Client.Mfp.Km.OpenApiService.Interface
{
    public interface IKmDeviceManager
    {
        void UpdateCachedApplicationList(IKmDevice device);
        /// <summary>
        /// Builds the browser authentication request that the matching Unlock overload consumes.
        /// </summary>
        AuthenticateUserWithBrowserRequest SetupUnlock(IKmDevice device, AccessToken accessToken, SppCredentials credentials, Guid assetId);
        /// <summary>
        /// Unlocks the device using a request prepared by SetupUnlock.
        /// </summary>
        bool Unlock(IKmDevice device, AuthenticateUserWithBrowserRequest authUserWithBrowserRequest, AccessToken accessToken, Guid assetId);
        /// <summary>
        /// Unlocks directly from a token and credentials, without a prepared request.
        /// </summary>
        bool Unlock(IKmDevice device, AccessToken accessToken, SppCredentials credentials, Guid assetId);
        bool NavigateToMenu(IKmDevice device, string engineSessionId, Guid assetId);
        /// <summary>
        /// Each operation reports success as a bool and takes the asset id of the device.
        /// </summary>
        bool Lock(IKmDevice device, Guid assetId);
        /// <summary>
        /// Unlocks for the user of the given session, off the caller's thread.
        /// </summary>
        Task<bool> Unlock(IKmDevice device, AccessToken accessToken, SppCredentials credentials, Evritro.Mfp.Services.Lib.Session.Interfaces.ISession session);
        /// <summary>
        /// Logs the user out on the device. When the device refuses, the session's user data is
        /// removed unless preserveSession is true.
        /// </summary>
        Task<bool> Lock(IKmDevice device, Guid assetId, bool preserveSession);
        /// <summary>
        /// True when the device reports the scan-to-application browser function.
        /// </summary>
        bool IsScanSupported(IKmDevice device);
        /// <summary>
        /// The device's scan-to-application browser function version, or null when it has none.
        /// </summary>
        Mps.Client.Mfp.Km.Commons.Implementation.FunctionVersion GetScanCapabilitiesFromDevice(IKmDevice device);
        /// <summary>
        /// Keeps the scan configuration on the session for the device's scan browser app to pick up.
        /// </summary>
        Task<bool> StartScanning(Evritro.Mfp.Services.Lib.Session.Interfaces.ISession session, string engineSessionId, Mps.Client.Mfp.Service.Commons.Scan.Implementation.ScanConfiguration scanConfiguration, IKmDevice device, Guid assetId);
    }
}
