/*
 * Holds scan settings as plain strings. Nothing here validates them or gives them defaults, so
 * each stays null until set.
 */
using System.Web;

namespace Solvimex.Sdk.Model
{
    public class ScanAttributesConfiguration
    {
        #region Properties

        public string FileType { get; set; }
        public string ScanColor { get; set; }
        public string MediaSizeName { get; set; }
        public string OriginalSide { get; set; }
        public string ScanResolution { get; set; }
        public string MediaOrientation { get; set; }
        #endregion
    }
}
