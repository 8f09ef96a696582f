/*
 * Contract for caching user accounting metadata: saving takes a session, an access token and a
 * user id, while reading looks the data up by customer, asset and user and may return null.
 */
#nullable enable
using Mps.Client.Mfp.Service.Commons.Model;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;
using System;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// An interface to hold user accounting metadata cache.
    /// </summary>
    public interface IUserMetadataCacheHandler
    {
        void SaveUserAccountingMetadata(ISession session, AccessToken accessToken, string userId);
        UserAccountingMetadata? GetUserAccountingMetadataFromCache(Guid customerId, Guid assetId, string userId);
    }
}
