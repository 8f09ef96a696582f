using System;
using System.Net.Http;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Helpers;

namespace Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces
{
    public interface IMultipartScanFileStreamingHelper
    {
        Task<StreamingResult> StreamMultipartToEncryptedStorageAsync(HttpContent requestContent, Guid assetId, Guid customerId);

        Task<StreamingResult> ProcessMultipartFromMemoryAsync(HttpContent requestContent, Guid assetId, Guid customerId);
    }
}
