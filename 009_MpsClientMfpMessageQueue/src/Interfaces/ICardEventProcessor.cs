/*
 * Contract for the card event handler: a true result from ProcessCardEvent lets the queue delete
 * the message whose receipt handle was passed as messageId.
 */
using System;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;

namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    public interface ICardEventProcessor
    {
        bool ProcessCardEvent(CardReaderEvent cardReaderEvent, string messageId);
        void ProcessHandledEvent(string messageId, string cardEventType, Guid customerId, Guid assetId);
        void RegisterCardReaderInitializedHandlerCallback(Action<string, Guid, Guid> callback);
    }
}
