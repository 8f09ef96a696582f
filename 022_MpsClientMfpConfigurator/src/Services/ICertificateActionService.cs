namespace Mps.Client.Mfp.Configurator.Services
{
    public interface ICertificateActionService
    {
        void DeleteCertificates(bool isKmCertificateExcluded);

        string GetFullyQualifiedDomainName();
    }
}
