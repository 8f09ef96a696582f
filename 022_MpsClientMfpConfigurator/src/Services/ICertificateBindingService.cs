namespace Mps.Client.Mfp.Configurator.Services
{
    public interface ICertificateBindingService
    {
        void BindCertificate(string thumbprint, int port);
    }
}
