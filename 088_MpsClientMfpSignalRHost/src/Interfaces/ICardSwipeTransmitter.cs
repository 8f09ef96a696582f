using System;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Types;
using Mps.Client.Mfp.Service.Commons.Constants;

namespace Mps.Client.Mfp.SignalRHost.Interfaces
{
    /// <summary>
    /// Provides a interface to push a card credential object to a device via SignalR
    /// </summary>
    public interface ICardSwipeTransmitter
    {
        /// <summary>
        /// Returns without waiting and reports no delivery result.
        /// </summary>
        void TransmitCardSwipe(Guid assetId, SppCredentials credentials, AccessToken accessToken);

        /// <summary>
        /// Returns false when the push could not be handed to the SignalR host in time.
        /// </summary>
        bool TransmitCardSwipe(Guid assetId, SppCredentials credentials, AccessToken accessToken, CardReaderStatusCode? statusCode);

        /// <summary>
        /// Same push as the bool overload, but it does not wait for the send.
        /// </summary>
        void TransmitCardSwipeForce(Guid assetId, SppCredentials credentials, AccessToken accessToken, CardReaderStatusCode? statusCode);

        void TransmitInterlockNotification(Guid assetId);
    }
}
