using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using Mps.Client.Mfp.Configurator.Resources;
using Mps.Client.Mfp.Configurator.Services;
using SslCertBinding.Net;
using Xunit;

namespace Security.Tests.Configurator
{
    public class FixCertificateServiceTests : IDisposable
    {
        private readonly TempInstallation _installation = new TempInstallation();
        private readonly MemoryStoreFactory _stores = new MemoryStoreFactory();
        private readonly FakeRetrievalService _retrieval = new FakeRetrievalService();
        private readonly FakeProcessRunner _runner = new FakeProcessRunner();
        private readonly FixCertificateService _service;

        public FixCertificateServiceTests()
        {
            _service = new FixCertificateService(
                _retrieval,
                new CertificateBindingService(_runner, new CertificateBindingConfiguration(), NullLogger<CertificateBindingService>.Instance),
                Configurator.Manager(_installation, _stores, _retrieval),
                new CertificateStoreService(_stores, NullLogger<CertificateStoreService>.Instance),
                new CertificateActionService(NullLogger<CertificateManager>.Instance, _installation),
                NullLogger<FixCertificateService>.Instance,
                _installation,
                new AppFileSystem());
        }

        public void Dispose() => _installation.Dispose();

        [Fact]
        public async Task Fix_CertificateBoundButCaFileMissing_SavesTheTrustedCaFile()
        {
            var pair = SharedCertificates.Generated;
            _retrieval.SignedThumbprintOnPort = pair.SignedCertificate.Thumbprint;
            _retrieval.CaThumbprintOnPort = pair.CaCertificate.Thumbprint;
            _retrieval.CaOfSignedCertificate = new X509Certificate2(pair.CaCertificate.RawData);

            var untrusted = await _service.FixCertificateAsync();
            Assert.False(untrusted.IsSuccess);
            Assert.Equal(AppResources.CaCertNotInRootStore, untrusted.ErrorMessage);
            Assert.Empty(_installation.CaFiles());

            _retrieval.RootThumbprints.Add(pair.CaCertificate.Thumbprint);
            var result = await _service.FixCertificateAsync();

            Assert.True(result.IsSuccess);
            Assert.Equal(pair.CaCertificate.Thumbprint, new X509Certificate2(File.ReadAllBytes(_installation.CaFiles().Single())).Thumbprint);
            Assert.Empty(_runner.Commands);
        }

        [Fact]
        public async Task Fix_NothingBound_SignsANewServerCertificateWithTheKmCa_BindsItAndSavesTheCa()
        {
            var ca = SharedCertificates.Generated.CaCertificate;
            Directory.CreateDirectory(_installation.GetKmCertificatesPath());
            File.WriteAllBytes(Path.Combine(_installation.GetKmCertificatesPath(), "KMCertificate.p12"), ca.Export(X509ContentType.Pfx, ""));

            var result = await _service.FixCertificateAsync();

            Assert.True(result.IsSuccess, result.ErrorMessage);
            Assert.Equal(new[] { ca.Thumbprint }, _stores[StoreName.Root].Select(c => c.Thumbprint));
            var server = _stores[StoreName.My].Single();
            Assert.Equal(ca.Subject, server.Issuer);
            Assert.True(server.HasPrivateKey);
            Assert.Equal(new[]
            {
                "cmd.exe /c netsh http delete sslcert ipport=0.0.0.0:4321",
                "cmd.exe /c netsh http add sslcert ipport=0.0.0.0:4321 appid={c182f18e-5930-43cf-872e-66348b59f793} certhash=" + server.Thumbprint
            }, _runner.Commands);
            Assert.Equal(ca.Thumbprint, new X509Certificate2(File.ReadAllBytes(_installation.CaFiles().Single())).Thumbprint);
        }

        [Fact]
        public async Task Fix_NothingBound_FailsWithoutAKmCertificateHoldingACa()
        {
            var kmPath = Path.Combine(_installation.GetKmCertificatesPath(), "KMCertificate.p12");

            var missing = await _service.FixCertificateAsync();
            Assert.Equal(string.Format(AppResources.KmCertNotFound, kmPath), missing.ErrorMessage);

            Directory.CreateDirectory(_installation.GetKmCertificatesPath());
            File.WriteAllBytes(kmPath, SharedCertificates.Generated.SignedCertificate.Export(X509ContentType.Pfx, ""));
            var onlyServerCertificate = await _service.FixCertificateAsync();
            Assert.Equal(AppResources.KmCertOnlySignedCert, onlyServerCertificate.ErrorMessage);

            File.WriteAllBytes(kmPath, new byte[] { 1, 2, 3 });
            Assert.Equal(AppResources.KmCertCorrupted, (await _service.FixCertificateAsync()).ErrorMessage);
            Assert.Empty(_runner.Commands);
        }
    }
}
