/*
 * Holds the OneDrive folder id that receives an uploaded scan.
 */
using Mps.Client.Mfp.Service.Commons.Scan.Implementation;

namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs
{
    public class OneDriveAttributes
    {
        public string folderId { get; set; }
    }
}
