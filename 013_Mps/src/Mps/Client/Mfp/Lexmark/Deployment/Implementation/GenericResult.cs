namespace Mps.Client.Mfp.Lexmark.Deployment.Implementation
{
    /// <summary>
    /// Outcome of a provisioning step and the message shown for it.
    /// </summary>
    public class GenericResult
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
    }
}
