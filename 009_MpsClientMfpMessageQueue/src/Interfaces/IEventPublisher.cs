using System;
using System.Threading.Tasks;
using Mps.Client.Mfp.MessageQueue.Implementation;

namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    /// <summary>
    /// Publishes that an asset's messages were actioned, and reports completions published by any instance.
    /// </summary>
    public interface IEventPublisher
    {
        event EventHandler<InterlockCompletedEventArgs> InterlockCompleted;
        Task PublishInterlockCompletionAsync(InterlockCompletionMessage completionMessage);
    }
}
