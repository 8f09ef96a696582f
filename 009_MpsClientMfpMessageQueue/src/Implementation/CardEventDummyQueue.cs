/*
 * A no-op implementation of the listener, writer and reader-initialized contracts: Listen
 * completes at once without looking at the token, written card events are discarded, and
 * initialization notices are ignored.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public class CardEventDummyQueue : ICardEventQueueListener, ICardEventQueueWriter, ICardReaderInitializedHandler
    {
        public Task Listen(CancellationToken token)
        {
            return Task.CompletedTask;
        }

        public void Write(CardReaderEvent cardReaderEvent)
        {
            
        }

        public void CardReaderInitialized(string messageId, Guid customerId, Guid assetId)
        {
            
        }
    }
}
