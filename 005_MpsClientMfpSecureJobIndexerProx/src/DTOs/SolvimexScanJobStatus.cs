namespace Mps.Client.Mfp.SecureJobIndexerProxy.DTOs
{
    /// <summary>
    /// Outcome of starting a scan job on a Solvimex device, as the SDK reports it in the scan response.
    /// </summary>
    public enum SolvimexScanJobStatus
    {
        COMPLETED = 0,
        FAILED = 1
    }
}
