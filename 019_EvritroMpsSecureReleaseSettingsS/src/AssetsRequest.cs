/*
 * Wraps a collection of asset ids in a single object.
 */
using System;
using System.Collections.Generic;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    public class AssetsRequest
    {
        public ICollection<Guid> Assets { get; set; }
    }
}
