/*
 * Serves a GET endpoint that starts a device authorization for a device and customer and returns a
 * QR code for the mobile app link. GenerateQRCode validates the query string.
 * GetAndSaveQrDataAsync requests the authorization, fills the customer's link template with the
 * user code and identity host, and stores the full authorization result in the device's session.
 * GenerateQrCodeImage renders the filled link into a PNG data URI, and the JSON reply carries that
 * image and the plain user code. Any failure is logged, and HandleError maps it to 503 for
 * network-like messages or to 500 otherwise.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Mps.Client.Mfp.WebHost.Extensions;
using Mps.Client.Mfp.WebHost.Interfaces;
using Newtonsoft.Json;
using Nancy;
using Nancy.Security;
using Evritro.IdentityModel.Results;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using System.Resources;

namespace Mps.Client.Mfp.WebHost.Modules
{
    public class QRCodeModule : NancyModule
    {
        private readonly ILogProvider _logger;
        private readonly INancyHeaderResolver _nancyHeaderResolver;
        private readonly ISessionService _sessionService;
        private readonly ISppAuthenticationService _authenticationService;
        private readonly ICustomerKeyProvider _customerKeyProvider;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly IBeaconCommunicationSettings _beaconCommunicationSettings;
        /// <summary>
        /// Requested render size in pixels and quiet-zone margin for the ZXing writer; the bitmap
        /// takes its real size from the rendered pixel data, not from these values.
        /// </summary>
        private const int QrImageHeight = 180;
        private const int QrImageWidth = 180;
        private const int QrImageMargin = 1;
        private const string RoutingGroup = "imfp-deployment-service";
        private const string PngBase64Prefix = "data:image/png;base64,";
        /// <summary>
        /// Key under which the serialized authorization result is stored in the session's
        /// AdditionalInfo; any reader of that entry must use the same key.
        /// </summary>
        private readonly string _deviceCodeAuthSessionKey = "DeviceCodeAuthorizationResponse";
        public QRCodeModule(
            ILogProvider logger,
            INancyHeaderResolver nancyHeaderResolver,
            ISessionService sessionService,
            ISppAuthenticationService authenticationService,
            ISppSettingsService sppSettingsService,
            IBeaconCommunicationSettings beaconCommunicationSettings,
            ICustomerKeyProvider customerKeyProvider)
        {
            _logger = logger;
            _nancyHeaderResolver = nancyHeaderResolver;
            _sessionService = sessionService;
            _authenticationService = authenticationService;
            _customerKeyProvider = customerKeyProvider;
            _sppSettingsService = sppSettingsService;
            _beaconCommunicationSettings = beaconCommunicationSettings;
            // The true flag registers an asynchronous route whose task Nancy awaits; the route
            // parameters and cancellation token are not used.
            Get["api/qr/generate", true] = async (parameters, ct) => await GenerateQRCode();
        }
        private async Task<Response> GenerateQRCode()
        {
            var methodName = $"[{nameof(QRCodeModule)}.{nameof(GenerateQRCode)}]";
            try
            {
                var assetIdStr = (string)Request.Query.assetId;
                var customerIdStr = (string)Request.Query.customerId;
                // Both ids must parse as GUIDs; if either fails, the request ends with 400 and an
                // empty body before any authorization call is made.
                if (!Guid.TryParse(assetIdStr, out var assetId) || !Guid.TryParse(customerIdStr, out var customerId))
                {
                    _logger.Runtime.LogError(Vendor.NoVendorSpecific, $"{methodName} Invalid customerId or assetId received.");
                    return new Response
                    {
                        StatusCode = HttpStatusCode.BadRequest,
                        ContentType = "text/plain"
                    };
                }
                // Authorization and the session write happen before rendering, so a rendering
                // failure still leaves the session updated.
                var (qrData, code) = await GetAndSaveQrDataAsync(assetId, customerId);
                var qrImageBase64 = GenerateQrCodeImage(qrData);
                var qrResponse = new
                {
                    QrData = qrImageBase64,
                    Code = code
                };

                var response = JsonConvert.SerializeObject(qrResponse);
                // The JSON text becomes the response body by implicit string conversion, which is
                // why the content type and status are set afterwards.
                var jsonResponse = (Response)response;
                jsonResponse.ContentType = "application/json";
                jsonResponse.StatusCode = HttpStatusCode.OK;
                return jsonResponse;
            }
            catch (Exception exc)
            {
                _logger.Runtime.LogError(Vendor.NoVendorSpecific, exc, $"{methodName} Error occurred while generating QR code.");
                return HandleError(HttpStatusCode.InternalServerError, exc);
            }
        }
        private async Task<(string, string)> GetAndSaveQrDataAsync(Guid assetId, Guid customerId)
        {

            DeviceAuthorizationResult deviceAuthorizationResponse;
            // Cloud-based sites pass only the customer and asset; otherwise the call also receives
            // a composite client id.
            if (_sppSettingsService.GetIsCloudBasedSiteService())
            {
                deviceAuthorizationResponse = await _authenticationService.DeviceAuthorizationAsync(customerId, assetId);
            }
            else
            {
                // new Guid throws if the registered client id is not a GUID string; that exception
                // reaches GenerateQRCode's catch and becomes a 500.
                var centralServerCustomerId = new Guid(_customerKeyProvider.Registration.ClientId);
                // Gives "{customer}#imfp-deployment-service#{central}", with each GUID in its
                // default hyphenated lowercase form.
                var clientId = customerId.ToString() + $"#{RoutingGroup}#" + centralServerCustomerId.ToString();
                deviceAuthorizationResponse = await _authenticationService.DeviceAuthorizationAsync(customerId, assetId, clientId);
            }
            // Serializing and trimming the surrounding double quotes yields the code as bare text;
            // characters escaped by JSON inside it stay escaped.
            var userCode = JsonConvert.SerializeObject(deviceAuthorizationResponse.UserCode).Trim('\"');
            var url = _beaconCommunicationSettings.CommunicationConfig.Services.IdentityAuthority.Endpoint.ToString();
            var uri = new Uri(url);
            // Only the host name of the identity endpoint is used, so scheme, port and path are
            // dropped.
            var domain = uri.Host;
            var qrData = await _sppSettingsService.GetMobileAppLinkUrlTemplateAsync(customerId);
            // Placeholders are replaced literally and case-sensitively; the user code is
            // percent-escaped (a space becomes %20) but the domain is inserted as is, and a
            // template lacking a placeholder keeps that part unchanged.
            qrData = qrData.Replace("{UserCode}", Uri.EscapeDataString(userCode))
                                .Replace("{Domain}", domain);
            // An existing session for the asset is reused; a new one for this customer is created
            // only when none is returned.
            var session = await _sessionService.GetSessionAsync(assetId)
                           ?? _sessionService.CreateSession(customerId, assetId);
            if (session.AdditionalInfo != null)
            {
                // Assigning by key overwrites any earlier authorization result, so each new QR
                // request replaces the previous one.
                session.AdditionalInfo[_deviceCodeAuthSessionKey] = JsonConvert.SerializeObject(deviceAuthorizationResponse);
            }
            else
            {
                _logger.Runtime.LogError(Vendor.NoVendorSpecific, $"Session.AdditionalInfo is null. QR data could not be stored.");
            }
            // The session is saved even when AdditionalInfo was null, just without the
            // authorization result.
            await _sessionService.SaveSessionAsync(session);

            return (qrData, userCode);
        }

        private string GenerateQrCodeImage(string qrData)
        {
            var writer = new BarcodeWriterPixelData
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new EncodingOptions
                {
                    Height = QrImageHeight,
                    Width = QrImageWidth,
                    Margin = QrImageMargin
                }
            };

            // The writer returns raw pixels at four bytes each; the bitmap below is sized from
            // this data rather than from the constants.
            PixelData pixels = writer.Write(qrData);

            using (var ms = new MemoryStream())
            {
                using (var bitmap = new System.Drawing.Bitmap(pixels.Width, pixels.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb))
                {
                    var bitmapData = bitmap.LockBits(
                        new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                        System.Drawing.Imaging.ImageLockMode.WriteOnly,
                        bitmap.PixelFormat);

                    try
                    {
                        // The whole array is copied in one block, which relies on each bitmap row
                        // being exactly width × 4 bytes; a 32-bit format never pads rows, so this
                        // holds.
                        Marshal.Copy(pixels.Pixels, 0, bitmapData.Scan0, pixels.Pixels.Length);
                    }
                    catch (Exception exc)
                    {
                        _logger.Runtime.LogError(Vendor.NoVendorSpecific, exc, $"Error occurred while generating QR code Image.");
                        throw;
                    }
                    finally
                    {
                        // Unlocking in finally releases the locked buffer even when the copy
                        // throws; the bare throw keeps the original stack trace.
                        bitmap.UnlockBits(bitmapData);
                    }
                    bitmap.Save(ms, ImageFormat.Png);
                    // The data URI prefix lets the caller use the string directly as an image
                    // source.
                    return PngBase64Prefix + Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Decides only the status; the reply has no body. A non-empty message is matched in lower
        /// case against three connection phrases; an empty message falls back to checking the inner
        /// exception for "unable to connect". A match turns the given status into 503; for example,
        /// the message "Failed to respond in time" changes 500 to 503.
        /// </summary>
        private Response HandleError(HttpStatusCode statusCode, Exception exception)
        {

            var errorCode = exception.Message;
            if (!string.IsNullOrEmpty(errorCode))
            {
                var message = errorCode.ToLower();
                if (new[] { "error connecting to", "did not properly respond", "failed to respond" }.Any(message.Contains))
                {
                    errorCode = "errorNetwork";
                }
            }
            else
            {
                if (exception.InnerException != null && (exception.InnerException.Message.ToLower().Contains("unable to connect")))
                {
                    errorCode = "errorNetwork";
                }
            }
            if (errorCode == "errorNetwork")
            {
                statusCode = HttpStatusCode.ServiceUnavailable;
            }
            return new Response { StatusCode = statusCode };
        }
    }
}
