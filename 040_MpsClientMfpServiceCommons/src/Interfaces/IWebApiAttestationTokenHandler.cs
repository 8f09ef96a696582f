namespace Mps.Client.Mfp
{
    /// <summary>
    /// Web API handler that refuses requests without a valid device attestation token.
    /// </summary>
    public interface IWebApiAttestationTokenHandler
    {
    }
}
