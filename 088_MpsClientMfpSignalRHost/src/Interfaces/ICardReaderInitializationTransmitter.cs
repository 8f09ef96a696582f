using System;
using System.Collections.Generic;

namespace Mps.Client.Mfp.SignalRHost.Interfaces
{
    /// <summary>
    /// Provides a interface to push a card reader initialization message to a device via SignalR
    /// </summary>
    public interface ICardReaderInitializationTransmitter
    {
        /// <summary>
        /// messageId and extraParameters are sent to the device group as given.
        /// </summary>
        void InitializeCardReader(Guid assetId, string messageId, Dictionary<string, object> extraParameters);
    }
}
