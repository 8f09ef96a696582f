/*
 * Declares how per-user session metadata for an asset is saved, pruned of expired entries, and
 * read back as an access token and email pair.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface IUserSessionMetadataHandler
    {
        Task SaveUserMetaDataInfo(ConcurrentDictionary<string, string> userInfo, string username, Guid assetId);
        void RemoveUserMetaDataInfo(ConcurrentDictionary<string, ConcurrentDictionary<string, string>> userMetaDataInfo, Guid assetId);
        Task<(string accessToken, string emailAddress)> GetValidUserSessionDataAsync(string username, Guid assetId);
    }
}
