namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    using System;
    using System.Security.Cryptography.X509Certificates;
    using System.Threading;

    using Microsoft.Web.Administration;
    using Implementation;

    using OXPd;
    using OXPd.Helpers;

    /// <summary>
    /// Provides methods to manage Https port.
    /// </summary>
    public class CertificateManager : Interface.ICertificateManager
    {
        /// <summary>
        /// A <see cref="Device"/> instance based on how the Is instance has been defined.
        /// </summary>
        public Device Device { get; set; }

        /// <summary>
        /// Determines if the the specified <see cref="website"/> is defined as an 
        /// Https port, then has the results as an indicator based on implementation.
        /// </summary>
        /// <param name="website">A <see cref="string"/> value pertaining to the URL.</param>
        /// <param name="isCertificateInstalled">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="isCertificateInstalled"/>.</returns>
        public DeviceManagerResult IsHttpsCertificateInstalled(
            string website,
            out bool isCertificateInstalled)
        {
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            isCertificateInstalled = false;

            ICertificateManagementProxy certificateManagementProxy = DeviceProxy.GetCertificateManagementProxy(this.Device);
            // The site certificate is fetched over the network before the device is queried, so an
            // unreachable site throws here.
            X509Certificate2 x509Certificate2 = this.GetApplicationX509Certificate(website);
            
            // With no certificate proxy or no site certificate the result is success with isCertificateInstalled false.
            if (certificateManagementProxy != null && x509Certificate2 != null)
            {
                byte[][] certificates = certificateManagementProxy.ExportCertificates(); // Gets the certificates installed on the MFP

                foreach (byte[] certificate in certificates)
                {
                    X509Certificate2 x509Certificate2Installed = new X509Certificate2(certificate);

                    // Certificates are matched by thumbprint.
                    if (x509Certificate2Installed.Thumbprint.Equals(x509Certificate2.Thumbprint)) // Checks if the certificate is registered
                    {
                        isCertificateInstalled = true;
                        break;
                    }
                }
            }

            // Success is always true on return; only isCertificateInstalled carries the answer.
            deviceManagerResult.Success = true;
            return deviceManagerResult;
        }

        /// <summary>
        /// Determines if the the specified <see cref="x509Certificate2"/> is defined as an 
        /// SSL certificate, then has the results as an indicator based on implementation.
        /// </summary>
        /// <param name="x509Certificate2">A <see cref="X509Certificate2"/> object representing an RFC 5280-verified SSL certificate.</param>
        /// <param name="isCertificateInstalled">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="isCertificateInstalled"/>.</returns>
        public DeviceManagerResult IsHttpsCertificateInstalled(
            X509Certificate2 x509Certificate2,
            out bool isCertificateInstalled)
        {
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            isCertificateInstalled = false;

            ICertificateManagementProxy certificateManagementProxy = DeviceProxy.GetCertificateManagementProxy(this.Device);

            if (certificateManagementProxy != null)
            {
                byte[][] certificates = certificateManagementProxy.ExportCertificates(); // Gets the certificates installed on the MFP

                foreach (byte[] certificate in certificates)
                {
                    X509Certificate2 x509Certificate2Installed = new X509Certificate2(certificate);

                    if (x509Certificate2Installed.Thumbprint.Equals(x509Certificate2.Thumbprint)) // Checks if the certificate is registered
                    {
                        isCertificateInstalled = true;
                        break;
                    }
                }
            }

            deviceManagerResult.Success = true;
            return deviceManagerResult;
        }

        /// <summary>
        /// Gets the SSL certificate for the specified URL.
        /// </summary>
        /// <param name="website">A <see cref="string"/> value pertaining to the URL.</param>
        /// <param name="x509Certificate2">A <see cref="X509Certificate2"/> object representing an RFC 5280-verified SSL certificate.</param>
        /// <returns>An instance of <see cref="x509Certificate2"/>.</returns>
        public DeviceManagerResult GetX509CertificateForSite(
            string website,
            out X509Certificate2 x509Certificate2)
        {
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            // Success is false when the site gives no server certificate or website is null;
            // network errors propagate.
            x509Certificate2 = this.GetApplicationX509Certificate(website);
            deviceManagerResult.Success = (x509Certificate2 != null);
            return deviceManagerResult;
        }

        /// <summary>
        /// Install the specified ~.crt to the Device using the Device specified by 
        /// <see cref="Device"/>.
        /// </summary>
        /// <param name="x509Certificate2">A <see cref="X509Certificate2"/> object representing an RFC 5280-verified SSL certificate.</param>
        /// <param name="certificateInstalled">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="certificateInstalled"/>.</returns>
        public DeviceManagerResult InstallX509Certificate(
            X509Certificate2 x509Certificate2,
            out bool certificateInstalled)
        {
            // The MFP may report the import only after a delay,
            // so check again until it shows up.

            DeviceProxy.GetCertificateManagementProxy(this.Device).ImportCertificate(x509Certificate2.RawData);

            int retryCount = 0;
            DeviceManagerResult deviceManagerResult;

            // Retry 5 times, quick enough.
            do
            {
                // At most 5 checks with a 1 second pause after each miss, so the method waits up
                // to about 5 seconds.
                deviceManagerResult = this.IsHttpsCertificateInstalled(x509Certificate2, out certificateInstalled);

                if (certificateInstalled)
                {
                    break;
                }

                Thread.Sleep(1000);

                retryCount++;

            } while (retryCount < 5);

            // Success overwrites the last check's value, which is always true, with whether the
            // certificate appeared.
            deviceManagerResult.Success = certificateInstalled;

            return deviceManagerResult;
        }

        /// <summary>
        /// Uninstall the specified <see cref="x509Certificate2"/> object to the Device 
        /// specified by <see cref="Device"/>.
        /// </summary>
        /// <param name="x509Certificate2">A <see cref="X509Certificate2"/> object representing an RFC 5280-verified SSL certificate.</param>
        /// <param name="certificateInstalled">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="certificateInstalled"/>.</returns>
        public DeviceManagerResult UninstallX509Certificate(
            X509Certificate2 x509Certificate2, 
            out bool certificateInstalled)
        {
            certificateInstalled = false;

            DeviceProxy.GetCertificateManagementProxy(this.Device).RemoveCertificate(x509Certificate2.RawData);

            int retryCount = 0;
            DeviceManagerResult deviceManagerResult;

            // Retry 5 times, quick enough.
            do
            {
                // Same polling as install: up to 5 checks, about 5 seconds, stopping as soon as
                // the certificate is gone.
                deviceManagerResult = this.IsHttpsCertificateInstalled(x509Certificate2, out certificateInstalled);

                if (!certificateInstalled)
                {
                    break;
                }

                Thread.Sleep(1000);

                retryCount++;

            } while (retryCount < 5);

            deviceManagerResult.Success = !certificateInstalled;

            return deviceManagerResult;
        }

        /// <summary>
        /// Helps getting the certificate of the Site
        /// </summary>
        private X509Certificate2 GetApplicationX509Certificate(string website)
        {
            if (website != null)
            {
                // A full request is made only to make the TLS handshake happen. The response is
                // closed at once and its body is never read.
                var webRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(website);
                var webResponse = (System.Net.HttpWebResponse)webRequest.GetResponse();
                webResponse.Close();

                // ServicePoint.Certificate holds the server certificate of the last connection to
                // this host; a plain HTTP site leaves it null.
                X509Certificate certificate = webRequest.ServicePoint.Certificate;
                if (certificate != null)
                {
                    return new X509Certificate2(certificate);
                }                
            }

            return null;
        }
    }
}
