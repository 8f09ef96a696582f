using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EzSmb;
using Evritro.Rest;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;

namespace Mps.Client.Mfp.Service.Commons.ScanToNetwork.Interfaces
{
    public interface IScanToNetworkHandler
    {
        Task<Node[]> GetFolderElements(Guid assetId, string folderPath = "");

        Task<Node> CreateNewFolder(string folderPath, string folderName, Guid assetId);

        Task UploadNewFile(ScannedResponse scanJobData, AccessToken accessToken, Guid customerId, Guid assetId, string emailId);

        Task UploadNewFileFromStreams(ScannedResponse scanJobData, List<string> tempFilePaths, AccessToken accessToken, Guid customerId, Guid assetId, string emailId, StreamBasedScanWorkflow.Interfaces.ITemporaryFileStorageService tempFileService);
    }
}
