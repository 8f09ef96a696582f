/*
 * A plain holder for six scan settings kept as strings; nothing here fills in defaults or checks
 * the values.
 */
namespace Mps.Client.Mfp.Service.Commons.Helpers
{
    public class DefaultScanAttributes
    {
        public string ColorMode { get; set; }
        public string Quality { get; set; }
        public string Orientation { get; set; }
        public string PaperSize { get; set; }
        public string FileType { get; set; }
        public string ScanSides { get; set; }
    }
}
