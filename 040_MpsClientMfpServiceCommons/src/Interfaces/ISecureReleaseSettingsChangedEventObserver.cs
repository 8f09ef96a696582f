#nullable enable
using System;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// Notified when the secure release settings for a customer change.
    /// </summary>
    public interface ISecureReleaseSettingsChangedEventObserver
    {
        /// <summary>
        /// Receive when Secure Release Settings is changed in the Site Service
        /// </summary>
        Task OnSettingsChangedEvent(Guid customerId);
    }
}
