/*
 * Sends scanned documents as email through Microsoft Graph. Files up to 4 MB go through the sender
 * mailbox's sendMail endpoint. When any single file is larger, the mail goes through a sequence of
 * a draft message, an upload session and chunked PUT requests instead. There are two entry points:
 * a legacy one that takes base64 strings held in memory, and a stream-based one that reads
 * temporary files, sums their sizes and picks one path for the whole batch. Both check the size
 * limit first and, when it is exceeded, send a notice email before throwing. A separate group of
 * notice senders logs failures instead of throwing.
 */
using Mps.Client.Mfp.Service.Commons.Exceptions;
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
using Newtonsoft.Json;
using Evritro.Mps.SecurePullPrint.iMFP;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.Implementation
{
    /// <summary>
    /// Implements IScanToEmailGraphService over a shared HttpClient and holds no per-send state, so
    /// every call builds its own requests from the token and addresses passed in.
    /// </summary>
    public class ScanToEmailGraphService : IScanToEmailGraphService
    {
        /// <summary>
        /// Per-file threshold of 4,194,304 bytes. A decoded file or temp file larger than this is
        /// uploaded through an upload session instead of being inlined as base64 in the sendMail
        /// body. This is separate from the customer-level total limit that _emailHelper checks.
        /// </summary>
        private const int MAXIMUM_ATTACHMENT_SIZE_IN_BYTES = 4 * 1024 * 1024; // 4 MB
        /// <summary>
        /// Root of every log prefix; LogPrefix joins it with a member name inside square brackets.
        /// </summary>
        private const string LogPrefixRoot = "ScanToEmailGraphService";
        private readonly ILogProvider _logger;
        /// <summary>
        /// Shared by every Graph call in this class. Each request sets its own Authorization
        /// header, so no token is kept on the client itself.
        /// </summary>
        private readonly HttpClient _httpClient;
        /// <summary>
        /// Supplies the argument checks, the customer and asset size-limit lookups and the HTML
        /// decoding of the mail body used by both send paths.
        /// </summary>
        private readonly IEmailHelper _emailHelper;
        /// <summary>
        /// Used only by the stream-based path, to get the sizes of the temporary files named by
        /// path and to open them.
        /// </summary>
        private readonly ITemporaryFileStorageService _tempFileService;

        /// <summary>
        /// The HttpClient is supplied from outside and is not disposed by this class.
        /// </summary>
        public ScanToEmailGraphService(ILogProvider logger, HttpClient httpClient, IEmailHelper emailHelper, ITemporaryFileStorageService tempFileService)
        {
            _logger = logger;
            _httpClient = httpClient;
            _emailHelper = emailHelper;
            _tempFileService = tempFileService;
        }

        #region Helpers

        /// <summary>
        /// Builds a tag such as [ScanToEmailGraphService.SendEmailAsync]. Callers here pass nameof
        /// explicitly; when they do not, CallerMemberName fills in the calling method's name.
        /// </summary>
        private string LogPrefix([CallerMemberName] string memberName = "")
        {
            return $"[{LogPrefixRoot}.{memberName}]";
        }

        #endregion Helpers

        #region Scan To Email

        /// <summary>
        /// Legacy entry point for base64 file contents held in scannedResponse.fileStreamList. It
        /// checks the customer and asset size limit, then builds the payload, which may itself send
        /// the mail through the large-attachment route. Otherwise it posts one sendMail request.
        /// Known failure types are logged and rethrown; anything else is logged and replaced by a
        /// plain Exception.
        /// </summary>
        [Obsolete("LEGACY: This method loads entire files into memory. Migrate to SendEmailFromStreamsAsync. Will be removed after all callers migrate.")]
        public async Task SendEmailAsync(Guid assetId, Guid customerId, DTOs.ScannedResponse scannedResponse, ExternalAccessToken office365Token)
        {
            // Each argument goes to the helper's null-or-empty check paired with its name, so a
            // message can identify which one was missing.
            _emailHelper.CheckForNullOrEmpty(nameof(SendEmailAsync), (assetId, nameof(assetId)), (customerId, nameof(customerId)),
                (scannedResponse, nameof(scannedResponse)), (office365Token, nameof(office365Token)));

            // This check sits outside the try below, so MaximumFileSizeExceedException reaches the
            // caller as thrown instead of being turned into a plain Exception by the last catch.
            // The notice mail is attempted first; its own send failures are only logged, so the
            // throw still happens.
            bool isFileSizeExceeded = await _emailHelper.IsFileSizeExceeded(scannedResponse.fileStreamList, customerId, assetId);
            if (isFileSizeExceeded)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(SendEmailAsync)) + " File size is more than the maximum size");
                await SendEmailOnMaxFileSizeExceededAsync(office365Token, scannedResponse.emailData.fromAddress, scannedResponse.emailData.toAddress);
                throw new MaximumFileSizeExceedException(LogPrefix(nameof(SendEmailAsync)) + " File size is more than the maximum size");
            }

            try
            {
                // The sender address is placed in the path, so the mail goes out from that mailbox
                // and the token must be allowed to send as it.
                string emailEndpoint = $"https://graph.microsoft.com/v1.0/users/{scannedResponse.emailData.fromAddress}/sendMail";

                // The second tuple value is true when GetAttachmentListAsync has already delivered
                // the mail through a draft message because a file was over 4 MB. In that case the
                // built payload is discarded and nothing more is posted.
                var (emailPayload, shouldProcess) = await ConvertScannedResponseToEmailPayloadAsync(office365Token, scannedResponse);

                if (shouldProcess)
                {
                    _logger.Runtime.Log(default(Vendor), LogPrefix(nameof(SendEmailAsync)) + " Large attachment processed, stopping further email processing.");
                    return;
                }

                // Newtonsoft serializes the anonymous payload using its member names as written,
                // which give the message, subject, body, toRecipients and saveToSentItems keys of
                // the sendMail body.
                var jsonPayload = JsonConvert.SerializeObject(emailPayload);

                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, emailEndpoint)
                {
                    Content = new StringContent(jsonPayload, Encoding.UTF8, "application/json")
                };
                // The token is attached per request rather than as a default header because the
                // HttpClient is shared across calls.
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", office365Token.Token);
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                _logger.Runtime.Log(default(Vendor), LogPrefix(nameof(SendEmailAsync)) + " Attempting email delivery via OAuth token.");

                // Only the status code is examined afterwards; the response body is not read on
                // this path.
                var response = await _httpClient.SendAsync(request);

                // A non-success status becomes an HttpRequestException, which the matching catch
                // below logs a second time and rethrows.
                if (!response.IsSuccessStatusCode)
                {
                    _logger.Runtime.LogError(default(Vendor), $"{LogPrefix(nameof(SendEmailAsync))} An error occurred while sending mail. Status code: {response.StatusCode}, Reason: {response.ReasonPhrase}");
                    throw new HttpRequestException($"{LogPrefix(nameof(SendEmailAsync))} An error occurred while sending mail. Status code: {response.StatusCode}, Reason: {response.ReasonPhrase}");
                }
            }
            catch (OutOfMemoryException ex)
            {
                // OutOfMemoryException is logged and rethrown unchanged; on this path the whole
                // base64 payload is held in memory at once.
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(SendEmailAsync)) + $" OutOfMemoryException: {ex.Message}");
                throw;
            }
            catch (TaskCanceledException ex)
            {
                // HttpClient reports its timeout as TaskCanceledException, so a slow Graph call
                // ends up here and is rethrown as is.
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(SendEmailAsync)) + $" Task was canceled, likely due to a timeout. Exception: {ex.Message}");
                throw;
            }
            catch (HttpRequestException ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(SendEmailAsync)) + $" A HTTP error occurred while sending mail. Exception: {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, including the wrapped exceptions from payload building, is
                // logged with its message and replaced by a new Exception built from the log
                // prefix and fixed text.
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(SendEmailAsync)) + $" An error occurred while sending mail. Exception: {ex.Message}");
                throw new Exception(LogPrefix(nameof(SendEmailAsync)) + $" An error occurred while sending mail. Exception: ");
            }
        }

        #endregion Scan To Email

        #region Error Handling

        /// <summary>
        /// Sends a size-limit notice from the given mailbox to that same address. Validation runs
        /// before the try and is not caught here. Any failure while building or sending the mail is
        /// only logged, so callers never see it.
        /// </summary>
        public async Task SendEmailOnExcessFileSize(ExternalAccessToken office365Token, string emailAddress)
        {
            _emailHelper.CheckForNullOrEmpty(nameof(SendEmailOnExcessFileSize), (office365Token, nameof(office365Token)));

            try
            {
                // Email Payload
                var jsonPayload = JsonConvert.SerializeObject(EmailPayloadForExcessFileSizeAsync(office365Token, emailAddress));
                // SendEmailRequestToGraphAPI logs a non-success status but does not throw, so a
                // rejected notice also ends without an exception.
                await SendEmailRequestToGraphAPI(office365Token.Token, emailAddress, jsonPayload);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(SendEmailOnExcessFileSize)) + $" error occurred. Exception: {ex.Message}");
            }
        }

        /// <summary>
        /// Sends an upload-failure notice from emailAddress to the same address, naming
        /// destinationType in the text. As with the other notice senders, errors after validation
        /// are logged and swallowed.
        /// </summary>
        public async Task SendEmailOnDeliveryFailure(ExternalAccessToken office365Token, string emailAddress, string destinationType)
        {
            _emailHelper.CheckForNullOrEmpty(nameof(SendEmailOnDeliveryFailure), (office365Token, nameof(office365Token)));

            try
            {
                var jsonPayload = JsonConvert.SerializeObject(EmailPayloadForDeliveryFailure(office365Token, emailAddress, destinationType));
                await SendEmailRequestToGraphAPI(office365Token.Token, emailAddress, jsonPayload);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(SendEmailOnDeliveryFailure)) + $" error occurred. Exception: {ex.Message}");
            }
        }

        /// <summary>
        /// Sends the over-limit notice through the fromEmailAddress mailbox, addressed to
        /// toEmailAddress. Both size-limit paths call it right before throwing
        /// MaximumFileSizeExceedException. It does not throw from the send itself, so it cannot
        /// replace that exception.
        /// </summary>
        public async Task SendEmailOnMaxFileSizeExceededAsync(ExternalAccessToken office365Token, string fromEmailAddress, string toEmailAddress)
        {
            _emailHelper.CheckForNullOrEmpty(nameof(SendEmailOnMaxFileSizeExceededAsync), (office365Token, nameof(office365Token)));

            try
            {
                // Email Payload
                var jsonPayload = JsonConvert.SerializeObject(EmailPayloadForMaxFileSizeExceededAsync(office365Token, toEmailAddress));
                await SendEmailRequestToGraphAPI(office365Token.Token, fromEmailAddress, jsonPayload);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(SendEmailOnMaxFileSizeExceededAsync)) + $" error occurred. Exception: {ex.Message}");
            }
        }

        /// <summary>
        /// Posts an already serialized JSON body to the sendMail endpoint of emailAddress's
        /// mailbox. Unlike the main send paths, a non-success response is only logged, which keeps
        /// the notice senders from throwing on a Graph rejection.
        /// </summary>
        private async Task SendEmailRequestToGraphAPI(string token, string emailAddress, string payload)
        {
            // Get the sendMail API endpoint
            string emailEndpoint = $"https://graph.microsoft.com/v1.0/users/{emailAddress}/sendMail";

            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, emailEndpoint)
            {
                Content = new StringContent(payload, Encoding.UTF8, "application/json")
            };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            _logger.Runtime.Log(default(Vendor), LogPrefix(nameof(SendEmailRequestToGraphAPI)) + " Attempting email delivery via OAuth token.");

            // Send email
            var response = await _httpClient.SendAsync(request);
            if (!response.IsSuccessStatusCode)
            {
                _logger.Runtime.LogError(default(Vendor), $"{LogPrefix(nameof(SendEmailRequestToGraphAPI))} error occurred. Status code: {response.StatusCode}, Reason: {response.ReasonPhrase}");
            }
        }

        #endregion Error Handling

        #region Internal/Private Methods

        #region Common

        /// <param name="office365AccessToken">Access token obtained with Microsoft Graph API</param>
        /// <param name="scannedResponse">Scanned file and email data</param>
        /// <returns>Email payload</returns>
        [Obsolete("LEGACY: Part of Base64 processing pipeline. Will be removed with SendEmailAsync.")]
        private async Task<(object emailPayload, bool isExcess)> ConvertScannedResponseToEmailPayloadAsync(ExternalAccessToken office365AccessToken, DTOs.ScannedResponse scannedResponse)
        {
            // Builds the sendMail body for the legacy path. Attachments come from
            // GetAttachmentListAsync, which may already have sent the mail. The body is
            // HTML-decoded by the helper before it is placed in the message.
            _emailHelper.CheckForNullOrEmpty(nameof(ConvertScannedResponseToEmailPayloadAsync), (office365AccessToken, nameof(office365AccessToken)), (scannedResponse, nameof(scannedResponse)),
                (scannedResponse.emailData, nameof(scannedResponse.emailData)), (scannedResponse.fileStreamList, nameof(scannedResponse.fileStreamList)));

            // An empty list is rejected before any Graph call. The throw is outside the try, so
            // callers see the ArgumentException itself.
            if (scannedResponse.fileStreamList.Count == 0)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(ConvertScannedResponseToEmailPayloadAsync)) + " File stream list is empty.");
                throw new ArgumentException("File stream list cannot be empty.", nameof(scannedResponse.fileStreamList));
            }

            // Inside this try, a FormatException or HttpRequestException from the attachment or
            // draft steps is logged and wrapped in a plain Exception with the inner message
            // appended. Only ArgumentNullException passes through unchanged.
            try
            {
                // Attachment list
                var (attachmentlist, isExcess) = await GetAttachmentListAsync(office365AccessToken, scannedResponse);

                byte[] fileBytes;
                try
                {
                    // The first entry is decoded again here. A bad base64 string becomes a
                    // FormatException, which the outer catch then wraps.
                    fileBytes = Convert.FromBase64String(scannedResponse.fileStreamList[0]);
                }
                catch (FormatException ex)
                {
                    _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(ConvertScannedResponseToEmailPayloadAsync)) + $" Invalid base64 format in file stream. Exception: {ex.Message}");
                    throw new FormatException("File stream contains invalid base64 content.", ex);
                }
                string fileStream = Convert.ToBase64String(fileBytes);

                // saveToSentItems is sent as the string true rather than a JSON boolean.
                var payload = new
                {
                    message = new
                    {
                        subject = scannedResponse.emailData.subject,
                        body = new { contentType = "Html", content = _emailHelper.DecodeHtmlEncodedString(scannedResponse.emailData.mailBody) },
                        toRecipients = new[] { new { emailAddress = new { address = scannedResponse.emailData.toAddress } } },
                        attachments = attachmentlist
                    },
                    saveToSentItems = "true"
                };

                return (payload, isExcess);
            }
            catch (ArgumentNullException ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(ConvertScannedResponseToEmailPayloadAsync)) + $" Argument null exception occurred: {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(ConvertScannedResponseToEmailPayloadAsync)) + $" An unexpected error occurred: {ex.Message}");
                throw new Exception("An error occurred while converting the scanned response to an email payload. " + ex.Message, ex);
            }
        }

        /// <param name="office365AccessToken">Access token obtained with Microsoft Graph API</param>
        /// <param name="scannedResponse">Scanned file and email data</param>
        /// <returns>Email Attachment</returns>
        [Obsolete("LEGACY: Loads entire files into memory. Will be removed with SendEmailAsync.")]
        private async Task<(List<object> attachments, bool isExcess)> GetAttachmentListAsync(ExternalAccessToken office365AccessToken, DTOs.ScannedResponse scannedResponse)
        {
            // Decodes each base64 entry into a fileAttachment object. On the first file over 4 MB
            // it switches to the draft route for that file, sends the draft and stops the loop.
            // The returned flag tells the caller that the mail has already gone.
            _emailHelper.CheckForNullOrEmpty(nameof(GetAttachmentListAsync), (office365AccessToken, nameof(office365AccessToken)), (scannedResponse, nameof(scannedResponse)), (scannedResponse.fileStreamList, nameof(scannedResponse.fileStreamList)));

            if (scannedResponse.fileStreamList.Count == 0)
            {
                throw new ArgumentException("File stream list cannot be empty.", nameof(scannedResponse.fileStreamList));
            }

            var attachments = new List<object>();
            bool isExcessLargeFile = false;
            try
            {
                // Files are handled in list order. Attachments gathered before a large file stay
                // in this list and are returned alongside the true flag.
                for (int fileNo = 0; fileNo < scannedResponse.fileStreamList.Count; fileNo++)
                {
                    byte[] fileBytes;
                    try
                    {
                        // A malformed entry is reported with its index, for example index 2 for
                        // the third file, and is then wrapped again by the outer catch.
                        fileBytes = Convert.FromBase64String(scannedResponse.fileStreamList[fileNo]);
                    }
                    catch (FormatException ex)
                    {
                        _logger.Runtime.LogError(default(Vendor), $"{LogPrefix(nameof(GetAttachmentListAsync))} Invalid base64 format in file stream at index {fileNo}. Exception: {ex.Message}");
                        throw new FormatException($"Invalid base64 format in file stream at index {fileNo}.", ex);
                    }
                    // Re-encoding the decoded bytes gives the base64 text placed in ContentBytes.
                    string encodedFile = Convert.ToBase64String(fileBytes);

                    // A single file keeps scannedResponse.fileName. With several files, each gets
                    // a numbered name from ScanToCommonHelper using its 1-based position, so the
                    // third file is numbered 3.
                    string fileName = scannedResponse.fileStreamList.Count == 1
                        ? scannedResponse.fileName
                        : ScanToCommonHelper.GetFileNameWithCount(scannedResponse.fileName, fileNo + 1);

                    // The size compared is the decoded byte count, not the length of the base64
                    // string, which is about a third larger.
                    long fileSize = fileBytes.Length;

                    // For example, a decoded file of 5,000,000 bytes exceeds 4,194,304 and takes
                    // this branch; a file of exactly 4,194,304 bytes does not.
                    if (fileSize > MAXIMUM_ATTACHMENT_SIZE_IN_BYTES)
                    {
                        _logger.Runtime.Log(default(Vendor), $"{LogPrefix(nameof(GetAttachmentListAsync))} Large attachment detected. File size: {fileSize} bytes.");

                        // The draft holds the subject, body and recipient; the attachment is added
                        // afterwards through the upload session.
                        string draftMessageId = await CreateDraftMessageAsync(office365AccessToken, scannedResponse);

                        // The MemoryStream wraps the decoded bytes so the chunk uploader can read
                        // them. Its Length gives the size declared to the upload session.
                        using (var fileStream = new MemoryStream(fileBytes))
                        {
                            string uploadUrl = await CreateUploadSessionAsync(office365AccessToken, scannedResponse.emailData.fromAddress, draftMessageId, fileName, fileStream.Length);
                            await UploadFileInChunksAsync(uploadUrl, fileStream);
                        }

                        // The draft is sent only after the upload loop finishes, so the message
                        // goes out with the attachment in place.
                        await SendDraftMessageAsync(office365AccessToken, scannedResponse.emailData.fromAddress, draftMessageId);
                        isExcessLargeFile = true;
                        // Leaving the loop here means any files after this one are not processed.
                        break;
                    }

                    // ContentType is set to application/pdf for every file on this path.
                    attachments.Add(new EmailAttachment
                    {
                        ODataType = "#microsoft.graph.fileAttachment",
                        Name = fileName,
                        ContentType = "application/pdf",
                        ContentBytes = encodedFile
                    });
                }
            }
            catch (ArgumentNullException ex)
            {
                // ArgumentNullException is rethrown unchanged. Everything else, including the
                // FormatException raised above and HTTP errors from the draft steps, is wrapped in
                // a plain Exception whose message carries the inner one.
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(GetAttachmentListAsync)) + $" Argument exception occurred: {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(GetAttachmentListAsync)) + $" An unexpected error occurred: {ex.Message}");
                throw new Exception("An error occurred while processing attachments. " + ex.Message, ex);
            }

            return (attachments, isExcessLargeFile);
        }

        #endregion Common

        #region Large Attachment

        /// <summary>
        /// Creates an unsent message in the sender's mailbox with the subject, body and one
        /// recipient. It returns the message id, which the upload-session and send calls embed in
        /// their URLs.
        /// </summary>
        private async Task<string> CreateDraftMessageAsync(ExternalAccessToken office365AccessToken, DTOs.ScannedResponse scannedResponse)
        {
            // Values are copied out first so they can be logged and then validated together.
            // Subject and body are required here as well as both addresses.
            string toEmailAddress = scannedResponse.emailData.toAddress;
            string fromEmailAddress = scannedResponse.emailData.fromAddress;
            string subject = scannedResponse.emailData.subject;
            string bodyContent = scannedResponse.emailData.mailBody;
            string methodName = LogPrefix(nameof(CreateDraftMessageAsync));

            _logger.Runtime.LogVerbose(default(Vendor), $"[{methodName}] Starting draft message creation for user: {fromEmailAddress}, to: {toEmailAddress}");

            _emailHelper.CheckForNullOrEmpty(nameof(CreateDraftMessageAsync), (office365AccessToken, nameof(office365AccessToken)),
                (fromEmailAddress, nameof(fromEmailAddress)), (toEmailAddress, nameof(toEmailAddress)),
                (subject, nameof(subject)), (bodyContent, nameof(bodyContent)));

            // A POST to the messages collection creates a draft rather than sending it.
            string endpoint = $"https://graph.microsoft.com/v1.0/users/{fromEmailAddress}/messages";
            var payload = new
            {
                subject = subject,
                body = new { contentType = "Html", content = bodyContent },
                toRecipients = new[] { new { emailAddress = new { address = toEmailAddress } } }
            };

            _logger.Runtime.LogVerbose(default(Vendor), $"[{methodName}] Preparing to send request to Microsoft Graph API");

            var request = new HttpRequestMessage(HttpMethod.Post, endpoint)
            {
                Content = new StringContent(JsonConvert.SerializeObject(payload), Encoding.UTF8, "application/json")
            };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", office365AccessToken.Token);

            try
            {
                _logger.Runtime.LogVerbose(default(Vendor), $"[{methodName}] Sending HTTP request to Microsoft Graph API");
                var response = await _httpClient.SendAsync(request);

                _logger.Runtime.LogVerbose(default(Vendor), $"[{methodName}] Received response with status code: {response.StatusCode}");

                if (!response.IsSuccessStatusCode)
                {
                    _logger.Runtime.LogError(default(Vendor), $"{LogPrefix(nameof(CreateDraftMessageAsync))} Error creating draft message. Status code: {response.StatusCode}, Reason: {response.ReasonPhrase}");
                    // The error body is read and logged before throwing, so Graph's error detail
                    // appears in the log. The exception message itself holds only the status and
                    // reason.
                    string errorContent = await response.Content.ReadAsStringAsync();
                    _logger.Runtime.LogError(default(Vendor), $"{LogPrefix(nameof(CreateDraftMessageAsync))} Error response: {errorContent}");

                    throw new HttpRequestException($"Error creating draft message. Status code: {response.StatusCode}, Reason: {response.ReasonPhrase}");
                }

                // The response is parsed as dynamic, and the id property of the created message is
                // what this method returns.
                var responseContent = JsonConvert.DeserializeObject<dynamic>(await response.Content.ReadAsStringAsync());
                return responseContent.id;
            }
            catch (HttpRequestException ex)
            {
                // HttpRequestException passes through unchanged. Other failures, such as a JSON
                // parse error, are wrapped with the inner exception kept.
                _logger.Runtime.LogError(default(Vendor), $"{LogPrefix(nameof(CreateDraftMessageAsync))} HTTP request error: {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(default(Vendor), $"{LogPrefix(nameof(CreateDraftMessageAsync))} An unexpected error occurred: {ex.Message}");
                throw new Exception($"An unexpected error occurred while creating the draft message: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Opens an upload session for one attachment on the draft and returns the upload URL that
        /// the chunk uploaders PUT to. The declared size must match the total bytes sent later,
        /// since each chunk's Content-Range carries it.
        /// </summary>
        private async Task<string> CreateUploadSessionAsync(ExternalAccessToken office365AccessToken, string userEmail, string messageId, string fileName, long fileLength)
        {
            _emailHelper.CheckForNullOrEmpty(nameof(CreateUploadSessionAsync), (office365AccessToken, nameof(office365AccessToken)), (userEmail, nameof(userEmail)), (messageId, nameof(messageId)), (fileName, nameof(fileName)));

            // A zero or negative length is refused before any request; the throw is outside the
            // try.
            if (fileLength <= 0)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(CreateUploadSessionAsync)) + " File length must be greater than zero.");
                throw new ArgumentOutOfRangeException(nameof(fileLength), "File length must be greater than zero.");
            }

            string endpoint = $"https://graph.microsoft.com/v1.0/users/{userEmail}/messages/{messageId}/attachments/createUploadSession";
            // The attachment is described by type, name and total size only; its content follows
            // in the chunked PUTs.
            var payload = new
            {
                AttachmentItem = new
                {
                    AttachmentType = "file",
                    Name = fileName,
                    Size = fileLength
                }
            };

            var request = new HttpRequestMessage(HttpMethod.Post, endpoint)
            {
                Content = new StringContent(JsonConvert.SerializeObject(payload), Encoding.UTF8, "application/json")
            };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", office365AccessToken.Token);
            try
            {
                // As with the draft call, a failure status logs the response body and becomes an
                // HttpRequestException.
                var response = await _httpClient.SendAsync(request);
                if (!response.IsSuccessStatusCode)
                {
                    _logger.Runtime.LogError(default(Vendor), $"{LogPrefix(nameof(CreateUploadSessionAsync))} Error creating upload session. Status code: {response.StatusCode}, Reason: {response.ReasonPhrase}");
                    string errorContent = await response.Content.ReadAsStringAsync();
                    _logger.Runtime.LogError(default(Vendor), $"{LogPrefix(nameof(CreateUploadSessionAsync))} Error response: {errorContent}");

                    throw new HttpRequestException($"Error creating upload session. Status code: {response.StatusCode}, Reason: {response.ReasonPhrase}");
                }

                var responseContent = JsonConvert.DeserializeObject<dynamic>(await response.Content.ReadAsStringAsync());
                // The uploadUrl from the response is returned as is. The chunk requests use it
                // without an Authorization header.
                return responseContent.uploadUrl;
            }
            catch (HttpRequestException ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(CreateUploadSessionAsync)) + $" HTTP request error: {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(CreateUploadSessionAsync)) + $" An unexpected error occurred: {ex.Message}");
                throw new Exception($"An unexpected error occurred while creating the upload session: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Legacy chunk uploader used with the MemoryStream from GetAttachmentListAsync. It reads
        /// up to 320 KB at a time and sends each piece as a PUT with a Content-Range header. The
        /// offset advances by the bytes read until the stream is exhausted.
        /// </summary>
        [Obsolete("LEGACY: Requires entire file in MemoryStream. Use UploadFileInChunksFromStreamAsync. Will be removed with SendEmailAsync.")]
        private async Task UploadFileInChunksAsync(string uploadUrl, Stream fileStream)
        {
            const int chunkSize = 320 * 1024; // 320 KB (Microsoft Graph API recommended chunk size)
            // The total comes from the stream's Length, and offsets start at 0, so the stream must
            // be seekable and positioned at its start for the ranges to match.
            long fileSize = fileStream.Length;
            // One buffer is reused for every read; each request gets its own copy of the bytes
            // read.
            byte[] buffer = new byte[chunkSize];
            long offset = 0;

            if (fileStream == null || fileSize <= 0)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(UploadFileInChunksAsync)) + " Invalid file stream. File stream cannot be null and file size must be greater than 0.");
                throw new ArgumentException("File stream cannot be null, and file size must be greater than 0.", nameof(fileStream));
            }

            try
            {
                int bytesRead;
                // ReadAsync returns 0 at the end of the stream, which ends the loop. A read may
                // return fewer bytes than requested, and the range uses the actual count.
                while ((bytesRead = await fileStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    // ToArray copies only bytesRead bytes, so the last short chunk is not padded
                    // with leftover data from the previous read.
                    var chunk = new ArraySegment<byte>(buffer, 0, bytesRead);

                    var request = new HttpRequestMessage(HttpMethod.Put, uploadUrl)
                    {
                        Content = new ByteArrayContent(chunk.ToArray())
                    };
                    // Example for a 5,000,000-byte file: the first PUT carries bytes
                    // 0-327679/5000000 and the second 327680-655359/5000000. The sixteenth and
                    // last carries 4915200-4999999/5000000.
                    request.Content.Headers.ContentRange = new ContentRangeHeaderValue(offset, offset + bytesRead - 1, fileSize);

                    var response = await _httpClient.SendAsync(request);

                    if (!response.IsSuccessStatusCode)
                    {
                        _logger.Runtime.LogError(default(Vendor), $"{LogPrefix(nameof(UploadFileInChunksAsync))} An error occurred while uploading the file in chunks. Status code: {response.StatusCode}, Reason: {response.ReasonPhrase}");
                        throw new HttpRequestException($"Error uploading file chunk. Status code: {response.StatusCode}, Reason: {response.ReasonPhrase}");
                    }

                    offset += bytesRead;
                    _logger.Runtime.LogVerbose(default(Vendor), $"{LogPrefix(nameof(UploadFileInChunksAsync))} Uploaded chunk from {offset - bytesRead} to {offset - 1}.");
                }
            }
            catch (HttpRequestException ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(UploadFileInChunksAsync)) + $" HTTP request error: {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(UploadFileInChunksAsync)) + $" Unexpected error during file upload: {ex.Message}");
                throw new Exception($"Unexpected error during file upload: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Sends the draft once its attachments are uploaded; the request has no body. A failure
        /// status throws an HttpRequestException, which is logged again and rethrown.
        /// </summary>
        private async Task SendDraftMessageAsync(ExternalAccessToken office365AccessToken, string userEmail, string draftMessageId)
        {
            _emailHelper.CheckForNullOrEmpty(nameof(SendDraftMessageAsync), (office365AccessToken, nameof(office365AccessToken)), (userEmail, nameof(userEmail)), (draftMessageId, nameof(draftMessageId)));

            string endpoint = $"https://graph.microsoft.com/v1.0/users/{userEmail}/messages/{draftMessageId}/send";
            var request = new HttpRequestMessage(HttpMethod.Post, endpoint);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", office365AccessToken.Token);

            try
            {
                var response = await _httpClient.SendAsync(request);

                if (!response.IsSuccessStatusCode)
                {
                    _logger.Runtime.LogError(default(Vendor), $"{LogPrefix(nameof(SendDraftMessageAsync))} Error sending the message. Status: {response.StatusCode}, Reason: {response.ReasonPhrase}");
                    throw new HttpRequestException($"{LogPrefix(nameof(SendDraftMessageAsync))} Error sending the message: {response.ReasonPhrase}");
                }

                _logger.Runtime.LogVerbose(default(Vendor), $"{LogPrefix(nameof(SendDraftMessageAsync))} Draft message {draftMessageId} sent successfully for user {userEmail}.");
            }
            catch (HttpRequestException ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(SendDraftMessageAsync)) + $" HTTP request error: {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(SendDraftMessageAsync)) + $" Unexpected error while sending draft message: {ex.Message}");
                throw new Exception($"Unexpected error while sending draft message: {ex.Message}", ex);
            }
        }

        #endregion Large Attachment

        #region Error Handling

        /// <summary>
        /// Builds the notice body for SendEmailOnExcessFileSize. Subject and HTML text are fixed;
        /// only the recipient address varies.
        /// </summary>
        private object EmailPayloadForExcessFileSizeAsync(ExternalAccessToken office365AccessToken, string emailAddress)
        {
            _emailHelper.CheckForNullOrEmpty(nameof(EmailPayloadForExcessFileSizeAsync), (office365AccessToken, nameof(office365AccessToken)), (emailAddress, nameof(emailAddress)));

            try
            {
                // The body uses br tags for line breaks because contentType is Html.
                var emailPayload = new
                {
                    message = new
                    {
                        subject = "Error: The scanned document has exceeded the file size limit.",
                        body = new { contentType = "Html", content = "The scanned document could not be processed because it exceeded the maximum file size limit. Please reduce the file size by adjusting scan options (e.g. DPI, color, number of pages), and try again." +
                        "<br>" + "<br>" + "Please contact your System Administrator for further assistance." },
                        toRecipients = new[] { new { emailAddress = new { address = emailAddress } } },
                    },
                    saveToSentItems = "true"
                };

                return emailPayload;
            }
            catch (ArgumentNullException ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(EmailPayloadForExcessFileSizeAsync)) + $" Argument null exception occurred: {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(EmailPayloadForExcessFileSizeAsync)) + $" An unexpected error occurred: {ex.Message}");
                throw new Exception("An error occurred while converting the scanned response to an email payload. " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds the over-limit notice for SendEmailOnMaxFileSizeExceededAsync. It has the same
        /// shape as the excess-size notice and differs only in its fixed wording.
        /// </summary>
        private object EmailPayloadForMaxFileSizeExceededAsync(ExternalAccessToken office365AccessToken, string emailAddress)
        {
            _emailHelper.CheckForNullOrEmpty(nameof(EmailPayloadForMaxFileSizeExceededAsync), (office365AccessToken, nameof(office365AccessToken)), (emailAddress, nameof(emailAddress)));

            try
            {
                var emailPayload = new
                {
                    message = new
                    {
                        subject = "Error: The scanned document couldn't be sent because it exceeds the file size limit.",
                        body = new
                        {
                            contentType = "Html",
                            content = "The scanned documents couldn't be sent because they exceeded the maximum file size limit set by your System Administrator. To send the documents, please reduce the file size by adjusting scan options (e.g., DPI, color, number of pages)." +
                            "<br>" + "<br>" + "Contact your System Administrator for further assistance."
                        },
                        toRecipients = new[] { new { emailAddress = new { address = emailAddress } } },
                    },
                    saveToSentItems = "true"
                };
                return emailPayload;
            }
            catch (ArgumentNullException ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(EmailPayloadForMaxFileSizeExceededAsync)) + $" Argument null exception occurred: {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(EmailPayloadForMaxFileSizeExceededAsync)) + $" An unexpected error occurred: {ex.Message}");
                throw new Exception("An error occurred while converting the scanned response to an email payload. " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds the upload-failure notice. Unlike the other two builders, it logs every exception
        /// and rethrows it unchanged.
        /// </summary>
        private object EmailPayloadForDeliveryFailure(ExternalAccessToken office365AccessToken, string emailAddress, string destinationType)
        {
            _emailHelper.CheckForNullOrEmpty(nameof(EmailPayloadForDeliveryFailure), (office365AccessToken, nameof(office365AccessToken)), (emailAddress, nameof(emailAddress)));

            try
            {
                // A blank or whitespace destinationType falls back to the word destination, so the
                // subject reads Error: Scan upload to destination failed. With FTP it reads Error:
                // Scan upload to FTP failed.
                string destination = string.IsNullOrWhiteSpace(destinationType) ? "destination" : destinationType;

                var emailPayload = new
                {
                    message = new
                    {
                        subject = $"Error: Scan upload to {destination} failed.",
                        body = new
                        {
                            contentType = "Html",
                            content = $"Your scan was received by the server, but uploading it to {destination} failed." +
                            "<br>" + "<br>" + "Please try scanning again. If the issue persists, contact your System Administrator."
                        },
                        toRecipients = new[] { new { emailAddress = new { address = emailAddress } } },
                    },
                    saveToSentItems = "true"
                };
                return emailPayload;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(EmailPayloadForDeliveryFailure)) + $" An unexpected error occurred: {ex.Message}");
                throw;
            }
        }

        #endregion Error Handling

        #region Stream-Based Implementation

        /// <summary>
        /// Sends email with scanned document attachment(s) using stream-based processing.
        /// Works with temporary files instead of base64 strings.
        /// </summary>
        /// <param name="assetId">The asset ID</param>
        /// <param name="customerId">The customer ID</param>
        /// <param name="scannedResponse">The scanned response containing email metadata</param>
        /// <param name="office365Token">The OAuth access token for Microsoft Graph API</param>
        /// <param name="tempFilePaths">List of temporary file paths</param>
        public async Task SendEmailFromStreamsAsync(
            Guid assetId,
            Guid customerId,
            DTOs.ScannedResponse scannedResponse,
            ExternalAccessToken office365Token,
            List<string> tempFilePaths)
        {
            // Input Validation
            _emailHelper.CheckForNullOrEmpty(nameof(SendEmailFromStreamsAsync),
                (assetId, nameof(assetId)),
                (customerId, nameof(customerId)),
                (scannedResponse, nameof(scannedResponse)),
                (office365Token, nameof(office365Token)),
                (tempFilePaths, nameof(tempFilePaths)));

            // An empty list is rejected outside the try, so the ArgumentException reaches the
            // caller without the catch-all logging below.
            if (tempFilePaths.Count == 0)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(SendEmailFromStreamsAsync)) + " Temp file paths list is empty.");
                throw new ArgumentException("Temp file paths list cannot be empty.", nameof(tempFilePaths));
            }

            // Every catch below logs and then rethrows the original exception. Callers therefore
            // see exactly what was raised, including MaximumFileSizeExceedException.
            try
            {
                _logger.Runtime.LogVerbose(default(Vendor),
                    $"{LogPrefix(nameof(SendEmailFromStreamsAsync))} Processing {tempFilePaths.Count} file(s) with stream-based approach");

                // Check total file size across all files
                long totalFileSize = 0;
                // Set when any single file is over 4 MB; the whole batch then goes through the
                // draft route, not just that file.
                bool requiresLargeAttachmentHandling = false;

                // Check each file size
                for (int i = 0; i < tempFilePaths.Count; i++)
                {
                    // Sizes come from the temp file service, so no file content is read during
                    // this check.
                    long fileSize = await _tempFileService.GetFileSizeAsync(tempFilePaths[i]);
                    totalFileSize += fileSize;

                    if (fileSize > MAXIMUM_ATTACHMENT_SIZE_IN_BYTES)
                    {
                        _logger.Runtime.LogVerbose(default(Vendor),
                            $"{LogPrefix(nameof(SendEmailFromStreamsAsync))} File {i + 1} size ({fileSize} bytes) exceeds limit, using draft message approach");
                        requiresLargeAttachmentHandling = true;
                    }
                }

                // Check total size against maximum allowed
                bool isFileSizeExceeded = await _emailHelper.IsTotalFileSizeExceeded(totalFileSize, customerId, assetId);
                // The summed size is compared against the customer and asset limit. For example,
                // files of 1 MB and 5 MB give 6 MB; if that is within the limit, the 5 MB file
                // sends both through upload sessions. Two 3 MB files would both be inlined in a
                // single sendMail.
                if (isFileSizeExceeded)
                {
                    _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(SendEmailFromStreamsAsync)) + " File size is more than the maximum size");
                    // The notice is sent through the sender mailbox to the recipient and swallows
                    // its own send errors, so the exception below still follows.
                    await SendEmailOnMaxFileSizeExceededAsync(office365Token, scannedResponse.emailData.fromAddress, scannedResponse.emailData.toAddress);
                    throw new MaximumFileSizeExceedException(LogPrefix(nameof(SendEmailFromStreamsAsync)) + " File size is more than the maximum size");
                }

                // Process email based on file size
                if (requiresLargeAttachmentHandling)
                {
                    // All files, including those under 4 MB, are attached to one draft through
                    // individual upload sessions.
                    await SendEmailWithLargeAttachmentsFromStreamsAsync(scannedResponse, office365Token, tempFilePaths);
                }
                else
                {
                    // All files are under 4 MB here and are sent inline in one request.
                    await SendEmailWithSmallAttachmentsFromStreamsAsync(scannedResponse, office365Token, tempFilePaths);
                }

                _logger.Runtime.LogVerbose(default(Vendor), LogPrefix(nameof(SendEmailFromStreamsAsync)) + " Email sent successfully");
            }
            catch (OutOfMemoryException ex)
            {
                // OutOfMemoryException and TaskCanceledException get their own log text. All three
                // catches rethrow without wrapping.
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(SendEmailFromStreamsAsync)) + $" OutOfMemoryException: {ex.Message}");
                throw;
            }
            catch (TaskCanceledException ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(SendEmailFromStreamsAsync)) + $" Task was canceled: {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(SendEmailFromStreamsAsync)) + $" Error: {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// Processes and sends email with small attachments (under 4MB).
        /// Uses in-memory attachment encoding with base64.
        /// </summary>
        private async Task SendEmailWithSmallAttachmentsFromStreamsAsync(
            DTOs.ScannedResponse scannedResponse,
            ExternalAccessToken office365Token,
            List<string> tempFilePaths)
        {
            // Small-file path: every file is read fully into memory, base64-encoded and sent
            // inline in one sendMail request from the sender's mailbox.
            string emailEndpoint = $"https://graph.microsoft.com/v1.0/users/{scannedResponse.emailData.fromAddress}/sendMail";
            var attachments = new List<object>();

            // Process each file and create attachment
            for (int fileNo = 0; fileNo < tempFilePaths.Count; fileNo++)
            {
                // A read or encoding failure is logged with its message and rethrown, which ends
                // the loop before any request is made.
                try
                {
                    // Read file from temp storage
                    using (var stream = await _tempFileService.ReadFileAsync(tempFilePaths[fileNo]))
                    using (var memoryStream = new MemoryStream())
                    {
                        // The temp stream is copied into memory because the attachment needs the
                        // complete content as one base64 string.
                        await stream.CopyToAsync(memoryStream);
                        byte[] fileBytes = memoryStream.ToArray();

                        string encodedFile = Convert.ToBase64String(fileBytes);
                        // Naming follows the same rule as the legacy path: the plain file name for
                        // one file, otherwise numbered names from the 1-based position.
                        string fileName = tempFilePaths.Count == 1
                            ? scannedResponse.fileName
                            : ScanToCommonHelper.GetFileNameWithCount(scannedResponse.fileName, fileNo + 1);

                        // Uses the same fileAttachment shape and application/pdf content type as
                        // the legacy path.
                        attachments.Add(new EmailAttachment
                        {
                            ODataType = "#microsoft.graph.fileAttachment",
                            Name = fileName,
                            ContentType = "application/pdf",
                            ContentBytes = encodedFile
                        });

                        _logger.Runtime.LogVerbose(default(Vendor),
                            $"{LogPrefix(nameof(SendEmailWithSmallAttachmentsFromStreamsAsync))} Added attachment: {fileName} ({fileBytes.Length} bytes)");
                    }
                }
                catch (Exception ex)
                {
                    _logger.Runtime.LogError(default(Vendor), $"{LogPrefix(nameof(SendEmailWithSmallAttachmentsFromStreamsAsync))} {ex.Message}");
                    throw;
                }
            }

            // The body is HTML-decoded by the helper, as in the legacy payload.
            var emailPayload = new
            {
                message = new
                {
                    subject = scannedResponse.emailData.subject,
                    body = new { contentType = "Html", content = _emailHelper.DecodeHtmlEncodedString(scannedResponse.emailData.mailBody) },
                    toRecipients = new[] { new { emailAddress = new { address = scannedResponse.emailData.toAddress } } },
                    attachments = attachments
                },
                saveToSentItems = "true"
            };

            var jsonPayload = JsonConvert.SerializeObject(emailPayload);

            // Send email via Graph API
            var request = new HttpRequestMessage(HttpMethod.Post, emailEndpoint)
            {
                Content = new StringContent(jsonPayload, Encoding.UTF8, "application/json")
            };
            // The bearer token is set on this request only, leaving the shared client untouched.
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", office365Token.Token);
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            _logger.Runtime.Log(default(Vendor), $"{LogPrefix(nameof(SendEmailWithSmallAttachmentsFromStreamsAsync))} Sending email via Graph API");
            var response = await _httpClient.SendAsync(request);

            // A failure status throws HttpRequestException, which the caller logs again and
            // rethrows.
            if (!response.IsSuccessStatusCode)
            {
                _logger.Runtime.LogError(default(Vendor),
                    $"{LogPrefix(nameof(SendEmailWithSmallAttachmentsFromStreamsAsync))} Error sending mail. Status: {response.StatusCode}, Reason: {response.ReasonPhrase}");
                throw new HttpRequestException($"Error sending mail. Status: {response.StatusCode}, Reason: {response.ReasonPhrase}");
            }
        }

        /// <summary>
        /// Processes and sends email with large attachments (over 4MB).
        /// Uses draft message and upload session approach with chunked streaming.
        /// </summary>
        private async Task SendEmailWithLargeAttachmentsFromStreamsAsync(
            DTOs.ScannedResponse scannedResponse,
            ExternalAccessToken office365Token,
            List<string> tempFilePaths)
        {
            // Large-file path: one draft is created, each temp file is attached through its own
            // upload session, and the draft is sent once after all uploads succeed. If an upload
            // fails, the method throws before the send, so the draft is not sent.
            _logger.Runtime.LogVerbose(default(Vendor),
                $"{LogPrefix(nameof(SendEmailWithLargeAttachmentsFromStreamsAsync))} Creating draft message for large attachment upload");

            // Create draft message
            string draftMessageId = await CreateDraftMessageAsync(office365Token, scannedResponse);

            // Upload each file using upload session and chunked streaming
            for (int fileNo = 0; fileNo < tempFilePaths.Count; fileNo++)
            {
                try
                {
                    // Naming follows the same rule as the other paths, so attachment names match
                    // whichever route is taken.
                    string fileName = tempFilePaths.Count == 1
                        ? scannedResponse.fileName
                        : ScanToCommonHelper.GetFileNameWithCount(scannedResponse.fileName, fileNo + 1);

                    _logger.Runtime.LogVerbose(default(Vendor),
                        $"{LogPrefix(nameof(SendEmailWithLargeAttachmentsFromStreamsAsync))} Uploading attachment {fileNo + 1} of {tempFilePaths.Count}: {fileName}");

                    // The size is read again here and declared to the upload session. It must
                    // equal the bytes the stream yields, since each Content-Range states it as the
                    // total.
                    long fileSize = await _tempFileService.GetFileSizeAsync(tempFilePaths[fileNo]);

                    // Each temp file stream is disposed after its upload completes or fails.
                    using (var stream = await _tempFileService.ReadFileAsync(tempFilePaths[fileNo]))
                    {
                        // Create upload session
                        string uploadUrl = await CreateUploadSessionAsync(office365Token, scannedResponse.emailData.fromAddress, draftMessageId, fileName, fileSize);

                        // Upload file in chunks
                        await UploadFileInChunksFromStreamAsync(uploadUrl, stream, fileSize);

                        _logger.Runtime.LogVerbose(default(Vendor),
                            $"{LogPrefix(nameof(SendEmailWithLargeAttachmentsFromStreamsAsync))} Successfully uploaded: {fileName}");
                    }
                }
                catch (Exception ex)
                {
                    _logger.Runtime.LogError(default(Vendor), $"{LogPrefix(nameof(SendEmailWithLargeAttachmentsFromStreamsAsync))} {ex.Message}");
                    throw;
                }
            }

            // Send draft message
            await SendDraftMessageAsync(office365Token, scannedResponse.emailData.fromAddress, draftMessageId);

            _logger.Runtime.LogVerbose(default(Vendor),
                $"{LogPrefix(nameof(SendEmailWithLargeAttachmentsFromStreamsAsync))} Draft message sent successfully");
        }

        /// <summary>
        /// Uploads a file in chunks using a stream instead of in-memory byte array.
        /// Used for large file uploads via draft message flow.
        /// </summary>
        private async Task UploadFileInChunksFromStreamAsync(string uploadUrl, Stream fileStream, long fileSize)
        {
            // Each full chunk is 327,680 bytes. The total size comes from the caller rather than
            // from the stream, so the stream's Length is never read.
            const int chunkSize = 320 * 1024; // 320 KB (Microsoft Graph API recommended chunk size)
            byte[] buffer = new byte[chunkSize];
            long offset = 0;

            if (fileStream == null || fileSize <= 0)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(UploadFileInChunksFromStreamAsync)) + " Invalid file stream.");
                throw new ArgumentException("File stream cannot be null, and file size must be greater than 0.", nameof(fileStream));
            }

            try
            {
                _logger.Runtime.LogVerbose(default(Vendor),
                    $"{LogPrefix(nameof(UploadFileInChunksFromStreamAsync))} Starting chunked upload. File size: {fileSize} bytes");

                int bytesRead;
                // The loop ends when ReadAsync returns 0. offset counts the bytes already sent and
                // is the start of each chunk's range.
                while ((bytesRead = await fileStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    // A fresh array of exactly bytesRead bytes is sent, so the unused tail of the
                    // reused buffer never goes out.
                    byte[] chunkData = new byte[bytesRead];
                    Buffer.BlockCopy(buffer, 0, chunkData, 0, bytesRead);

                    var request = new HttpRequestMessage(HttpMethod.Put, uploadUrl)
                    {
                        Content = new ByteArrayContent(chunkData)
                    };
                    // The range runs from offset to offset plus bytesRead minus 1 out of fileSize,
                    // inclusive at both ends, as in the legacy uploader.
                    request.Content.Headers.ContentRange = new ContentRangeHeaderValue(offset, offset + bytesRead - 1, fileSize);

                    var response = await _httpClient.SendAsync(request);

                    if (!response.IsSuccessStatusCode)
                    {
                        // Graph's error body is logged here, while the exception carries only the
                        // status and reason.
                        string errorContent = await response.Content.ReadAsStringAsync();
                        _logger.Runtime.LogError(default(Vendor),
                            $"{LogPrefix(nameof(UploadFileInChunksFromStreamAsync))} Error uploading chunk. Status: {response.StatusCode}, Error: {errorContent}");
                        throw new HttpRequestException($"Error uploading file chunk. Status: {response.StatusCode}, Reason: {response.ReasonPhrase}");
                    }

                    // offset is advanced only after the chunk is accepted, so the next range
                    // starts right after the last byte Graph confirmed.
                    offset += bytesRead;

                    // Log progress periodically
                    if (offset / chunkSize % 10 == 0 || offset >= fileSize)
                    {
                        // Progress is logged when offset divided by the chunk size is a multiple
                        // of 10, or at the end. With 5,000,000 bytes, after the tenth chunk offset
                        // is 3,276,800, which divided by 327,680 is 10, so 65.5% is logged; the
                        // final chunk logs 100.0%.
                        double percentComplete = (double)offset / fileSize * 100;
                        _logger.Runtime.LogVerbose(default(Vendor),
                            $"{LogPrefix(nameof(UploadFileInChunksFromStreamAsync))} Progress: {percentComplete:F1}% ({offset}/{fileSize} bytes)");
                    }
                }

                _logger.Runtime.LogVerbose(default(Vendor),
                    $"{LogPrefix(nameof(UploadFileInChunksFromStreamAsync))} Upload complete: {offset} bytes uploaded");
            }
            catch (HttpRequestException ex)
            {
                // HttpRequestException is rethrown as is; any other failure is wrapped in a plain
                // Exception that keeps the inner one.
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(UploadFileInChunksFromStreamAsync)) + $" HTTP request error: {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(default(Vendor), LogPrefix(nameof(UploadFileInChunksFromStreamAsync)) + $" Unexpected error: {ex.Message}");
                throw new Exception($"Unexpected error during file upload: {ex.Message}", ex);
            }
        }

        #endregion Stream-Based Implementation

        #endregion Internal/Private Methods
    }
}
