/*
 * Carries scan device settings as unvalidated strings: file type, color, media size, original
 * sides, resolution and orientation.
 */
namespace Mps.Client.Mfp.Service.Commons.Scan.Implementation
{
    public class ScanAttributesConfiguration
    {
        public string FileType { get; set; }
        public string ScanColor { get; set; }
        public string MediaSizeName { get; set; }
        public string OriginalSide { get; set; }
        public string ScanResolution { get; set; }
        public string MediaOrientation { get; set; }
    }
}
