using System.Threading.Tasks;

namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    public interface IPushMessageNotifier
    {
        /// <summary>
        /// True when the message was handled and needs no further retries.
        /// </summary>
        Task<bool> NotifyAsync(IPushMessage message);
    }
}
