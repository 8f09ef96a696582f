using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Mps.Client.Mfp.Configurator.Services;

namespace Security.Tests.Configurator
{
    /// <summary>Records each command and answers with the given output.</summary>
    internal sealed class FakeProcessRunner : IProcessRunner
    {
        public string Output { get; set; } = string.Empty;
        public List<string> Commands { get; } = new List<string>();

        public string Run(string fileName, string arguments)
        {
            Commands.Add(fileName + " " + arguments);
            return Output;
        }
    }

    /// <summary>An installation folder under the temp folder, removed on dispose.</summary>
    internal sealed class TempInstallation : IInstallationPathProvider, IDisposable
    {
        public string Root { get; } = Path.Combine(Path.GetTempPath(), "c022-" + Guid.NewGuid().ToString("N"));

        public TempInstallation() => Directory.CreateDirectory(Root);

        public string GetCertificatesPath() => Path.Combine(Root, "App_Data", "Certificates");
        public string GetKmCertificatesPath() => Path.Combine(Root, "App_Data", "KM");
        public string GetGeneralSettingsConfigPath() => Path.Combine(Root, "Mps.Client.Mfp.Service.exe.config");
        public string GetLogsPath() => Path.Combine(Root, "Logs");

        public string[] CaFiles() => Directory.Exists(GetCertificatesPath())
            ? Directory.GetFiles(GetCertificatesPath(), "Secure Print Trust Root*.cer") : new string[0];

        public void Dispose() => Directory.Delete(Root, true);
    }

    /// <summary>Certificate stores held in memory instead of the machine's.</summary>
    internal sealed class MemoryStoreFactory : IX509StoreFactory
    {
        public Dictionary<StoreName, List<X509Certificate2>> Stores { get; } = new Dictionary<StoreName, List<X509Certificate2>>();

        public IX509StoreWrapper Create(StoreName storeName, StoreLocation storeLocation)
        {
            if (!Stores.TryGetValue(storeName, out var certificates))
            {
                Stores[storeName] = certificates = new List<X509Certificate2>();
            }
            return new MemoryStore(certificates);
        }

        public List<X509Certificate2> this[StoreName storeName] => Stores.TryGetValue(storeName, out var list) ? list : new List<X509Certificate2>();

        private sealed class MemoryStore : IX509StoreWrapper
        {
            private readonly List<X509Certificate2> _certificates;

            public MemoryStore(List<X509Certificate2> certificates) => _certificates = certificates;

            public X509Certificate2Collection Certificates => new X509Certificate2Collection(_certificates.Select(c => new X509Certificate2(c)).ToArray());
            public void Open(OpenFlags flags) { }
            public void Add(X509Certificate2 certificate) => _certificates.Add(certificate);
            public void Remove(X509Certificate2 certificate) => _certificates.RemoveAll(c => c.Thumbprint == certificate.Thumbprint);
            public void Dispose() { }
        }
    }

    /// <summary>Answers the port and chain questions with what the test sets.</summary>
    internal sealed class FakeRetrievalService : ICertificateRetrievalService
    {
        public string CaThumbprintOnPort { get; set; } = string.Empty;
        public string SignedThumbprintOnPort { get; set; } = string.Empty;
        public X509Certificate2 CaOfSignedCertificate { get; set; }
        public List<string> RootThumbprints { get; } = new List<string>();

        public string GetCertificateThumbprintFromPort(int portNumber, out string signedThumbprint)
        {
            signedThumbprint = portNumber == 4321 ? SignedThumbprintOnPort : string.Empty;
            return portNumber == 4321 ? CaThumbprintOnPort : string.Empty;
        }

        public X509Certificate2 GetCaCertificateFromSignedCertificate(string signedThumbprint) =>
            signedThumbprint == SignedThumbprintOnPort ? CaOfSignedCertificate : null;

        public bool IsCertificateInRootStore(X509Certificate2 certificate) => RootThumbprints.Contains(certificate.Thumbprint);

        public X509Certificate2 GetCACertificateFromP12(X509Certificate2 Certificate) => throw new NotSupportedException();
        public X509Certificate2Collection GetCertificatesWithPrivateKeys() => throw new NotSupportedException();
        public X509Certificate2 GetCaCertificateFromChain(X509Certificate2 certificate) => throw new NotSupportedException();
    }
}

namespace Security.Tests.Configurator
{
    using System.IO.Abstractions;
    using Microsoft.Extensions.Logging.Abstractions;
    using Mps.Client.Mfp.Configurator.Models;

    internal static class Configurator
    {
        public static CertificateManager Manager(IInstallationPathProvider paths, MemoryStoreFactory stores, ICertificateRetrievalService retrieval) =>
            new CertificateManager(retrieval, new CertificateStoreService(stores, NullLogger<CertificateStoreService>.Instance),
                new CertificateActionService(NullLogger<CertificateManager>.Instance, paths), paths, stores, new FileSystem(),
                NullLogger<CertificateManager>.Instance);
    }

    /// <summary>A CA and server certificate pair made once by the configurator's own generator (key generation is slow).</summary>
    internal static class SharedCertificates
    {
        public static readonly MemoryStoreFactory Stores = new MemoryStoreFactory();

        private static readonly Lazy<GeneratedCertificatesModel> Pair = new Lazy<GeneratedCertificatesModel>(() =>
        {
            using var installation = new TempInstallation();
            var manager = Configurator.Manager(installation, Stores, new FakeRetrievalService());
            // Under Mono a PFX export writes a private key part that starts with a zero byte (mostly the private
            // exponent, about one key in twenty) as a malformed DER integer, and the PFX reads back without its key;
            // the tests export this pair, so a pair that doesn't read back is made again.
            GeneratedCertificatesModel pair;
            do
            {
                Stores.Stores.Clear();
                pair = manager.GenerateCertificate();
            }
            while (!ReadsBackWithKey(pair.CaCertificate) || !ReadsBackWithKey(pair.SignedCertificate));
            return pair;
        });

        private static bool ReadsBackWithKey(X509Certificate2 certificate) =>
            new X509Certificate2(certificate.Export(X509ContentType.Pfx, ""), "").HasPrivateKey;

        public static GeneratedCertificatesModel Generated => Pair.Value;
    }
}
