namespace Mps.Client.Mfp.Configurator.Models
{
    /// <summary>Outcome of the certificate fix.</summary>
    public class FixCertificateResult
    {
        private FixCertificateResult(bool isSuccess, string? errorMessage)
        {
            IsSuccess = isSuccess;
            ErrorMessage = errorMessage;
        }

        public bool IsSuccess { get; }

        public string? ErrorMessage { get; }

        public static FixCertificateResult Success() => new FixCertificateResult(true, null);

        public static FixCertificateResult Failure(string errorMessage) => new FixCertificateResult(false, errorMessage);
    }
}
