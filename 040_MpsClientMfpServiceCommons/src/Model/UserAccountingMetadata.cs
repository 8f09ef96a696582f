namespace Mps.Client.Mfp.Service.Commons.Model
{
    using System;
    using System.Collections.Concurrent;

    /// <summary>
    /// Model class for UserAccountingMetadata.
    /// </summary>
    public class UserAccountingMetadata
    {
        /// <summary>
        /// Gets or sets the AccessToken.
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// Gets or sets the EmailAddress.
        /// </summary>
        public string EmailAddress { get; set; }

        /// <summary>
        /// Gets or sets the JobId.
        /// </summary>
        public string JobId { get; set; }

        /// <summary>
        /// Gets or sets the AssetId.
        /// </summary>
        public Guid AssetId { get; set; }

        /// <summary>
        /// Gets or sets the CustomerId.
        /// </summary>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// Gets or sets the UserInfo Dictionary.
        /// </summary>
        public ConcurrentDictionary<string, string> UserInfo { get; set; }

        /// <summary>
        /// Gets or sets the Username.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets the UserMetadataInfo Dictionary.
        /// </summary>
        public ConcurrentDictionary<string, ConcurrentDictionary<string, string>> UserMetadataInfo { get; set; }
    }
}
