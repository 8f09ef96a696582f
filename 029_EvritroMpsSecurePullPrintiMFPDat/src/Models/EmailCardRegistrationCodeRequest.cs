/*
 * Request body pairing a card with an email address. Both are required, the email must match the
 * pattern when validated, and undeclared JSON properties are collected in AdditionalData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class EmailCardRegistrationCodeRequest
    {
        public EmailCardRegistrationCodeRequest()
        {
            // Created empty, so extra keys can be looked up even when the JSON had none.
            AdditionalData = new Dictionary<string, JToken>();
        }

        [Required]
        public string Card { get; set; }

        [Required]
        [RegularExpression(@"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$")]
        public string Email { get; set; }

        [JsonExtensionData]
        internal IDictionary<string, JToken> AdditionalData
        {
            get;
            set;
        }
    }
}
