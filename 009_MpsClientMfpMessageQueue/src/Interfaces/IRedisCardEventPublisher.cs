using System.Threading.Tasks;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;

namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    public interface IRedisCardEventPublisher
    {
        Task PublishCardEventAsync(CardReaderEvent cardReaderEvent);
    }
}
