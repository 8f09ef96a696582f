using System;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// Called once a card reader has connected, with the ids that identify the device.
    /// </summary>
    public interface ICardReaderInitializedHandler
    {
        /// <summary>
        /// Handler for webbclient's 'OnCardReaderInitialized' that receives messages after a the CardReader for the machineId in the header has connected to the userId
        /// </summary>
        void CardReaderInitialized(string messageId, Guid customerId, Guid assetId);
    }
}
