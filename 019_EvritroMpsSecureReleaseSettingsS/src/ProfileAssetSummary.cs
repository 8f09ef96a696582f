/*
 * Pairs a profile's id, name and default flag with the ids of the assets assigned to it.
 */
using System;
using System.Collections.Generic;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    public class ProfileAssetSummary
    {
        public Guid ProfileId { get; set; }
        
        public string ProfileName { get; set; }
        
        public bool IsDefaultProfile { get; set; }
        
        public ICollection<Guid> AssignedAssets { get; set; }
    }
}
