namespace Mps.Client.Mfp.WebHost.Model.Scan
{
    public enum Office365StorageItemTypes
    {
        Unknown,
        OneDriveDirectory,
        OneDriveFile,
        SharePointSite
    }
}
