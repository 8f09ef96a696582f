/*
 * Sends scanned pages by email. SendEmailAsync builds a MailMessage from the email part of a
 * ScannedResponse and turns each Base64 string in fileStreamList into an attachment. It then
 * checks each decoded attachment against the customer's maximum size. Only if none is too large
 * does it send the message through an SmtpClient built from the same customer's scan-to-email
 * settings. Those settings are read from the resolver twice per send: once for the size limit and
 * once for the client. Every failure is logged and rethrown to the caller.
 */
using Mps.Client.Mfp.Service.Commons.Exceptions;
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.Implementation
{
    /// <summary>
    /// Address, subject and body of the outgoing message; mailBody goes through HTML decoding and
    /// is sent as an HTML body.
    /// </summary>
    public class EmailAttributes
    {
        public string toAddress
        {
            get;
            set;
        }
        public string fromAddress
        {
            get;
            set;
        }
        public string subject
        {
            get;
            set;
        }
        public string mailBody
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Kind of destination a scan is meant for; SendEmailAsync does not read it.
    /// </summary>
    public enum DestinationType{
        SCAN_TO_ONEDRIVE,
        SCAN_TO_EMAIL,
        SCAN_TO_SHAREPOINT,
        SCAN_TO_NETWORK,
    }   
    public class OneDriveAttributes
    {
        public string folderId
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Scan result plus one attribute object per destination type; ScanToEmailService reads only
    /// emailData, fileName and fileStreamList.
    /// </summary>
    public class ScannedResponse
    {
        public int scannedCount
        {
            get;
            set;
        }

        public int validPageCount
        {
            get;
            set;
        }
        public int blankPageCount
        {
            get;
            set;
        }
        public int scannedDataSize
        {
            get;
            set;
        }

        public string fileName
        {
            get;
            set;
        }

        /// <summary>
        /// One Base64 string per file; Convert.FromBase64String throws FormatException on malformed
        /// text.
        /// </summary>
        public List<string> fileStreamList
        {
            get;
            set;
        }

        public string fileFormat
        {
            get;
            set;
        }

        public DestinationType destinationType
        {
            get;
            set;
        }

        public EmailAttributes emailData
        {
            get;
            set;
        }

        public OneDriveAttributes oneDriveData
        {
            get;
            set;
        }

        public SharePointAttributes sharePointData
        {
            get;
            set;
        }

        public NetworkFolderAttributes networkFolderData
        {
            get;
            set;
        }
    }
    public class ScanToEmailService : IScanToEmailService
    {
        private readonly ILogProvider _logger;
        private readonly IClientStateSettingsResolver _clientStateSettingsResolver;

        public ScanToEmailService(ILogProvider logger, IClientStateSettingsResolver clientStateSettingsResolver)
        {
            _logger = logger;
            _clientStateSettingsResolver = clientStateSettingsResolver;
        }

        /// <summary>
        /// Sending mail to specified email address with attachments.
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="scannedData"></param>
        /// <returns></returns>
        public async Task SendEmailAsync(Guid customerId, ScannedResponse scannedData)
        {
            _logger.Runtime.Log(Vendor.System, $"[ScanToEmailService.SendEmailAsync] Called SendEmailAsync method");
            // Declared outside the try so the finally block can dispose it; it stays null when the
            // size check fails or an earlier step throws.
            SmtpClient smtpClient = null;
            try
            {
                // The whole message, with every attachment decoded, is built before the size
                // check, so invalid Base64 or a bad address fails here and reaches the general
                // catch.
                var mailMessage = ConstructEmailConfig(scannedData);

                // The size check runs before any SMTP client exists, so an oversized scan never
                // opens a connection.
                if(!await IsFileSizeExceeded(scannedData.fileStreamList, customerId))
                {
                    smtpClient = await GetSmtpClientAsync(customerId);
                    // Send is synchronous and blocks the calling thread until the server accepts
                    // or rejects the message.
                    smtpClient.Send(mailMessage);

                    _logger.Runtime.Log(Vendor.System, $"[ScanToEmailService.SendEmailAsync] Email was send");
                }
                else
                {
                    // Thrown inside the try so the dedicated catch below logs it before passing it
                    // on.
                    throw new MaximumFileSizeExceedException("File size is more than the maximum size");
                }
                
            }
            catch (SmtpException smtpEx)
            {
                _logger.Runtime.LogError(Vendor.System, $"[{nameof(ScanToEmailService)}.{nameof(SendEmailAsync)}] Email was not send : {smtpEx}");
                // For the GeneralFailure status code an extra log entry names the host, port and
                // login settings to check.
                if (smtpEx.StatusCode.ToString() == "GeneralFailure")
                {
                    _logger.Runtime.LogError(Vendor.System, $"[ScanToEmailService.SendEmailAsync] Email was not sent, please ensure following settings are correct 1. Hostname 2. Port number 3. Username and 4. Password. Details: {smtpEx.InnerException.Message}. \n Trace: {smtpEx.StackTrace}");
                }
                // Rethrown so callers still see the original SMTP exception.
                throw;
            }
            catch (MaximumFileSizeExceedException maxFileSizeEx)
            {
                _logger.Runtime.LogError(Vendor.System, $"[{nameof(ScanToEmailService)}.{nameof(SendEmailAsync)}] Email was not sent : {maxFileSizeEx}");
                throw maxFileSizeEx;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.System, $"[{nameof(ScanToEmailService)}.{nameof(SendEmailAsync)}] Email was not sent : {ex}");
                throw;
            }
            finally
            {
                if (smtpClient != null)
                {
                    smtpClient.Dispose();
                }
            }
        }

        /// <summary>
        /// Constructs the email config to send to smtp
        /// </summary>
        /// <param name="scannedData"></param>
        /// <returns></returns>
        private MailMessage ConstructEmailConfig(ScannedResponse scannedData)
        {
            //Define the email addresses to use for the email we want to send
            string fromAddress = scannedData.emailData.fromAddress;
            string toAddress = scannedData.emailData.toAddress;
            // The MailMessage constructor parses both addresses and throws if either is missing or
            // not a valid address.
            MailMessage message = new MailMessage(fromAddress, toAddress);

            //Sets the different properties for the email
            message.Subject = scannedData.emailData.subject;
            // Decoding turns text such as &lt;b&gt; back into <b>, which is then rendered because
            // IsBodyHtml is set below.
            message.Body = DecodeHtmlEncodedString(scannedData.emailData.mailBody);

            // set subject and encoding
            message.Subject = scannedData.emailData.subject;
            // UTF-8 keeps non-ASCII body text intact.
            message.BodyEncoding = Encoding.UTF8;

            // set body-text and encoding
            message.IsBodyHtml = true;
            _logger.Runtime.Log(Vendor.System, $"[ScanToEmailService.SendEmailAsync] Email attachments started.");

            //Adds the email attachments
            if (scannedData.fileStreamList.Count == 1)
            {
                // The stream is left open because the Attachment reads from it when the message is
                // sent.
                MemoryStream attachmentStream = new MemoryStream(Convert.FromBase64String(scannedData.fileStreamList[0]));
                message.Attachments.Add(new Attachment(attachmentStream, scannedData.fileName));
            }
            else
            {
                for (int i = 0; i < scannedData.fileStreamList.Count; i++)
                {
                    MemoryStream attachmentStream = new MemoryStream(Convert.FromBase64String(scannedData.fileStreamList[i]));
                    string fileName = ScanToCommonHelper.GetFileNameWithCount(scannedData.fileName, i + 1);
                    message.Attachments.Add(new Attachment(attachmentStream, fileName));
                }
            }

            _logger.Runtime.Log(Vendor.System, $"[ScanToEmailService.SendEmailAsync] Email attachments were done");
            return message;
        }


        /// <summary>
        /// This method decode scanned data mail body.
        /// </summary>
        /// <param name="encodedString"></param>
        /// <returns></returns>
        private string DecodeHtmlEncodedString(string encodedString)
        {
            return HttpUtility.HtmlDecode(encodedString);
        }

        /// <summary>
        /// Returns smtp client configured through client settings
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        private async Task<SmtpClient> GetSmtpClientAsync(Guid customerId)
        {
            // The settings lookup is repeated here; IsFileSizeExceeded makes the same call for the
            // same customer.
            var emailConfig = await _clientStateSettingsResolver.GetScanToEmailSettingsAsync(customerId);

            // SmtpPort and EnableSslTls are nullable, and .Value throws InvalidOperationException
            // when either setting is missing.
            SmtpClient smtpClient = new SmtpClient(emailConfig.SmtpServer, emailConfig.SmtpPort.Value);
            smtpClient.EnableSsl = emailConfig.EnableSslTls.Value;
            // Default credentials are turned off so that only the configured login, if any, is
            // used.
            smtpClient.UseDefaultCredentials = false;

            string smtpUsername = emailConfig.SmtpUsername;
            string smtpPassword = emailConfig.SmtpPassword;

            // Credentials are attached only when both username and password are non-blank;
            // otherwise the client connects without authenticating.
            if (!string.IsNullOrWhiteSpace(smtpUsername) && !string.IsNullOrWhiteSpace(smtpPassword))
            {
                NetworkCredential SMTPUserInfo = new System.Net.NetworkCredential(smtpUsername, smtpPassword);
                smtpClient.Credentials = SMTPUserInfo;
            }

            return smtpClient;
        }

        /// <summary>
        /// Verify whether the file size to be uploaded exceeds maximum file size imposed by SMTP server.
        /// </summary>
        /// <param name="fileStreamList"></param>
        /// <param name="customerId"></param>
        /// <returns></returns>
        private async Task<bool> IsFileSizeExceeded(List<string> fileStreamList, Guid customerId)
        {
            // MaximumFileSize is nullable, and comparing an int with null yields false, so a
            // missing limit means no attachment counts as too large.
            int? maximumFileSize = (await _clientStateSettingsResolver.GetScanToEmailSettingsAsync(customerId)).MaximumFileSize;

            // Each decoded attachment is checked on its own rather than the total, and the loop
            // returns at the first oversize one. With a limit of 1000 bytes, two 800-byte files
            // pass, while one 1001-byte file fails.
            for (int i = 0; i < fileStreamList.Count; i++)
            {
                if (Convert.FromBase64String(fileStreamList[i]).Length > maximumFileSize) return true;
            }
            return false;
        }
    }
}
