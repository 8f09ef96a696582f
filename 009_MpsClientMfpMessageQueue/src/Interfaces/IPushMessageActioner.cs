using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    /// <summary>
    /// Handles one kind of push message: a fast path before the device is poked, and the action itself.
    /// </summary>
    public interface IPushMessageActioner
    {
        bool CanHandle(IPushMessage message);
        Task<bool> ShortCircuitAsync(IPushMessage message);
        Task<Dictionary<string, object>> ActionAsync(IPushMessage message);
    }
}
