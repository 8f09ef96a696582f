#nullable enable
using System;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// Notified per customer when the device admin credentials change in the site service.
    /// </summary>
    public interface IAdminCredentialChangedEventObserver
    {
        /// <summary>
        /// Receive when SecurePrinterAdminCredentials is changed in the Site Service
        /// </summary>
        Task OnAdminCredentialChangedEvent(Guid customerId);
    }
}
