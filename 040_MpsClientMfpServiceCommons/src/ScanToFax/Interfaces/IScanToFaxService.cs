using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;

namespace Mps.Client.Mfp.Service.Commons.ScanToFax.Interfaces
{
    public interface IScanToFaxService
    {
        Task SendFaxAsync(Guid customerId, ScannedResponse scannedData, Guid assetId);

        Task SendFaxFromStreamsAsync(Guid customerId, ScannedResponse scannedData, Guid assetId, List<string> tempFilePaths);
    }
}
