using System.Threading.Tasks;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;

namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    /// <summary>
    /// In-process listener: card events and other push messages are delivered to it directly.
    /// </summary>
    public interface ILocalPushEventListener : IEventListener, IEventPublisher
    {
        Task BroadcastCardEventAsync(CardReaderEvent cardReaderEvent);
        Task DeliverPushMessageAsync(IPushMessage message);
    }
}
