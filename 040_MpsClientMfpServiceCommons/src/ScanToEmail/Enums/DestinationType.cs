namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.Enums
{
    /// <summary>
    /// Where a scan job is delivered.
    /// </summary>
    public enum DestinationType
    {
        Email,
        OneDrive,
        SharePoint,
        NetworkFolder,
        Fax,
        Smb,
        OneDevice
    }
}
