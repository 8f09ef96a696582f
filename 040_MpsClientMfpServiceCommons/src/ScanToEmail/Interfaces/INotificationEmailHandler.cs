using System;
using System.Threading.Tasks;
using Evritro.Rest;

namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces
{
    public interface INotificationEmailHandler
    {
        Task NotifyUserOnExcessFileSizeAsync(Guid customerId, Guid assetId, string emailId, AccessToken token = null);

        Task NotifyUserOnDeliveryFailureAsync(Guid customerId, Guid assetId, string emailId, string destinationType, AccessToken token = null);

        Task<string> GetEmailIdFromSession(Guid assetId);
    }
}
