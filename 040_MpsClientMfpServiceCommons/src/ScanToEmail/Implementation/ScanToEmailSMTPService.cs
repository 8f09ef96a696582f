/*
 * Sends scan-to-email mail over SMTP, plus two kinds of notice mail. Each public method first
 * builds a MailMessage, then creates an SmtpClient from the ScanToEmailSettings resolved for the
 * customer and asset, sends synchronously and disposes the client in finally. If building fails,
 * the client is still null and there is nothing to dispose. The scan senders attach either base64
 * strings from ScannedResponse or streams given by the caller, and they turn the mail into a
 * size-limit notice without attachments when the helper reports the files too large. Scan senders
 * log and rethrow failures; the two notice senders only log them.
 */
using Mps.Client.Mfp.Service.Commons.Exceptions;
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces;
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
using System.Text;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.Implementation
{
    public class ScanToEmailSMTPService : IScanToEmailSMTPService
    {
        private readonly ILogProvider _logger;
        private readonly IEmailHelper _emailHelper;
        private readonly IClientStateSettingsResolver _clientStateSettingsResolver;
        private readonly ICustomerIdResolver _customerIdResolver;

        public ScanToEmailSMTPService(
            ILogProvider logger,
            IEmailHelper emailHelper,
            IClientStateSettingsResolver clientStateSettingsResolver,
            ICustomerIdResolver customerIdResolver)
        {
            _logger = logger;
            _emailHelper = emailHelper;
            _clientStateSettingsResolver = clientStateSettingsResolver;
            _customerIdResolver = customerIdResolver;
        }

        /// <summary>
        /// Sends the user's scan with attachments decoded from scannedData.fileStreamList, using
        /// the customerId given by the caller rather than resolving it from the asset. Every
        /// failure is logged and rethrown, so the caller decides how to react.
        /// </summary>
        public async Task SendEmailAsync(Guid assetId, Guid customerId, DTOs.ScannedResponse scannedData)
        {
            _logger.Runtime.Log(Vendor.All, "[ScanToEmailSMTPService.SendEmailAsync] Called SendEmailAsync method");
            SmtpClient smtpClient = null;

            try
            {
                // Building the message runs the file size check and the base64 decoding before any
                // SMTP settings are read for the client; a malformed base64 entry throws
                // FormatException here and lands in the general catch.
                MailMessage mailMessage = await ConstructEmailConfig(scannedData, customerId, assetId);
                smtpClient = await GetSmtpClientAsync(customerId, assetId);
                smtpClient.Send(mailMessage);
                _logger.Runtime.Log(Vendor.All, "[ScanToEmailSMTPService.SendEmailAsync] Email was send");
            }
            catch (OutOfMemoryException ex)
            {
                _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailAsync] OutOfMemoryException: {ex.Message}");
                throw;
            }
            catch (SmtpException ex)
            {
                _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailAsync] Email was not send : {ex}");
                // Compares the status code by its enum name; for GeneralFailure a second entry
                // points at the connection settings and includes the inner exception's message and
                // the stack trace.
                if (ex.StatusCode.ToString().Equals("GeneralFailure"))
                {
                    _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailAsync] Email was not sent, please ensure following settings are correct 1. Hostname 2. Port number 3. Username and 4. Password. Details: {ex.InnerException.Message}. \n Trace: {ex.StackTrace}");
                }
                throw;
            }
            catch (MaximumFileSizeExceedException ex)
            {
                _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailAsync] Email was not sent : {ex}");
                throw ex;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailAsync] Email was not sent : {ex}");
                throw;
            }
            finally
            {
                // Runs on success and on failure; the null-conditional call covers an exception
                // raised before the client was created.
                smtpClient?.Dispose();
            }
        }

        /// <summary>
        /// Sends a fixed notice to toAddress that a scan exceeded the size limit, resolving the
        /// customer from the asset. Any failure, from SMTP or elsewhere, is only logged and never
        /// reaches the caller.
        /// </summary>
        public async Task SendEmailOnExcessFileSize(Guid assetId, string toEmailAddress)
        {
            _logger.Runtime.Log(Vendor.All, "[ScanToEmailSMTPService.SendEmailOnExcessFileSize] called.");
            SmtpClient smtpClient = null;

            try
            {
                Guid customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);
                // The sender comes from GetSenderAddressForExcessFileSizeEmail: the configured
                // from-address, else the SMTP username, else the recipient itself.
                MailMessage mailMessage = await ConstructEmailConfigForExcessFileSize(toEmailAddress, customerId, assetId);
                smtpClient = await GetSmtpClientAsync(customerId, assetId);
                smtpClient.Send(mailMessage);
                _logger.Runtime.Log(Vendor.All, "[ScanToEmailSMTPService.SendEmailOnExcessFileSize] Email was sent");
            }
            catch (SmtpException ex)
            {
                _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailOnExcessFileSize] Email was not sent : {ex}");
                if (ex.StatusCode.ToString().Equals("GeneralFailure"))
                {
                    _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailOnExcessFileSize] Email was not sent, please ensure following settings are correct 1. Hostname 2. Port number 3. Username and 4. Password. Details: {ex.InnerException.Message}. \n Trace: {ex.StackTrace}");
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailOnExcessFileSize] Email was not sent : {ex}");
            }
            finally
            {
                smtpClient?.Dispose();
            }
        }

        /// <summary>
        /// Tells toAddress that uploading a scan to destinationType failed. Like the size notice,
        /// it resolves the customer from the asset, uses the same sender fallback and swallows
        /// every exception after logging it; it logs no GeneralFailure hint.
        /// </summary>
        public async Task SendEmailOnDeliveryFailure(Guid assetId, string toEmailAddress, string destinationType)
        {
            _logger.Runtime.Log(Vendor.All, $"[ScanToEmailSMTPService.SendEmailOnDeliveryFailure] called. destinationType={destinationType}");
            SmtpClient smtpClient = null;

            try
            {
                Guid customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);
                MailMessage mailMessage = await ConstructEmailConfigForDeliveryFailure(toEmailAddress, customerId, assetId, destinationType);
                smtpClient = await GetSmtpClientAsync(customerId, assetId);
                smtpClient.Send(mailMessage);
                _logger.Runtime.Log(Vendor.All, "[ScanToEmailSMTPService.SendEmailOnDeliveryFailure] Email was sent");
            }
            catch (SmtpException ex)
            {
                _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailOnDeliveryFailure] Email was not sent : {ex}");
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailOnDeliveryFailure] Email was not sent : {ex}");
            }
            finally
            {
                smtpClient?.Dispose();
            }
        }

        /// <summary>
        /// Sends the user's scan with the given streams attached directly. The method owns
        /// fileStreams: the finally block disposes every stream whether or not the send succeeded,
        /// so callers must not reuse them afterwards. fileStreams must be non-null, because its
        /// Count is read for the first log entry before the try.
        /// </summary>
        public async Task SendEmailFromStreamsAsync(Guid assetId, Guid customerId, DTOs.ScannedResponse scannedData, List<Stream> fileStreams)
        {
            _logger.Runtime.LogVerbose(Vendor.All, $"[ScanToEmailSMTPService.SendEmailFromStreamsAsync] Called SendEmailFromStreamsAsync with {fileStreams.Count} file streams");
            SmtpClient smtpClient = null;

            try
            {
                MailMessage mailMessage = await ConstructEmailConfigForStreams(scannedData, customerId, assetId, fileStreams);
                smtpClient = await GetSmtpClientAsync(customerId, assetId);
                smtpClient.Send(mailMessage);
                _logger.Runtime.Log(Vendor.All, "[ScanToEmailSMTPService.SendEmailFromStreamsAsync] Email was sent successfully");
            }
            catch (OutOfMemoryException ex)
            {
                _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailFromStreamsAsync] OutOfMemoryException: {ex.Message}");
                throw;
            }
            catch (SmtpException ex)
            {
                _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailFromStreamsAsync] Email was not sent : {ex}");
                if (ex.StatusCode.ToString().Equals("GeneralFailure"))
                {
                    _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailFromStreamsAsync] Email was not sent, please ensure following settings are correct 1. Hostname 2. Port number 3. Username and 4. Password. Details: {ex.InnerException.Message}. \n Trace: {ex.StackTrace}");
                }
                throw;
            }
            catch (MaximumFileSizeExceedException ex)
            {
                _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailFromStreamsAsync] Email was not sent : {ex}");
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailFromStreamsAsync] Email was not sent : {ex}");
                throw;
            }
            finally
            {
                // The streams are disposed only here, after Send has finished reading them through
                // the attachments.
                smtpClient?.Dispose();
                // Dispose streams to release memory
                foreach (var stream in fileStreams)
                {
                    // Each stream is disposed inside its own try, so a failing Dispose is logged
                    // and the remaining streams are still released; a null entry is skipped.
                    try
                    {
                        stream?.Dispose();
                    }
                    catch (Exception ex)
                    {
                        _logger.Runtime.LogError(Vendor.All, $"[ScanToEmailSMTPService.SendEmailFromStreamsAsync] Error disposing stream: {ex.Message}");
                    }
                }
            }
        }

        /// <summary>
        /// Creates a client for the configured SMTP server and port, with SSL/TLS set from the
        /// settings. SmtpPort and EnableSslTls must have values, because reading .Value on an empty
        /// nullable throws InvalidOperationException, which the callers' catches then handle. The
        /// caller owns and disposes the returned client.
        /// </summary>
        private async Task<SmtpClient> GetSmtpClientAsync(Guid customerId, Guid assetId)
        {
            ScanToEmailSettings scanToEmailSettings = await _clientStateSettingsResolver.GetScanToEmailSettingsAsync(customerId, assetId);
            SmtpClient smtpClient = new SmtpClient(scanToEmailSettings.SmtpServer, scanToEmailSettings.SmtpPort.Value)
            {
                EnableSsl = scanToEmailSettings.EnableSslTls.Value,
                UseDefaultCredentials = false
            };

            var userName = scanToEmailSettings.SmtpUsername;
            var password = scanToEmailSettings.SmtpPassword;
            // Credentials are set only when both username and password are non-blank; if either is
            // missing, with default credentials turned off, the client connects without
            // authenticating.
            if (!string.IsNullOrWhiteSpace(userName) && !string.IsNullOrWhiteSpace(password))
            {
                NetworkCredential networkCredential = new NetworkCredential(userName, password);
                smtpClient.Credentials = networkCredential;
            }
            return smtpClient;
        }

        /// <summary>
        /// Builds the user's mail from emailData: addresses as given, subject unchanged, and the
        /// body passed through the helper's HTML decoding and sent as UTF-8 HTML. The attachment
        /// step may replace subject and body, so the returned message is either the scan mail or a
        /// size-limit notice.
        /// </summary>
        private async Task<MailMessage> ConstructEmailConfig(DTOs.ScannedResponse scannedData, Guid customerId, Guid assetId)
        {
            string from = scannedData.emailData.fromAddress;
            string to = scannedData.emailData.toAddress;
            // Create a mail message
            MailMessage message = new MailMessage(from, to)
            {
                Subject = scannedData.emailData.subject,
                Body = _emailHelper.DecodeHtmlEncodedString(scannedData.emailData.mailBody),
                BodyEncoding = Encoding.UTF8,
                IsBodyHtml = true
            };
            message.Attachments.Clear();
            await AddAttachmentOnEmail(scannedData, customerId, message, assetId);

            return message;
        }

        /// <summary>
        /// Checks the size of the base64 entries first. Within the limit, each entry is decoded
        /// into a MemoryStream attachment; over it, the message becomes a notice with no
        /// attachments that still goes to the original recipient.
        /// </summary>
        private async Task AddAttachmentOnEmail(DTOs.ScannedResponse scannedData, Guid customerId, MailMessage message, Guid assetId)
        {
            if (!await _emailHelper.IsFileSizeExceeded(scannedData.fileStreamList, customerId, assetId))
            {
                this._logger.Runtime.Log(Vendor.All, "[ScanToEmailSMTPService.AddAttachmentOnEmail] Email attachments started.");
                // A single file keeps scannedData.fileName as it is; with several, each gets a
                // name from GetFileNameWithCount with its 1-based position, so three files pass 1,
                // 2 and 3. An empty list takes the loop branch and adds nothing.
                if (scannedData.fileStreamList.Count == 1)
                {
                    MemoryStream fileStream = new MemoryStream(Convert.FromBase64String(scannedData.fileStreamList[0]));
                    message.Attachments.Add(new Attachment(fileStream, scannedData.fileName));
                }
                else
                {
                    // appending the file page count to the file name when there are more than one file
                    for (int j = 0; j < scannedData.fileStreamList.Count; j++)
                    {
                        MemoryStream fileStream = new MemoryStream(Convert.FromBase64String(scannedData.fileStreamList[j]));
                        string fileNameWithCount = ScanToCommonHelper.GetFileNameWithCount(scannedData.fileName, j + 1);
                        message.Attachments.Add(new Attachment(fileStream, fileNameWithCount));
                    }
                }
                this._logger.Runtime.Log(Vendor.All, "[ScanToEmailSMTPService.AddAttachmentOnEmail] Email attachments were done.");
            }
            else
            {
                // Subject and body are overwritten, so the user's own subject and text are dropped
                // in favour of the size-limit notice.
                message.Subject = "Error: The scanned document couldn't be sent because it exceeds the file size limit.";
                message.Body = "The scanned documents couldn't be sent because they exceeded the maximum file size limit set by your System Administrator. To send the documents, please reduce the file size by adjusting scan options (e.g., DPI, color, number of pages).<br><br>Contact your System Administrator for further assistance.";
                message.Attachments.Clear();
                this._logger.Runtime.Log(Vendor.All, "[ScanToEmailSMTPService.AddAttachmentOnEmail] File size is more than the maximum size.");
            }
        }

        /// <summary>
        /// Builds the fixed size-limit notice for toAddress; unlike the notice in
        /// AddAttachmentOnEmail, it reads no subject or body entered by the user.
        /// </summary>
        private async Task<MailMessage> ConstructEmailConfigForExcessFileSize(string toAddress, Guid customerId, Guid assetId)
        {
            MailMessage message = new MailMessage(await GetSenderAddressForExcessFileSizeEmail(customerId, assetId, toAddress), toAddress)
            {
                Subject = "Error: The scanned document has exceeded the file size limit.",
                Body = "The scanned document could not be processed because it exceeded the maximum file size limit. Please reduce the file size by adjusting scan options (e.g. DPI, color, number of pages), and try again.<br><br>Please contact your System Administrator for further assistance.",
                BodyEncoding = Encoding.UTF8,
                IsBodyHtml = true
            };

            message.Attachments.Clear();

            return message;
        }

        /// <summary>
        /// Builds a delivery-failure notice that names the destination; a null or blank
        /// destinationType reads as "destination". For example, destinationType "OneDrive" gives
        /// the subject "Error: Scan upload to OneDrive failed."
        /// </summary>
        private async Task<MailMessage> ConstructEmailConfigForDeliveryFailure(string toAddress, Guid customerId, Guid assetId, string destinationType)
        {
            String fromAddress = await GetSenderAddressForExcessFileSizeEmail(customerId, assetId, toAddress);
            String destinationDisplay = String.IsNullOrWhiteSpace(destinationType) ? "destination" : destinationType;
            MailMessage message = new MailMessage(fromAddress, toAddress)
            {
                Subject = "Error: Scan upload to " + destinationDisplay + " failed.",
                Body = "Your scan was received by the server, but uploading it to " + destinationDisplay + " failed.<br><br>Please try scanning again. If the issue persists, contact your System Administrator.",
                BodyEncoding = Encoding.UTF8,
                IsBodyHtml = true
            };

            message.Attachments.Clear();

            return message;
        }

        /// <summary>
        /// Picks the sender for notice mails in three steps: the configured FromAddress when
        /// FromAddressConfigurationEnabled is true and the address is non-blank; otherwise the
        /// non-blank SMTP username; otherwise toAddress itself. GetValueOrDefault turns a null flag
        /// into false, so with the flag null and a non-blank SMTP username the username is used
        /// even when FromAddress is set.
        /// </summary>
        private async Task<String> GetSenderAddressForExcessFileSizeEmail(Guid customerId, Guid assetId, String toAddress)
        {
            ScanToEmailSettings scanToEmailSettings = await _clientStateSettingsResolver.GetScanToEmailSettingsAsync(customerId, assetId);
            if (scanToEmailSettings.FromAddressConfigurationEnabled.GetValueOrDefault() &&
                !String.IsNullOrWhiteSpace(scanToEmailSettings.FromAddress))
            {
                return scanToEmailSettings.FromAddress;
            }

            var smtpUserName = scanToEmailSettings.SmtpUsername;
            if (!String.IsNullOrWhiteSpace(smtpUserName))
            {
                return smtpUserName;
            }

            // With neither a from-address nor a username configured, the mail is sent from the
            // recipient's own address.
            return toAddress;
        }

        // Constructs the email config for attachments given as streams
        private async Task<MailMessage> ConstructEmailConfigForStreams(DTOs.ScannedResponse scannedData, Guid customerId, Guid assetId, List<Stream> fileStreams)
        {
            // Builds the same message as ConstructEmailConfig, but the attachments come from the
            // caller's streams instead of base64 strings.
            string from = scannedData.emailData.fromAddress;
            string to = scannedData.emailData.toAddress;

            MailMessage message = new MailMessage(from, to)
            {
                Subject = scannedData.emailData.subject,
                Body = _emailHelper.DecodeHtmlEncodedString(scannedData.emailData.mailBody),
                BodyEncoding = Encoding.UTF8,
                IsBodyHtml = true
            };

            message.Attachments.Clear();
            await AddAttachmentsFromStreams(scannedData, customerId, message, assetId, fileStreams);
            return message;
        }

        // Adds attachments from the given streams
        private async Task AddAttachmentsFromStreams(DTOs.ScannedResponse scannedData, Guid customerId, MailMessage message, Guid assetId, List<Stream> fileStreams)
        {
            // The size check runs over the streams themselves; if they are too large, the mail
            // becomes the size-limit notice and the streams stay unattached, to be disposed later
            // by SendEmailFromStreamsAsync.
            if (!await _emailHelper.IsFileSizeExceededForStreams(fileStreams, customerId, assetId))
            {
                this._logger.Runtime.Log(Vendor.All, $"[ScanToEmailSMTPService.AddAttachmentsFromStreams] Adding {fileStreams.Count} email attachments from streams.");
                
                if (fileStreams.Count == 1)
                {
                    // The Attachment reads from this stream when the mail is sent, so the stream
                    // must stay open until Send completes; SendEmailFromStreamsAsync disposes it
                    // afterwards.
                    message.Attachments.Add(new Attachment(fileStreams[0], scannedData.fileName));
                }
                else
                {
                    // appending the file page count to the file name when there are more than one file
                    for (int j = 0; j < fileStreams.Count; j++)
                    {
                        // Names follow the same 1-based numbering as AddAttachmentOnEmail.
                        string fileNameWithCount = ScanToCommonHelper.GetFileNameWithCount(scannedData.fileName, j + 1);
                        message.Attachments.Add(new Attachment(fileStreams[j], fileNameWithCount));
                    }
                }
                
                this._logger.Runtime.Log(Vendor.All, "[ScanToEmailSMTPService.AddAttachmentsFromStreams] Email attachments were added successfully.");
            }
            else
            {
                message.Subject = "Error: The scanned document couldn't be sent because it exceeds the file size limit.";
                message.Body = "The scanned documents couldn't be sent because they exceeded the maximum file size limit set by your System Administrator. To send the documents, please reduce the file size by adjusting scan options (e.g., DPI, color, number of pages).<br><br>Contact your System Administrator for further assistance.";
                message.Attachments.Clear();
                this._logger.Runtime.Log(Vendor.All, "[ScanToEmailSMTPService.AddAttachmentsFromStreams] File size exceeded maximum limit.");
            }
        }
    }
}
