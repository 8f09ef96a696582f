/*
 * Turns a scan into an email addressed to a fax gateway and sends it over SMTP, in one of two
 * ways: SendFaxAsync takes the pages as base64 strings held in memory, and SendFaxFromStreamsAsync
 * takes paths of temporary files and attaches them as streams. Both look up the fax settings
 * through GetFaxSettingsAsync, which can swap in the scan-to-email SMTP fields, and then check the
 * total byte size against MaximumFileSize. Over the limit, an error notice goes to the sender's
 * own address instead of the fax, and the call still returns normally. Otherwise
 * CreateToAddressPattern builds the recipient, CreateMailMessage builds the message, and a new
 * SmtpClient from GetSmtpClientAsync sends it and is disposed afterwards. The settings are fetched
 * again at each of these steps rather than shared between them.
 */
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;
using Mps.Client.Mfp.Service.Commons.ScanToFax.Interfaces;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Security.Authentication;
using System.Threading.Tasks;
using System.Web;
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.Exceptions;

namespace Mps.Client.Mfp.Service.Commons.ScanToFax.Implementation
{
    /// <summary>
    /// No per-send state is kept in fields; every send builds its own message and SMTP client, so
    /// nothing carries over from one send to the next.
    /// </summary>
    public class ScanToFaxService : IScanToFaxService
    {
        private readonly ILogProvider _logger;
        /// <summary>
        /// Supplies the fax settings and, when those defer to it, the scan-to-email settings; it is
        /// queried afresh on every lookup.
        /// </summary>
        private readonly IClientStateSettingsResolver _clientStateSettingsResolver;
        /// <summary>
        /// Used only by the stream path, to size and open the temporary files named by their paths.
        /// </summary>
        private readonly ITemporaryFileStorageService _tempFileService;

        /// <summary>
        /// Stores the three collaborators as given; nothing is validated here, so a null one only
        /// shows up when a method uses it.
        /// </summary>
        public ScanToFaxService(
            ILogProvider logger,
            IClientStateSettingsResolver clientStateSettingsResolver,
            ITemporaryFileStorageService tempFileService)
        {
            _logger = logger;
            _clientStateSettingsResolver = clientStateSettingsResolver;
            _tempFileService = tempFileService;
        }

        /// <summary>
        /// Sends files to the fax gateway with base64 Mode
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="scannedData"></param>
        /// <param name="assetId"></param>
        public async Task SendFaxAsync(Guid customerId, ScannedResponse scannedData, Guid assetId)
        {
            // When the pages are over the size limit, ConstructEmailConfig returns the error
            // notice addressed to the sender instead of throwing, so this method sends that notice
            // and returns as if the fax had gone out.
            _logger.Runtime.Log(Vendor.Mps, $"[ScanToFaxService.SendFaxAsync] Called SendFaxAsync method (legacy Base64 mode).");

            SmtpClient smtpClient = null;
            try
            {
                // In this path SMTP errors and other exceptions are logged and rethrown, so the
                // caller sees a failed send.
                MailMessage mailMessage = await ConstructEmailConfig(customerId, scannedData, assetId);
                // The client is created only after the message is built, so if building the
                // message fails, smtpClient is still null and the finally block skips disposal.
                smtpClient = await GetSmtpClientAsync(customerId, assetId);
                smtpClient.Send(mailMessage);
                _logger.Runtime.Log(Vendor.Mps, $"[ScanToFaxService.SendFaxAsync] Email was send.");
            }
            catch (SmtpException smtpException)
            {
                _logger.Runtime.LogError(Vendor.Mps, $"[{nameof(ScanToFaxService)}.{nameof(SendFaxAsync)}] Email was not send : {smtpException}");
                // SmtpStatusCode is compared by its enum name. GeneralFailure is reported when the
                // transaction could not take place at all, for example when the host cannot be
                // reached, so the log points at the connection and login settings and adds the
                // inner exception's message.
                if (smtpException.StatusCode.ToString() == "GeneralFailure")
                {
                    _logger.Runtime.LogError(Vendor.Mps, "[ScanToFaxService.SendFaxAsync] Email was not sent, please ensure following settings are correct 1. Hostname 2. Port number 3. Username and 4. Password. Details: " + smtpException.InnerException?.Message + ". \n Trace: " + smtpException.StackTrace);
                }
                else
                {
                    _logger.Runtime.LogError(Vendor.Mps, "[ScanToFaxService.SendFaxAsync] Email was not sent : " + smtpException.Message);
                }
                throw;
            }
            catch (MaximumFileSizeExceedException ex)
            {
                _logger.Runtime.LogError(Vendor.Mps, $"[{nameof(ScanToFaxService)}.{nameof(SendFaxAsync)}] Email was not sent : {ex}");
                // Logged with its full details and passed on to the caller, like the other
                // failures.
                throw ex;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Mps, $"[{nameof(ScanToFaxService)}.{nameof(SendFaxAsync)}] Email was not sent : {ex}");
                throw;
            }
            finally
            {
                // Runs after a success and after every rethrow, so the SMTP client is released
                // either way.
                if (smtpClient != null)
                {
                    smtpClient.Dispose();
                }
            }
        }

        /// <summary>
        /// Sends an email with file streams directly from temporary storage.
        /// This method is optimized for streaming scenarios and avoids loading files into memory as Base64.
        /// </summary>
        /// <param name="customerId">The customer ID.</param>
        /// <param name="scannedData">The scanned data containing the fax data and the file name.</param>
        /// <param name="assetId">The device asset ID.</param>
        /// <param name="tempFilePaths">List of temporary file paths to attach.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public async Task SendFaxFromStreamsAsync(Guid customerId, ScannedResponse scannedData, Guid assetId, List<string> tempFilePaths)
        {
            // tempFilePaths must not be null, because Count is read here before the try block and
            // an exception at this point skips the logging catches.
            _logger.Runtime.Log(Vendor.Mps, $"[{nameof(ScanToFaxService)}.{nameof(SendFaxFromStreamsAsync)}] Called SendFaxFromStreamsAsync method with {tempFilePaths.Count} file(s).");

            SmtpClient smtpClient = null;
            // Declared outside the try so that the finally block can dispose whatever streams were
            // opened, even if a later step throws.
            List<Stream> fileStreams = null;

            try
            {
                // Check file size from temp files
                if (await IsFileSizeExceededFromTempFiles(tempFilePaths, customerId, assetId))
                {
                    // Sizes come from storage before any file is opened, so an oversize scan
                    // returns here with fileStreams still null and nothing to dispose; the caller
                    // sees a normal completion once the notice is mailed.
                    _logger.Runtime.LogError(Vendor.Mps, $"[ScanToFaxService.SendFaxFromStreamsAsync] File size exceeds maximum limit.");
                    await SendFileSizeExceededNotification(customerId, scannedData, assetId);
                    return;
                }

                // Read file streams from temporary storage
                fileStreams = await _tempFileService.ReadFilesAsStreamsAsync(tempFilePaths);

                _logger.Runtime.Log(Vendor.Mps, $"[ScanToFaxService.SendFaxFromStreamsAsync] Building fax email with stream attachments.");

                // The same merged settings supply the From address here and the SMTP client below,
                // and GetFaxSettingsAsync is queried again for each.
                ScanToFaxSettings scanToFaxSettings = await GetFaxSettingsAsync(customerId, assetId);
                string toAddress = await CreateToAddressPattern(customerId, scannedData, assetId);
                // Unlike the oversize notice, the body here is the user's fax message and the
                // recipient is the gateway address.
                MailMessage mailMessage = CreateMailMessage(scannedData, customerId, scanToFaxSettings, toAddress, scannedData.faxData.Message);

                // The attachments hold the opened streams, which must stay open until Send
                // finishes; that is why they are disposed only in the finally block.
                await AttachFilesFromStreams(mailMessage, fileStreams, scannedData.fileName, tempFilePaths.Count);

                smtpClient = await GetSmtpClientAsync(customerId, assetId);
                // Send is the synchronous SmtpClient call, so this thread waits through the whole
                // SMTP exchange.
                smtpClient.Send(mailMessage);

                _logger.Runtime.Log(Vendor.Mps, $"[ScanToFaxService.SendFaxFromStreamsAsync] Fax email was sent successfully.");
            }
            catch (SmtpException smtpException)
            {
                _logger.Runtime.LogError(Vendor.Mps, $"[{nameof(ScanToFaxService)}.{nameof(SendFaxFromStreamsAsync)}] Email was not send : {smtpException}");
                if (smtpException.StatusCode.ToString() == "GeneralFailure")
                {
                    _logger.Runtime.LogError(Vendor.Mps, "[ScanToFaxService.SendFaxFromStreamsAsync] Email was not sent, please ensure following settings are correct 1. Hostname 2. Port number 3. Username and 4. Password. Details: " + smtpException.InnerException?.Message + ". \n Trace: " + smtpException.StackTrace);
                }
                else
                {
                    _logger.Runtime.LogError(Vendor.Mps, "[ScanToFaxService.SendFaxFromStreamsAsync] Email was not sent : " + smtpException.Message);
                }
                // As in SendFaxAsync, this path rethrows every failure so the caller sees it.
                throw;
            }
            catch (MaximumFileSizeExceedException ex)
            {
                _logger.Runtime.LogError(Vendor.Mps, $"[{nameof(ScanToFaxService)}.{nameof(SendFaxFromStreamsAsync)}] Email was not sent : {ex}");
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Mps, $"[{nameof(ScanToFaxService)}.{nameof(SendFaxFromStreamsAsync)}] Email was not sent : {ex}");
                throw;
            }
            finally
            {
                // Dispose file streams to release file locks
                if (fileStreams != null)
                {
                    foreach (var stream in fileStreams)
                    {
                        // Each stream is disposed inside its own try, so an error closing one does
                        // not stop the others, or the SMTP client, from being released.
                        try { stream?.Dispose(); }
                        catch
                        {
                            // Ignore
                        }
                    }
                }
                if (smtpClient != null)
                {
                    smtpClient.Dispose();
                }
            }
        }

        /// <summary>
        /// Attaches file streams to an email message.
        /// </summary>
        private Task AttachFilesFromStreams(MailMessage message, List<Stream> fileStreams, string fileName, int fileCount)
        {
            // The attachments hold the given streams, so the caller keeps ownership and must leave
            // them open until the message is sent. The work is synchronous, and a completed task
            // is returned.
            _logger.Runtime.Log(Vendor.Mps, $"[{nameof(ScanToFaxService)}.{nameof(AttachFilesFromStreams)}] Attaching {fileStreams.Count} file(s) from streams.");

            // With one stream the scan's file name is used unchanged; an empty list falls through
            // to the loop and attaches nothing.
            if (fileStreams.Count == 1)
            {
                Stream stream = fileStreams[0];
                var _attach = new Attachment(stream, fileName);
                message.Attachments.Add(_attach);
            }
            else
            {
                for (int i = 0; i < fileStreams.Count; i++)
                {
                    Stream stream = fileStreams[i];
                    // The counter passed is 1-based, so with three streams the names are built
                    // with counts 1, 2 and 3.
                    var fileNameWithCount = ScanToCommonHelper.GetFileNameWithCount(fileName, i + 1);
                    var _attach = new Attachment(stream, fileNameWithCount);
                    message.Attachments.Add(_attach);
                }
            }

            _logger.Runtime.Log(Vendor.Mps, $"[ScanToFaxService.AttachFilesFromStreams] Email attachments completed.");
            return Task.CompletedTask;
        }

        /// <summary>
        /// Checks if the total file size exceeds the maximum allowed size for temp file paths.
        /// </summary>
        private async Task<bool> IsFileSizeExceededFromTempFiles(List<string> tempFilePaths, Guid customerId, Guid assetId)
        {
            // Sizes are summed as reported by the temporary storage, in bytes as logged below; for
            // example, files of 3,000,000 and 2,500,000 bytes give 5,500,000, which exceeds a
            // limit of 5,000,000 and returns true.
            ScanToFaxSettings scanToFaxSettingsTask = await GetFaxSettingsAsync(customerId, assetId);
            int? maxFileSize = scanToFaxSettingsTask.MaximumFileSize;

            long totalSize = 0;

            foreach (var filePath in tempFilePaths)
            {
                totalSize += await _tempFileService.GetFileSizeAsync(filePath);
            }

            _logger.Runtime.LogVerbose(Vendor.Mps, $"[{nameof(ScanToFaxService)}.{nameof(IsFileSizeExceededFromTempFiles)}] Total size: {totalSize} bytes, Max: {maxFileSize} bytes");

            // MaximumFileSize is nullable, and a lifted comparison with null is false, so with no
            // limit set this never reports an overflow; an empty path list sums to 0.
            return totalSize > maxFileSize;
        }

        /// <summary>
        /// Sends notification email when file size is exceeded.
        /// </summary>
        private async Task SendFileSizeExceededNotification(Guid customerId, ScannedResponse scannedData, Guid assetId)
        {
            // No catch here: any failure propagates to SendFaxFromStreamsAsync, whose catch blocks
            // log it and rethrow it.
            _logger.Runtime.Log(Vendor.Mps, $"[ScanToFaxService.SendFileSizeExceededNotification] Sending file size exceeded notification.");

            ScanToFaxSettings scanToFaxSettings = await GetFaxSettingsAsync(customerId, assetId);
            string message = "The scanned documents couldn't be sent because they exceeded the maximum file size limit set by your System Administrator. To send the documents, please reduce the file size by adjusting scan options (e.g., DPI, color, number of pages).<br><br>Contact your System Administrator for further assistance.";

            // The notice goes back to the sender's email address if one is present, and otherwise
            // to the signed-in user's email address carried with the scan.
            MailMessage mailMessage = CreateMailMessage(scannedData, customerId, scanToFaxSettings, scannedData.emailData?.toAddress ?? scannedData.credentials?.EmailAddress, message);
            // The subject and body are fixed text, and the message is built fresh, so clearing the
            // attachments only guarantees it carries none.
            mailMessage.Subject = "Error: The scanned document couldn't be sent because it exceeds the file size limit.";
            mailMessage.Attachments.Clear();

            SmtpClient smtpClient = null;
            try
            {
                smtpClient = await GetSmtpClientAsync(customerId, assetId);
                smtpClient.Send(mailMessage);
                _logger.Runtime.Log(Vendor.Mps, $"[ScanToFaxService.SendFileSizeExceededNotification] Notification email sent.");
            }
            finally
            {
                // Released whether or not Send succeeded.
                smtpClient?.Dispose();
            }
        }
        private async Task<ScanToFaxSettings> GetFaxSettingsAsync(Guid customerId, Guid assetId)
        {
            // Each call goes back to the resolver, so every caller gets its own lookup.
            ScanToFaxSettings scanToFaxSettings = await _clientStateSettingsResolver.GetScanToFaxSettingsAsync(customerId, assetId);

            // Comparing with true means a null flag keeps the fax's own values. When the flag is
            // set, six fields on the returned fax settings are overwritten with the scan-to-email
            // values: server, port, user name, password, SSL/TLS flag and maximum file size. The
            // gateway option and the domains are left alone.
            if (scanToFaxSettings.UseSameSettingsAsScanToEmail == true)
            {
                ScanToEmailSettings settingsTask = await _clientStateSettingsResolver.GetScanToEmailSettingsAsync(customerId, assetId);
                scanToFaxSettings.SmtpServer = settingsTask.SmtpServer;
                scanToFaxSettings.SmtpPort = settingsTask.SmtpPort;
                scanToFaxSettings.SmtpUsername = settingsTask.SmtpUsername;
                // The scan-to-email SmtpPassword is stored in EncryptedSmtpPassword, which
                // GetSmtpClientAsync later passes to the credential as it stands.
                scanToFaxSettings.EncryptedSmtpPassword = settingsTask.SmtpPassword;
                scanToFaxSettings.EnableSslTls = settingsTask.EnableSslTls;
                scanToFaxSettings.MaximumFileSize = settingsTask.MaximumFileSize;
            }

            return scanToFaxSettings;
        }

        /// <summary>
        /// Method to create the fax MailMessage from the scan to fax settings
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="scannedData"></param>
        /// <param name="assetId"></param>
        /// <returns></returns>
        private async Task<MailMessage> ConstructEmailConfig(Guid customerId, ScannedResponse scannedData, Guid assetId)
        {
            // Settings are resolved once here and handed on for building the message, but the size
            // check and the recipient lookup inside AddAttachmentOnEmail fetch them again.
            ScanToFaxSettings scanToFaxSettings = await GetFaxSettingsAsync(customerId, assetId);

            return await AddAttachmentOnEmail(scannedData, customerId, scanToFaxSettings, assetId);
        }

        /// <summary>
        /// Method for add Files on Email as an Attachment
        /// </summary>
        /// <param name="scannedData"></param>
        /// <param name="customerId"></param>
        /// <param name="scanToFaxSettings"></param>
        /// <param name="assetId"></param>
        /// <returns></returns>
        private async Task<MailMessage> AddAttachmentOnEmail(ScannedResponse scannedData, Guid customerId, ScanToFaxSettings scanToFaxSettings, Guid assetId)
        {
            MailMessage message;

            _logger.Runtime.LogVerbose(Vendor.Mps, $"[ScanToFaxService.AddAttachmentOnEmail] Called.");

            // Every base64 string is decoded once for this size check and again below for the
            // attachments. A string that is not valid base64 throws FormatException, which
            // SendFaxAsync logs and rethrows.
            if (await IsFileSizeExceeded(scannedData.fileStreamList, customerId, assetId) == false)
            {
                _logger.Runtime.Log(Vendor.Mps, $"[ScanToFaxService.AddAttachmentOnEmail] Email attachments started.");

                string toAddress = await CreateToAddressPattern(customerId, scannedData, assetId);

                message = CreateMailMessage(scannedData, customerId, scanToFaxSettings, toAddress, scannedData.faxData.Message);

                // A single page keeps the scan's file name; several pages get 1-based numbered
                // names, the same way AttachFilesFromStreams names them.
                if (scannedData.fileStreamList.Count == 1)
                {
                    MemoryStream stream = new MemoryStream(Convert.FromBase64String(scannedData.fileStreamList[0]));
                    var _attach = new Attachment(stream, scannedData.fileName);
                    message.Attachments.Add(_attach);
                }
                else
                {
                    for (int i = 0; i < scannedData.fileStreamList.Count; i++)
                    {
                        MemoryStream stream = new MemoryStream(Convert.FromBase64String(scannedData.fileStreamList[i]));
                        var fileName = ScanToCommonHelper.GetFileNameWithCount(scannedData.fileName, i + 1);
                        var _attach = new Attachment(stream, fileName);
                        message.Attachments.Add(_attach);
                    }
                }

                _logger.Runtime.Log(Vendor.Mps, $"[ScanToFaxService.AddAttachmentOnEmail] Email attachments were done.");
            }
            else
            {
                string mailBody = "The scanned documents couldn't be sent because they exceeded the maximum file size limit set by your System Administrator. To send the documents, please reduce the file size by adjusting scan options (e.g., DPI, color, number of pages).<br><br>Contact your System Administrator for further assistance.";

                // Uses the same fallback recipient as SendFileSizeExceededNotification;
                // SendFaxAsync then sends the message returned here just like a normal fax.
                message = CreateMailMessage(scannedData, customerId, scanToFaxSettings, scannedData.emailData?.toAddress ?? scannedData.credentials?.EmailAddress, mailBody);
                message.Subject = $"Error: The scanned document couldn't be sent because it exceeds the file size limit.";
                message.Attachments.Clear();

                _logger.Runtime.Log(Vendor.Mps, $"[ScanToFaxService.AddAttachmentOnEmail] File size is more than the maximum size.");

            }

            return message;
        }

        /// <summary>
        /// Method for testing File size exceeds to maximum size
        /// </summary>
        /// <param name="fileStreamList"></param>
        /// <param name="customerId"></param>
        /// <param name="assetId"></param>
        /// <returns></returns>
        private async Task<bool> IsFileSizeExceeded(List<string> fileStreamList, Guid customerId, Guid assetId)
        {
            // Decoded bytes are counted, not base64 characters: a string of 4n characters without
            // padding decodes to 3n bytes, so 400 characters count as 300 bytes. A null
            // MaximumFileSize makes the comparison below false, so then no limit applies.
            int? maxFileSize = (await GetFaxSettingsAsync(customerId, assetId)).MaximumFileSize;

            long totalSize = 0;


            for (int i = 0; i < fileStreamList.Count; i++)
            {
                var file = Convert.FromBase64String(fileStreamList[i]);
                totalSize = totalSize + file.Length;
            }
            if (totalSize > maxFileSize)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method for Create MailMessage with all required fields
        /// </summary>
        /// <param name="scannedData"></param>
        /// <param name="customerId"></param>
        /// <param name="scanToFaxSettings"></param>
        /// <param name="toAddress"></param>
        /// <param name="mailBody"></param>
        /// <returns></returns>
        private MailMessage CreateMailMessage(ScannedResponse scannedData, Guid customerId,
            ScanToFaxSettings scanToFaxSettings, string toAddress, string mailBody)
        {
            // The SMTP user name doubles as the From address. MailMessage rejects an empty
            // recipient, such as the empty string that CreateToAddressPattern's default case
            // returns.
            MailMessage message = new MailMessage(scanToFaxSettings.SmtpUsername, toAddress);

            message.BodyEncoding = System.Text.Encoding.UTF8;

            // The plain-text view carries only a sender tag written with HTML entities; for
            // SenderName "Sales" it reads "&lt;FROMNAME:Sales&gt;". The message text goes only
            // into the HTML view, after entity decoding.
            string fromNameTagText = $"&lt;FROMNAME:{scannedData.faxData.SenderName}&gt;";
            string decodedMessageText = DecodeHtmlEncodedString(mailBody);

            AlternateView plainText = AlternateView.CreateAlternateViewFromString(fromNameTagText, null, "text/plain");
            AlternateView htmlText = AlternateView.CreateAlternateViewFromString(decodedMessageText, null, "text/html");

            message.AlternateViews.Add(plainText);
            message.AlternateViews.Add(htmlText);

            // Body itself is never set; the two alternate views hold all of the content.
            message.IsBodyHtml = true;

            return message;

        }

        private async Task<string> CreateToAddressPattern(Guid customerId, ScannedResponse scannedData, Guid assetId)
        {
            string toAddress = string.Empty;
            ScanToFaxSettings faxSettings = await _clientStateSettingsResolver.GetScanToFaxSettingsAsync(customerId, assetId);

            // Reads the raw fax settings rather than the merged ones; the merge in
            // GetFaxSettingsAsync changes only SMTP and size fields, so the gateway option and the
            // domains are the same either way. E360Fax and NoGateway build the same address,
            // /name= and /fax= segments followed by @ and CompanyDomain, while
            // DedicatedFaxEmailAddress appends the dedicated address in angle brackets after the
            // fax segment.
            switch (faxSettings.EmailToFaxGatewayOptions)
            {
                case EmailToFaxGatewayOptions.E360Fax:
                    toAddress = $"/name={scannedData.faxData.RecipientName}/fax={scannedData.faxData.FaxNumber}@{faxSettings.CompanyDomain}";
                    break;

                case EmailToFaxGatewayOptions.DedicatedFaxEmailAddress:
                    toAddress = $"/name={scannedData.faxData.RecipientName}/fax={scannedData.faxData.FaxNumber}/<{faxSettings.DedicatedFaxEmailAddress}>";
                    break;

                case EmailToFaxGatewayOptions.NoGateway:
                    toAddress = $"/name={scannedData.faxData.RecipientName}/fax={scannedData.faxData.FaxNumber}@{faxSettings.CompanyDomain}";
                    break;

                // Any other option leaves the address as the empty string set at the start.
                default:
                    break;
            }

            return toAddress;
        }

        private string DecodeHtmlEncodedString(string encodedString)
        {
            // Turns entities back into markup, so "&lt;br&gt;" becomes "<br>"; text with no
            // entities passes through unchanged.
            return HttpUtility.HtmlDecode(encodedString);
        }

        private async Task<SmtpClient> GetSmtpClientAsync(Guid customerId, Guid assetId)
        {
            ScanToFaxSettings scanToFaxSettings = await GetFaxSettingsAsync(customerId, assetId);

            // SmtpPort and EnableSslTls are nullable and read with .Value, so if either is unset,
            // InvalidOperationException is thrown before any client is returned.
            var smtpClient = new SmtpClient(scanToFaxSettings.SmtpServer, scanToFaxSettings.SmtpPort.Value);

            smtpClient.EnableSsl = scanToFaxSettings.EnableSslTls.Value;

            smtpClient.UseDefaultCredentials = false;

            var smtpUserName = scanToFaxSettings.SmtpUsername;
            var smtpEncryptedPassword = scanToFaxSettings.EncryptedSmtpPassword;

            // Credentials are attached only when both the user name and the password are
            // non-blank. Otherwise, with default credentials turned off, the client connects
            // without authenticating.
            if (!string.IsNullOrWhiteSpace(smtpUserName) && !string.IsNullOrWhiteSpace(smtpEncryptedPassword))
            {
                var credentials = new NetworkCredential(smtpUserName, smtpEncryptedPassword);
                smtpClient.Credentials = credentials;
            }

            return smtpClient;
        }
    }
}
