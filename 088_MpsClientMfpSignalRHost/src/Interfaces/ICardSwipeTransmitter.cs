using System;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Types;

namespace Mps.Client.Mfp.SignalRHost.Interfaces
{
    /// <summary>
    /// Provides a interface to push a card credential object to a device via SignalR
    /// </summary>
    public interface ICardSwipeTransmitter
    {
        void TransmitCardSwipe(Guid assetId, SppCredentials credentials, AccessToken accessToken);
    }
}
