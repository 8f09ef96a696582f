using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// The SRS Device Profile Interface
    /// </summary>
    public interface IDeviceProfile
    {
        /// <summary>
        /// Create a new Device Profile.
        /// </summary>
        /// <param name="customerId">CustomerIdentity</param>
        /// <param name="request">The request</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>The <see cref="Task{DeviceProfile}"/>.</returns>
        Task<DeviceProfile> CreateAsync(Guid customerId, NewDeviceProfileRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves a Device Profile by its ID.
        /// </summary>
        /// <param name="customerId">The Profile Customer</param>
        /// <param name="profileId">The Profile Identifier</param>
        /// <param name="cancellationToken">The CancellationToken</param>
        /// <returns>A Task with the Device Profile</returns>
        Task<DeviceProfile> GetAsync(Guid customerId, Guid profileId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Updates an existing Device Profile.
        /// </summary>
        /// <param name="customerId">The Customer identifier</param>
        /// <param name="profileId">The Profile Identity</param>
        /// <param name="request">The update request</param>
        /// <param name="cancellationToken">The CancellationToken</param>
        /// <returns>The <see cref="Task{DeviceProfile}"/>.</returns>
        Task<DeviceProfile> UpdateAsync(Guid customerId, Guid profileId, UpdateDeviceProfileRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Deletes a Device Profile by its ID.
        /// </summary>
        /// <param name="customerId">The Customer Identifier</param>
        /// <param name="profileId">The Profile Identity to be deleted.</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>The <see cref="Task"/>.</returns>
        Task DeleteAsync(Guid customerId, Guid profileId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Duplicates a Device Profile.
        /// </summary>
        /// <param name="customerId">The Customer Identifier</param>
        /// <param name="profileId">The existing profile identifier to duplicate.</param>
        /// <param name="cancellationToken">The CancellationToken</param>
        /// <returns>A Task with the duplicate Device Profile.</returns>
        Task<DeviceProfile> DuplicateAsync(Guid customerId, Guid profileId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the next set of device profiles for a customer in pages.
        /// </summary>
        /// <param name="customerId">The Customer Identifier.</param>
        /// <param name="pageSize">The Maximum number of Profiles to return.</param>
        /// <param name="paginationToken">The Pagination Token.</param>
        /// <param name="cancellationToken">The CancellationToken.</param>
        /// <returns>A Task with a page of Device Profiles.</returns>
        Task<PagedResult<DeviceProfile>> GetNextSetAsync(Guid customerId, int? pageSize = null, string? paginationToken = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get a summary for the specified Device Profile.
        /// </summary>
        /// <param name="customerId">The Customer Identifier.</param>
        /// <param name="profileId">The Profile Identifier.</param>
        /// <param name="cancellationToken">The CancellationToken.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        Task<DeviceProfileSummary> GetSummaryAsync(Guid customerId, Guid profileId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Batch assign a collection of assets to the specified profile.
        /// </summary>
        /// <param name="customerId">The Customer Identifier.</param>
        /// <param name="profileId">The Profile Identifier.</param>
        /// <param name="assetIds">The Collection of one or more assets to assign.</param>
        /// <param name="cancellationToken">The CancellationToken.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        Task BatchAssignAssetAsync(Guid customerId, Guid profileId, ICollection<Guid> assetIds, CancellationToken cancellationToken = default);

        /// <summary>
        /// Batch get asset profile assignment information for multiple assets.
        /// </summary>
        /// <param name="customerId">The Customer Identifier.</param>
        /// <param name="assetIds">The Collection of one or more assets to retrieve.</param>
        /// <param name="cancellationToken">The CancellationToken.</param>
        /// <returns>A collection of AssetProfile objects containing profile information for each asset.</returns>
        Task<ICollection<AssetProfile>> BatchGetAssetProfileAsync(Guid customerId, ICollection<Guid> assetIds, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get the assets assigned to the specified profile.
        /// </summary>
        /// <param name="customerId">The Customer Identifier.</param>
        /// <param name="profileId">The Profile Identifier.</param>
        /// <param name="cancellationToken">The CancellationToken.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        Task<ICollection<Guid>> GetAssetsAsync(Guid customerId, Guid profileId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets a summary list of all devices assigned to a profile.
        /// </summary>
        /// <param name="customerId">The Customer Identifier.</param>
        /// <param name="cancellationToken">The CancellationToken.</param>
        /// <returns>A <see cref="Task"/> containing a collection of <see cref="ProfileAssetSummary"/> objects.</returns>
        Task<ICollection<ProfileAssetSummary>> GetProfileAssetSummariesAsync(Guid customerId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Purge all device profile data for a specific customer.
        /// This method is used when deprovisioning a customer and needs to delete ALL profile data regardless of lock status.
        /// </summary>
        /// <param name="customerId">The Customer Identifier whose profile data should be purged.</param>
        /// <param name="cancellationToken">The CancellationToken.</param>
        /// <returns>A <see cref="Task"/> representing the asynchronous operation.</returns>
        Task PurgeCustomerProfileDataAsync(Guid customerId, CancellationToken cancellationToken = default);
    }
}
