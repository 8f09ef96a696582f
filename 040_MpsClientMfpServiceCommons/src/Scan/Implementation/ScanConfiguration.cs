/*
 * Gathers what one scan job needs: the output file name and format, an access token, the user's
 * Credentials, device scan attributes, the destination type, and one attribute object for each
 * possible destination (email, OneDrive, SharePoint, network folder, fax).
 */
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Enums;
using Evritro.Rest;
using System.Text.Json.Serialization;

namespace Mps.Client.Mfp.Service.Commons.Scan.Implementation
{
    public class ScanConfiguration
    {
        public string FileName { get; set; }
        public AccessToken AccessToken { get; set; }
        public Credentials Credentials { get; set; }
        public string FileFormat { get; set; }
        public ScanAttributesConfiguration ScanAttributes { get; set; }
        /// <summary>
        /// Makes System.Text.Json read and write this enum as its name rather than its number.
        /// </summary>
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public DestinationType DestinationType { get; set; }
        public EmailAttributes EmailAttributes { get; set; }
        public OneDriveAttributes OneDriveAttributes { get; set; }
        public SharePointAttributes SharePointAttributes { get; set; }
        public NetworkFolderAttributes NetworkFolderAttributes { get; set; }
        public FaxAttributes FaxAttributes { get; set; }
    }
}
