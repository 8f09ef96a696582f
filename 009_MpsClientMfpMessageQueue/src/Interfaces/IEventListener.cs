using System;
using System.Threading;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    /// <summary>
    /// A source of push messages (in-process or Redis pub/sub).
    /// </summary>
    public interface IEventListener
    {
        event EventHandler<IPushMessage> EventReceived;
        Task StartAsync(CancellationToken token);
        void Stop();
    }
}
