/*
 * Result of a scan passed on for delivery: page and size counts, the file name and format, the
 * scanned files as strings in fileStreamList, the destination with its attribute objects, and the
 * user's credentials. ScanToEmailSMTPService decodes each fileStreamList entry from base64 into an
 * attachment and reads emailData for the addresses, subject and body. Unlike ScanConfiguration,
 * destinationType carries no string-enum converter attribute, so its JSON form depends on the
 * serializer settings in use.
 */
using Mps.Client.Mfp.Service.Commons.Scan.Implementation;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Enums;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs
{
    public class ScannedResponse
    {
        public int scannedCount { get; set; }
        public int validPageCount { get; set; }
        public int blankPageCount { get; set; }
        public int scannedDataSize { get; set; }
        public string fileName {  get; set; }
        public List<string> fileStreamList { get; set; }
        public string fileFormat { get; set; }
        public DestinationType destinationType { get; set; }
        public EmailAttributes emailData { get; set; }
        public OneDriveAttributes oneDriveData { get; set; }
        public SharePointAttributes sharePointData { get; set; }
        public NetworkFolderAttributes networkFolderData { get; set; }
        public FaxAttributes faxData { get; set; }
        public Credentials credentials { get; set; }
    }
}
