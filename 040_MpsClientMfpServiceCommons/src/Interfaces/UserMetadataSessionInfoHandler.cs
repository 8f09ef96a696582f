/*
 * Contracts for vendor-specific user accounting metadata. A provider reports whether it supports a
 * vendor name and hands out a handler, and the handler saves, removes and reads that metadata in
 * the session for each asset.
 */
using System;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Model;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// Interface to handle user accounting metadata.
    /// </summary>
    public interface IVendorSpecificUserMetadataHandler
    {
        Task SaveUserMetadataInfoInSession(UserAccountingMetadata userAccountingMetadata);        
        Task RemoveUserMetadataInfoFromSession(UserAccountingMetadata userAccountingMetadata);
        /// <summary>
        /// Returns the user name and session token together as a named tuple.
        /// </summary>
        Task<(string username, string sessionToken)> GetValidUserSessionDataAsync(string username, Guid assetId);
        Task SaveUserMetadataInfo(Guid assetId);
        /// <summary>
        /// The customer id is optional and defaults to null.
        /// </summary>
        Task RemoveExpiredUserInfo(Guid assetId, string? customerId = null);
    }

    public interface IVendorSpecificUserMetadataProvider
    {
        bool SupportsVendor(string vendorName);
        IVendorSpecificUserMetadataHandler GetVendorSpecificHandler();
    }
}
