using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evritro.Mps.SecurePullPrint.iMFP;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;

namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces
{
    public interface IScanToEmailGraphService
    {
        Task SendEmailAsync(Guid assetId, Guid customerId, ScannedResponse scannedResponse, ExternalAccessToken office365Token);

        Task SendEmailOnExcessFileSize(ExternalAccessToken office365Token, string emailAddress);

        Task SendEmailOnDeliveryFailure(ExternalAccessToken office365Token, string emailAddress, string destinationType);

        Task SendEmailOnMaxFileSizeExceededAsync(ExternalAccessToken office365Token, string fromEmailAddress, string toEmailAddress);

        Task SendEmailFromStreamsAsync(Guid assetId, Guid customerId, ScannedResponse scannedResponse, ExternalAccessToken office365Token, List<string> tempFilePaths);
    }
}
