using System;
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
    }
}
