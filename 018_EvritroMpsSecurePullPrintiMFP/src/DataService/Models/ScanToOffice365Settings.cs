namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// Office 365 (OneDrive, SharePoint) settings of a device profile; passed on as a whole, no
    /// member is read on this side.
    /// </summary>
    public class ScanToOffice365Settings
    {
    }
}
