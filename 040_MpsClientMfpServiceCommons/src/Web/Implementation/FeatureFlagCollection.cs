/*
 * Carries feature-flag keys mapped to their enabled state for one customer.
 */
using System.Collections.Generic;

namespace Mps.Client.Mfp.Service.Commons.Web.Implementation
{
    public class FeatureFlagCollection
    {
        public Dictionary<string, bool> FeatureFlags { get; set; }
    }
}
