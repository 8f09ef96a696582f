/*
 * Manages HTTP.sys SSL certificate bindings on the wildcard IPv4 address for a given port. Binding
 * and unbinding run netsh through IProcessRunner, while IsPortBound queries through
 * ICertificateBindingConfiguration instead. BindCertificate validates the thumbprint, removes any
 * existing binding on the port, then adds the new one, logging rather than throwing on failure.
 */
using Microsoft.Extensions.Logging;
using SslCertBinding.Net;
using System.Net;

namespace Mps.Client.Mfp.Configurator.Services
{
    public class CertificateBindingService : ICertificateBindingService
    {
        private const string IpAddress = "0.0.0.0";
        /// <summary>
        /// Passed to netsh as the appid, wrapped in braces.
        /// </summary>
        private const string AppId = "c182f18e-5930-43cf-872e-66348b59f793";

        private readonly IProcessRunner _processRunner;
        private readonly ICertificateBindingConfiguration _certificateBindingConfig;
        private readonly ILogger<CertificateBindingService> _logger;
        /// <summary>
        /// App registers all three dependencies as container singletons.
        /// </summary>
        public CertificateBindingService(IProcessRunner processRunner, ICertificateBindingConfiguration certificateBindingConfig, ILogger<CertificateBindingService> logger)
        {
            _processRunner = processRunner;
            _certificateBindingConfig = certificateBindingConfig;
            _logger = logger;
        }

        /// <summary>
        /// Bind the certificate to the given port.
        /// </summary>
        /// <param name="thumbprint">Certificate thumbprint.</param>
        /// <param name="port">Port for certificate binding.</param>
        public void BindCertificate(string thumbprint, int port)
        {
            if (string.IsNullOrWhiteSpace(thumbprint))
            {
                _logger.LogWarning("[{ClassName}.{MethodName}] Thumbprint is null or empty. Skipping bind.", nameof(CertificateBindingService), nameof(BindCertificate));
                return;
            }

            // Rejects thumbprints containing spaces or any other non-hex character; both letter
            // cases pass.
            if (!thumbprint.All(Uri.IsHexDigit))
            {
                _logger.LogWarning("[{ClassName}.{MethodName}] Thumbprint is not a hexadecimal value. Skipping bind.", nameof(CertificateBindingService), nameof(BindCertificate));
                return;
            }

            // Exceptions from the unbind or add step are logged and swallowed, so callers get no
            // signal that binding failed.
            try
            {
                _logger.LogInformation("[{ClassName}.{MethodName}] Binding the certificate to port {Port}", nameof(CertificateBindingService), nameof(BindCertificate), port);

                // Unbind previous binding if any
                UnbindCertificate(port);

                string arguments = $"/c netsh http add sslcert ipport={IpAddress}:{port} appid={{{AppId}}} certhash={thumbprint}";
                _processRunner.Run("cmd.exe", arguments);
             }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[{ClassName}.{MethodName}] Failed to bind certificate to port {Port}", nameof(CertificateBindingService), nameof(BindCertificate), port);
            }
        }

        /// <summary>
        /// Unbind the certificate from the given port.
        /// </summary>
        /// <param name="port">Port for certificate binding.</param>
        public void UnbindCertificate(int port)
        {
            // Has no try/catch of its own; when called directly, an exception from the process run
            // reaches the caller.
            _logger.LogInformation($"[{nameof(CertificateBindingService)}.{nameof(UnbindCertificate)}] Unbinding any existing certificate binding on port: {port}");

            string arguments = $"/c netsh http delete sslcert ipport={IpAddress}:{port}";
            _processRunner.Run("cmd.exe", arguments);
        }

        /// <summary>
        /// Check if a certificate is bound to the given port.
        /// </summary>
        /// <param name="port">Port for certificate binding.</param>
        public bool IsPortBound(int port)
        {
            // Any exception, whether from parsing the endpoint or from the query, returns false,
            // which looks the same as an unbound port.
            try
            {
                _logger.LogDebug("[CertificateBindingService.IsPortBound] Checking if a certificate is bound to port");

                // Construct IPEndPoint
                var endpoint = new IPEndPoint(IPAddress.Parse(IpAddress), port);
                var bindings = _certificateBindingConfig.Query(endpoint);

                return bindings.Count > 0; // If any bindings exist, the port is bound
            }
            catch (Exception ex)
            {
                _logger.LogError($"[{nameof(CertificateBindingService)}.{nameof(IsPortBound)}] Unexpected error occured while checking if certificate is bound to a port:{ex.Message}");
                return false;
            }
        }
    }
}
