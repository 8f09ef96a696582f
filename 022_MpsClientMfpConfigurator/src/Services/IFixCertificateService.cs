using Mps.Client.Mfp.Configurator.Models;

namespace Mps.Client.Mfp.Configurator.Services
{
    public interface IFixCertificateService
    {
        Task<FixCertificateResult> FixCertificateAsync();
    }
}
