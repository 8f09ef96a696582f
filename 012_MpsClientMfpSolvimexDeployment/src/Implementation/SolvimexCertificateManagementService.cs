/*
 * Installs, removes and checks the Secure Print CA certificate on a device through the Solvimex
 * SDK service passed into each call, together with admin credentials. The certificate is read from
 * the first file in the shared app-data Certificates folder whose path contains the trust-root
 * substring, and the injected deployment exception is thrown when no file matches. The name sent
 * to the device is the fixed file name plus the local file's extension. Delete and presence checks
 * instead always use the .cer extension.
 */
using System;
using System.IO;
using Solvimex.Sdk.Interfaces;
using System.Linq;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using Mps.Client.Mfp.Solvimex.Deployment.Interface;

namespace Mps.Client.Mfp.Solvimex.Deployment.Implementation
{

    public class SolvimexCertificateManagementService : ISolvimexCertificateManagementService
    {
        private const string CertificatesDirectoryName = "Certificates";
        private const string SecurePrintTrustRootSubstring = "Secure Print Trust Root";
        private const string CertificateFileName = "Secure Print";
        private const string CertificatePathNotFound = "Unable to fetch certificate path.";
        private const string CaCert = "CACert";
        private const string EncodingTypeDer = "DER";
        private const string FileExtensionCer = ".cer";
        /// <summary>
        /// Builds the exception thrown when no certificate file matches; the DI container supplies
        /// it.
        /// </summary>
        private Func<string, SolvimexDeploymentException> _solvimexDeploymentExceptionFactory;

        public SolvimexCertificateManagementService(Func<string, SolvimexDeploymentException> solvimexDeploymentExceptionFactory)
        {
            _solvimexDeploymentExceptionFactory = solvimexDeploymentExceptionFactory;
        }

        public void ImportCertificate(ISolvimexSdkService solvimexSdkService,string adminName, string adminPassword)
        {
            // This call and the next each search the folder on their own, so the file is located
            // twice per import.
            var certificateName = GetCertificateFullName();
            var certificateBytes =  GetSecurePrintCertificateBytes();
            solvimexSdkService.ImportCertificate(adminName, adminPassword, CaCert, EncodingTypeDer, certificateName, certificateBytes);
        }

        public void DeleteCertificate(ISolvimexSdkService solvimexSdkService, string adminName, string adminPassword)
        {
            // Uses .cer whatever the local file's extension is, so it only matches the imported
            // name when that file is a .cer file.
            var certificateName = CertificateFileName + FileExtensionCer;
            solvimexSdkService.DeleteCertificate(adminName, adminPassword, CaCert, certificateName);
        }

        public bool IsCertificateAlreadyOnDevice(ISolvimexSdkService solvimexSdkService, string adminName, string adminPassword)
        {
            var certificateName = CertificateFileName + FileExtensionCer;
            // LINQ Contains on the returned names, an exact and case-sensitive match of "Secure
            // Print.cer".
            return GetCaCertificatesOnDevice(solvimexSdkService,adminName, adminPassword).Contains(certificateName);
        }

        private byte[] GetSecurePrintCertificateBytes()
        {
            return File.ReadAllBytes(GetSecurePrintCertificateFilePath());
        }

        private string GetSecurePrintCertificateFilePath()
        {
            var certificatesFilePaths = GetAllCertificatesFilePaths();

            // Ordinal, case-sensitive substring test on the full path. The first hit in
            // Directory.GetFiles order wins, and the file system does not guarantee that order.
            var indexFilePath = Array.FindIndex(certificatesFilePaths, filePath => filePath.Contains(SecurePrintTrustRootSubstring));

            if (indexFilePath >= 0)
            {
                return certificatesFilePaths[indexFilePath];
            }

            throw _solvimexDeploymentExceptionFactory(CertificatePathNotFound);
        }

        private string[] GetAllCertificatesFilePaths()
        {
            // Lists top-level files only. If the folder is absent, Directory.GetFiles throws
            // DirectoryNotFoundException.
            return Directory.GetFiles(AppDataLocator.GetFile(Vendor.All, CertificatesDirectoryName));
        }

        private string GetCertificateFullName()
        {
            var certificateExtension = Path.GetExtension(GetSecurePrintCertificateFilePath());
            // Path.GetExtension keeps the dot, so a matched file ending in ".der" gives "Secure
            // Print.der".
            return CertificateFileName + certificateExtension;
        }

        private string[] GetCaCertificatesOnDevice(ISolvimexSdkService solvimexSdkService, string adminName, string adminPassword)
        {
            return solvimexSdkService.GetCaCertificatesOnDevice(adminName, adminPassword);

        }
    }
}
