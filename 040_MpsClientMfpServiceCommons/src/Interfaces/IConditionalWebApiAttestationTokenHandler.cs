namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// Web API handler that checks the attestation token only when the settings require it.
    /// </summary>
    public interface IConditionalWebApiAttestationTokenHandler
    {
    }
}
