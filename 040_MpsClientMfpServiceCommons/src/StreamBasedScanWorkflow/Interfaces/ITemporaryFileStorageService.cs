using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces
{
    public interface ITemporaryFileStorageService
    {
        (Stream stream, Task<string> pathTask) CreateEncryptedWriteStreamAsync(string jobId, string fileExtension, Guid customerId, Guid assetId);

        Task<string> SaveStreamAsync(Stream stream, string jobId, string fileExtension, Guid customerId, Guid assetId);

        Task<Stream> ReadFileAsync(string filePath);

        Task<List<Stream>> ReadFilesAsStreamsAsync(IEnumerable<string> filePaths);

        void CleanupJob(string jobId, Guid customerId);

        void CleanupOldFiles(TimeSpan maxAge);

        Task<long> GetFileSizeAsync(string tempFilePath);

        (long FreeBytes, long TotalBytes) GetDiskSpace(string path);
    }
}
