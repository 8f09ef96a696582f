/*
 * Links one asset id to a profile id and, optionally, that profile's name.
 */
using System;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    public class AssetProfile
    {
        public Guid AssetId { get; set; }
        
        public Guid ProfileId { get; set; }
        
        public string? ProfileName { get; set; }
    }
}
