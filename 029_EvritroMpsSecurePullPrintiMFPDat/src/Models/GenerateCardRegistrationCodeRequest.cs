/*
 * Request to generate a card registration code. Card and printer address are required and the IP
 * is optional. Undeclared JSON properties land in AdditionalData, where
 * GenerateCardRegistrationCodeRequestExtensions keeps its flag.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class GenerateCardRegistrationCodeRequest
    {
        public GenerateCardRegistrationCodeRequest()
        {
            AdditionalData = new Dictionary<string, JToken>();
        }

        [Required]
        public string Card { get; set; }

        [Required]
        public string PrinterAddress { get; set; }

        public string PrinterIpAddress { get; set; }

        [JsonExtensionData]
        internal IDictionary<string, JToken> AdditionalData
        {
            get;
            set;
        }
    }
}
