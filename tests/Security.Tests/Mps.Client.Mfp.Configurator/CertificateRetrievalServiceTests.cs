using Microsoft.Extensions.Logging.Abstractions;
using Mps.Client.Mfp.Configurator.Services;
using Xunit;

namespace Security.Tests.Configurator
{
    public class CertificateRetrievalServiceTests
    {
        private const string NetshOutput = @"
SSL Certificate bindings:
-------------------------

    IP:port                      : 0.0.0.0:4321
    Certificate Hash             : 4a3b2c1d0e9f8a7b6c5d4e3f2a1b0c9d8e7f6a5b
    Application ID               : {c182f18e-5930-43cf-872e-66348b59f793}
    Certificate Store Name       : MY
    Verify Client Certificate Revocation : Enabled
";

        [Fact]
        public void HomeStatus_ReadsTheBoundThumbprintFromNetshForPort4321()
        {
            var runner = new FakeProcessRunner { Output = NetshOutput };
            var service = new CertificateRetrievalService(NullLogger<CertificateRetrievalService>.Instance, runner);

            service.GetCertificateThumbprintFromPort(4321, out var signedThumbprint);

            Assert.Equal("4a3b2c1d0e9f8a7b6c5d4e3f2a1b0c9d8e7f6a5b", signedThumbprint);
            Assert.Equal(new[] { "cmd.exe /c netsh http show sslcert ipport=0.0.0.0:4321" }, runner.Commands);
        }

        [Fact]
        public void HomeStatus_NoBindingGivesEmptyThumbprints()
        {
            var runner = new FakeProcessRunner { Output = "\nSSL Certificate bindings:\n-------------------------\n\nThe system cannot find the file specified.\n" };
            var service = new CertificateRetrievalService(NullLogger<CertificateRetrievalService>.Instance, runner);

            var caThumbprint = service.GetCertificateThumbprintFromPort(4321, out var signedThumbprint);

            Assert.Equal(string.Empty, signedThumbprint);
            Assert.Equal(string.Empty, caThumbprint);
        }
    }
}
