namespace Mps.Client.Mfp.Xerox.Utils.Json
{
    /// <summary>
    /// Scanning part of a job event; scannedCount is the number of sides the device scanned.
    /// </summary>
    public class JobDataScanningInfo
    {
        public int scannedCount { get; set; }
    }
}
