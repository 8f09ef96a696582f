using System.ServiceModel.Description;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// Endpoint behavior that puts the attestation-token inspector on a WCF endpoint.
    /// </summary>
    public interface IAttestationTokenValidationBehavior : IEndpointBehavior
    {
    }
}
