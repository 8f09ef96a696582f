/*
 * Returns the generated code and whether the client prints it.
 */
namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class GenerateCardRegistrationCodeResponse
    {
        public string Code { get; set; }

        public bool ClientPrintsCardRegistrationCode { get; set; }
    }
}
