namespace Mps.Client.Mfp.Xerox.Auth.WebApi.Interfaces
{
    /// <summary>
    /// Watches the WebDAV scan folder and hands finished Xerox scans on for delivery.
    /// </summary>
    public interface IScannedFileWatcher
    {
    }
}
