using System;
using System.Collections.Generic;

namespace mps.client.mfp.deployment.common.Interface
{
    /// <summary>
    /// Device admin credentials kept in the cloud settings for a customer's device.
    /// </summary>
    public interface IGlobalSettingsClient
    {
        /// <summary>
        /// Credential id mapped to user name mapped to that user's passwords.
        /// </summary>
        Dictionary<string, Dictionary<string, List<string>>> GetDeviceCredentials(Guid customerId, Guid assetId, string manufacturer);

        void SetPreferredDeviceCredential(Guid customerId, Guid assetId, string passwordId);
    }
}
