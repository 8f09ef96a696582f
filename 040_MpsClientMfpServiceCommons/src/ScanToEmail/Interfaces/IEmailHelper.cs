using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces
{
    public interface IEmailHelper
    {
        string DecodeHtmlEncodedString(string encodedString);

        void CheckForNullOrEmpty(string methodName, params (object value, string name)[] args);

        Task<bool> IsFileSizeExceeded(List<string> fileStreamList, Guid customerId, Guid assetId);

        Task<bool> IsFileSizeExceededForStreams(List<Stream> fileStreams, Guid customerId, Guid assetId);

        Task<bool> IsTotalFileSizeExceeded(long totalBytes, Guid customerId, Guid assetId);
    }
}
