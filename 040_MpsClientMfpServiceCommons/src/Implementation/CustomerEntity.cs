namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Evritro.Core.CustomerContext.Implementation;

    /// <summary>
    /// Represents an MPS customer.
    /// </summary>
    [DebuggerDisplay("[Customer: Id={Id}]")]
    public class CustomerEntity : Customer
    {
        /// <summary>
        /// Dictionary to hold additional data associated with the customer.
        /// </summary>
        private readonly Dictionary<string, string> _additionalInfo = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerEntity"/> class.
        /// </summary>
        /// <param name="id">
        /// The customer Id (guid).
        /// </param>
        public CustomerEntity(Guid id)
            : base(id.ToString().ToLowerInvariant())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerEntity"/> class.
        /// </summary>
        /// <param name="id">
        /// The customer Id (guid).
        /// </param>
        /// <param name="assetId">
        /// The asset Id (guid).
        /// </param>
        /// <param name="userId">
        /// The User Id (guid).
        /// </param>
        public CustomerEntity(Guid id, string assetId, string userId)
            : base(id.ToString().ToLowerInvariant())
        {
            // Null or empty ids are not stored, so GetAdditionalDataByKey returns null for them
            // rather than an empty string.
            if (!string.IsNullOrEmpty(assetId))
            {
                this._additionalInfo[Constants.AssetIdKey] = assetId;
            }

            if (!string.IsNullOrEmpty(userId))
            {
                this._additionalInfo[Constants.UserIdKey] = userId;
            }
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="Guid"/> to <see cref="CustomerEntity"/>.
        /// </summary>
        /// <param name="id">The customer Id (guid).</param>
        /// <returns>The <see cref="CustomerEntity"/> object.</returns>
        public static implicit operator CustomerEntity(Guid id)
        {
            // This lets a Guid be used wherever a CustomerEntity is expected. No asset or user
            // data is attached.
            return new CustomerEntity(id);
        }

        /// <inheritdoc />
        public override string GetAdditionalDataByKey(string key)
        {
            // A missing key leaves result null. A null key throws ArgumentNullException.
            this._additionalInfo.TryGetValue(key, out var result);

            // An empty string stored through SetAdditionalDataByKey reads back as null, the same
            // as an absent key.
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            return null;
        }

        /// <inheritdoc />
        public override void SetAdditionalDataByKey(string key, string value)
        {
            // This overwrites any existing value. Unlike the constructor, it stores null and empty
            // values too.
            this._additionalInfo[key] = value;
        }
    }
}
