/*
 * Attachment shape for Newtonsoft JSON; ODataType is written and read under the "@odata.type" key,
 * and the other properties keep their own names.
 */
using Newtonsoft.Json;

namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs
{
    public class EmailAttachment
    {
        [JsonProperty("@odata.type")]
        public string ODataType { get; set; }
        public string Name { get; set; }
        public string ContentType { get; set; }
        public string ContentBytes { get; set; }
    }
}
