using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;

namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces
{
    public interface IScanToEmailSMTPService
    {
        Task SendEmailAsync(Guid assetId, Guid customerId, ScannedResponse scannedData);

        Task SendEmailOnExcessFileSize(Guid assetId, string toEmailAddress);

        Task SendEmailOnDeliveryFailure(Guid assetId, string toEmailAddress, string destinationType);

        Task SendEmailFromStreamsAsync(Guid assetId, Guid customerId, ScannedResponse scannedData, List<Stream> fileStreams);
    }
}
