namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// Default scan attributes of a device profile, as the vendor option names.
    /// </summary>
    public class ScanDefaultOptions
    {
        public string ColorMode { get; set; }

        public string Quality { get; set; }

        public string Orientation { get; set; }

        public string PaperSize { get; set; }

        public string FileType { get; set; }

        public string ScanSides { get; set; }
    }
}
