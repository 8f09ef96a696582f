/*
 * Publishes a single card reader event onto the card event queue.
 */
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;

namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    public interface ICardEventQueueWriter
    {
        void Write(CardReaderEvent cardReaderEvent);
    }
}
