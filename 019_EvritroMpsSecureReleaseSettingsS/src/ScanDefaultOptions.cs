/*
 * Default scan choices: paper size and file type start as "A4" and "Pdf", and the enum members
 * start at their zero value.
 */
namespace Evritro.Mps.SecureReleaseSettingsService;

public class ScanDefaultOptions
{
    public string PaperSize { get; set; } = "A4";
    public string FileType { get; set; } = "Pdf";
    public ScanColorMode ColorMode { get; set; }
    public ScanQuality Quality { get; set; }
    public ScanOrientation Orientation { get; set; }
    public ScanSides ScanSides { get; set; }
}
