/*
 * Customer entity keyed by a Guid rendered as lowercase text, with a per-instance string
 * dictionary for extra data such as asset and user ids. Empty values count as absent, both when
 * the dictionary is seeded and when a key is looked up.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Evritro.Core.CustomerContext.Implementation;

namespace Evritro.MpsClientMfpLibCommons.Commons.Implementation
{
    [DebuggerDisplay("[Customer: Id={Id}]")]
    public class CustomerEntity : Customer
    {
        private readonly Dictionary<string, string> _additionalInfo = new Dictionary<string, string>();

        /// <summary>
        /// A Guid becomes its hyphenated 36-character lowercase form, which is a form
        /// CustomerEntityValidator accepts.
        /// </summary>
        public CustomerEntity(Guid id) : base(id.ToString().ToLowerInvariant())
        {
        }
        
        public CustomerEntity(Guid id, string assetId, string userId) : base(id.ToString().ToLowerInvariant())
        {
            if (!string.IsNullOrEmpty(assetId))
            {
                _additionalInfo["assetid"] = assetId;

            }

            if (!string.IsNullOrEmpty(userId))
            {
                _additionalInfo["userid"] = userId;
            }
        }

        public static implicit operator CustomerEntity(Guid id) => new CustomerEntity(id);

        public override string GetAdditionalDataByKey(string key)
        {
            // A missing key leaves value null, and a stored empty string is also returned as null,
            // so callers cannot tell the two cases apart.
            _additionalInfo.TryGetValue(key, out var value);
            return !string.IsNullOrEmpty(value) ? value : null;
        }

        public override void SetAdditionalDataByKey(string key, string value)
        {
            _additionalInfo[key] = value;
        }
    }
}
