namespace Mps.Client.Mfp.Configurator.Models
{
    /// <summary>Certificate details as shown on the screens.</summary>
    public class DisplayCertificateModel
    {
        public string? CertificatePath { get; set; }
        public string? CertificateSubject { get; set; }
        public string? CertificateIssuedToName { get; set; }
        public string? CertificateIssuedByName { get; set; }
        public string? CertificateIssuedOn { get; set; }
        public string? CertificateExpiresOn { get; set; }
        public string? CertificateThumbprint { get; set; }
    }
}
