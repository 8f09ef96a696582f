using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using mps.client.mfp.deployment.common.Interface;

namespace mps.client.mfp.deployment.common.Implementation
{
    /// <summary>
    /// Certificates the deployments install on devices, read from the "Certificates" folder beside
    /// the program (*.cer, *.crt, *.der, *.pem).
    /// </summary>
    public class CertificateProvider : ICertificateProvider
    {
        private static readonly string[] CertificateExtensions = { ".cer", ".crt", ".der", ".pem" };

        private readonly string _folder;

        public CertificateProvider()
            : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Certificates"))
        {
        }

        public CertificateProvider(string folder)
        {
            _folder = folder;
        }

        public IEnumerable<X509Certificate2> GetCertificatesFromDisk()
        {
            if (!Directory.Exists(_folder))
            {
                return Enumerable.Empty<X509Certificate2>();
            }

            return Directory.GetFiles(_folder)
                .Where(file => CertificateExtensions.Contains(Path.GetExtension(file).ToLowerInvariant()))
                .OrderBy(file => file, StringComparer.OrdinalIgnoreCase)
                .Select(file => new X509Certificate2(file))
                .ToList();
        }

        public X509Certificate2 GetCertificateByThumbprint(string thumbprint)
        {
            var wanted = (thumbprint ?? string.Empty).Replace(" ", string.Empty);
            return GetCertificatesFromDisk()
                .FirstOrDefault(certificate => string.Equals(certificate.Thumbprint, wanted, StringComparison.OrdinalIgnoreCase));
        }
    }
}
