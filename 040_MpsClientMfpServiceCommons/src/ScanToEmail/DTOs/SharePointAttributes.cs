/*
 * Identifies where in SharePoint a scan goes: the site id and the folder id within that site.
 */
using Mps.Client.Mfp.Service.Commons.Scan.Implementation;

namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs
{
    public class SharePointAttributes
    {
        public string folderId { get; set; }
        public string siteId { get; set; }
    }
}
