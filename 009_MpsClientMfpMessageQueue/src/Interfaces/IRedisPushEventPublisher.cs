using System.Threading.Tasks;
using Mps.Client.Mfp.MessageQueue.Implementation;

namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    public interface IRedisPushEventPublisher
    {
        Task PublishInterlockCompletionAsync(InterlockCompletionMessage completionMessage);
    }
}
