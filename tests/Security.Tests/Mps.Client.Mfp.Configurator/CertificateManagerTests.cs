using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging.Abstractions;
using Mps.Client.Mfp.Configurator.Services;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Xunit;

namespace Security.Tests.Configurator
{
    public class CertificateManagerTests : IDisposable
    {
        private readonly TempInstallation _installation = new TempInstallation();
        private readonly MemoryStoreFactory _stores = new MemoryStoreFactory();
        private readonly FakeRetrievalService _retrieval = new FakeRetrievalService();
        private readonly CertificateActionService _actions;
        private readonly CertificateManager _manager;

        public CertificateManagerTests()
        {
            _actions = new CertificateActionService(NullLogger<CertificateManager>.Instance, _installation);
            _manager = Configurator.Manager(_installation, _stores, _retrieval);
        }

        public void Dispose() => _installation.Dispose();

        [Fact]
        public void CreateNewCertificate_MakesCaAndServerCertificate_StoresThem_AndSavesCaAndKmFiles()
        {
            var generated = SharedCertificates.Generated;

            var fqdn = _actions.GetFullyQualifiedDomainName();
            var ca = generated.CaCertificate;
            var server = generated.SignedCertificate;
            Assert.Equal("CN=Secure Print Trust Root for " + fqdn, ca.Subject);
            Assert.True(ca.Extensions.OfType<X509BasicConstraintsExtension>().Single().CertificateAuthority);
            Assert.Equal("CN=" + fqdn, server.Subject);
            Assert.Equal(ca.Subject, server.Issuer);
            Assert.True(server.HasPrivateKey);
            Assert.Contains(ca.Thumbprint, SharedCertificates.Stores[StoreName.Root].Select(c => c.Thumbprint));
            Assert.Contains(server.Thumbprint, SharedCertificates.Stores[StoreName.My].Select(c => c.Thumbprint));

            var caPath = _manager.StoreBoundCertificates(generated);

            Assert.Equal(new[] { caPath }, _installation.CaFiles());
            Assert.Equal(ca.Thumbprint, new X509Certificate2(File.ReadAllBytes(caPath)).Thumbprint);
            var km = new X509Certificate2(File.ReadAllBytes(Path.Combine(_installation.GetKmCertificatesPath(), "KMCertificate.p12")), "");
            Assert.Equal(ca.Thumbprint, km.Thumbprint);
            Assert.True(km.HasPrivateKey);
        }

        [Fact]
        public void HomeStatus_IsMatchedOnlyWhenTheBoundCertificatesCaIsTheSavedCaFile()
        {
            var generated = SharedCertificates.Generated;
            _stores.Create(StoreName.My, StoreLocation.LocalMachine).Add(generated.SignedCertificate);
            _stores.Create(StoreName.Root, StoreLocation.LocalMachine).Add(generated.CaCertificate);
            Assert.True(_manager.StoreCaCertificate(generated.CaCertificate));

            var unbound = _manager.CheckCertificateStatus();
            Assert.False(unbound.IsCertificateMatched);
            Assert.Null(unbound.SignedCertificate);
            Assert.Single(unbound.AvailableCertificates);

            _retrieval.SignedThumbprintOnPort = generated.SignedCertificate.Thumbprint;
            _retrieval.CaThumbprintOnPort = generated.CaCertificate.Thumbprint;
            var matched = _manager.CheckCertificateStatus();
            Assert.True(matched.IsCertificateMatched);
            Assert.Equal(generated.SignedCertificate.Thumbprint, matched.SignedCertificate.Thumbprint);
            Assert.Equal(generated.CaCertificate.Thumbprint, matched.CaCertificate.Thumbprint);
            Assert.Equal(generated.SignedCertificate.Thumbprint, matched.CurrentBoundCertificate);

            // Bound certificate whose CA is not the saved one.
            _retrieval.CaThumbprintOnPort = generated.SignedCertificate.Thumbprint;
            Assert.False(_manager.CheckCertificateStatus().IsCertificateMatched);
        }

        [Fact]
        public void BindNewCertificate_LoadsPfxPemAndDer_AndAsksForThePasswordWhenNeeded()
        {
            var server = SharedCertificates.Generated.SignedCertificate;
            var folder = _installation.Root;

            var pfx = Path.Combine(folder, "server.pfx");
            File.WriteAllBytes(pfx, server.Export(X509ContentType.Pfx, "secret"));
            Assert.ThrowsAny<CryptographicException>(() => _manager.LoadCertificateFromFile(pfx, ""));
            var fromPfx = _manager.LoadCertificateFromFile(pfx, "secret");
            Assert.Equal(server.Thumbprint, fromPfx.Thumbprint);
            Assert.True(fromPfx.HasPrivateKey);

            var der = Path.Combine(folder, "server.der");
            File.WriteAllBytes(der, server.Export(X509ContentType.Cert));
            var fromDer = _manager.LoadCertificateFromFile(der, "");
            Assert.Equal(server.Thumbprint, fromDer.Thumbprint);
            Assert.False(fromDer.HasPrivateKey);

            var key = DotNetUtilities.GetRsaKeyPair(server.GetRSAPrivateKey().ExportParameters(true)).Private;
            var pem = Path.Combine(folder, "server.pem");
            WritePem(pem, server, writer => writer.WriteObject(key, "AES-256-CBC", "secret".ToCharArray(), new SecureRandom()));
            Assert.ThrowsAny<CryptographicException>(() => _manager.LoadCertificateFromFile(pem, ""));
            var fromPem = _manager.LoadCertificateFromFile(pem, "secret");
            Assert.Equal(server.Thumbprint, fromPem.Thumbprint);
            Assert.True(fromPem.HasPrivateKey);

            var crt = Path.Combine(folder, "server.crt");
            WritePem(crt, server, writer => { });
            Assert.Equal(server.Thumbprint, _manager.LoadCertificateFromFile(crt, "").Thumbprint);
        }

        private static void WritePem(string path, X509Certificate2 certificate, Action<PemWriter> writeKey)
        {
            using var text = new StreamWriter(path);
            var writer = new PemWriter(text);
            writer.WriteObject(DotNetUtilities.FromX509Certificate(certificate));
            writeKey(writer);
        }
    }
}
