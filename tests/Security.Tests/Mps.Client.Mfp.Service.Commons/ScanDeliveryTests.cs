using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.Scan.Implementation;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Implementation;
using Mps.Client.Mfp.Service.Commons.ScanToFax.Implementation;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Implementation;
using Xunit;
using ScannedResponse = Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs.ScannedResponse;
using EmailAttributes = Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs.EmailAttributes;

namespace Security.Tests.ServiceCommons
{
    /// <summary>
    /// A minimal SMTP server on 127.0.0.1 that records one message per connection.
    /// </summary>
    internal sealed class LoopbackSmtpServer : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

        public LoopbackSmtpServer()
        {
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Received = Task.Run(ServeOneAsync);
        }

        public int Port { get; }

        public Task<string> Received { get; }

        private async Task<string> ServeOneAsync()
        {
            using (var client = await _listener.AcceptTcpClientAsync())
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                var transcript = new StringBuilder();
                await writer.WriteLineAsync("220 127.0.0.1 ready");
                string line;
                while ((line = await reader.ReadLineAsync()) != null)
                {
                    transcript.AppendLine(line);
                    string verb = line.Split(' ')[0].ToUpperInvariant();
                    if (verb == "EHLO" || verb == "HELO")
                    {
                        await writer.WriteLineAsync("250 127.0.0.1");
                    }
                    else if (verb == "DATA")
                    {
                        await writer.WriteLineAsync("354 go ahead");
                        while ((line = await reader.ReadLineAsync()) != null && line != ".")
                        {
                            transcript.AppendLine(line);
                        }
                        await writer.WriteLineAsync("250 queued");
                    }
                    else if (verb == "QUIT")
                    {
                        await writer.WriteLineAsync("221 bye");
                        break;
                    }
                    else
                    {
                        await writer.WriteLineAsync("250 ok");
                    }
                }
                return transcript.ToString();
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }

    /// <summary>
    /// Scan-to-e-mail over the customer's SMTP server, and the small validators the scan jobs use.
    /// </summary>
    public class ScanDeliveryTests
    {
        private static ScannedResponse ScanJob(byte[] page) => new ScannedResponse
        {
            fileName = "scan.pdf",
            fileStreamList = new List<string> { Convert.ToBase64String(page) },
            emailData = new EmailAttributes { fromAddress = "scanner@example.test", toAddress = "owner@example.test", subject = "Your scan", mailBody = "Scanned &amp; sent" }
        };

        private static string Send(ScannedResponse job, int? maximumFileSize)
        {
            using (var smtp = new LoopbackSmtpServer())
            {
                var resolver = new EmailSettingsResolver
                {
                    ScanToEmailSettings = new ScanToEmailSettings { SmtpServer = "127.0.0.1", SmtpPort = smtp.Port, EnableSslTls = false, MaximumFileSize = maximumFileSize }
                };
                var logs = new SilentLogProvider();
                var service = new ScanToEmailSMTPService(logs, new EmailHelper(logs, resolver), resolver, null);
                service.SendEmailAsync(Guid.NewGuid(), Guid.NewGuid(), job).GetAwaiter().GetResult();
                Assert.True(smtp.Received.Wait(TimeSpan.FromSeconds(10)));
                return smtp.Received.Result;
            }
        }

        [Fact]
        public void A_scan_is_mailed_with_its_page_attached_through_the_configured_smtp_server()
        {
            var page = Encoding.ASCII.GetBytes("%PDF-1.4 scanned page");
            string message = Send(ScanJob(page), maximumFileSize: 1024 * 1024);

            Assert.Contains("MAIL FROM:<scanner@example.test>", message);
            Assert.Contains("RCPT TO:<owner@example.test>", message);
            Assert.Contains("Subject: Your scan", message);
            Assert.Contains("scan.pdf", message);
            Assert.Contains(Convert.ToBase64String(page), message.Replace("\r\n", string.Empty));
        }

        [Fact]
        public void A_scan_over_the_size_limit_is_mailed_as_an_error_notice_without_attachment()
        {
            var page = new byte[4096];
            string message = Send(ScanJob(page), maximumFileSize: 1000);

            Assert.Contains("RCPT TO:<owner@example.test>", message);
            Assert.Contains("Subject: Error: The scanned document couldn't be sent", message);
            Assert.DoesNotContain("scan.pdf", message);
        }

        [Fact]
        public void A_scan_mailed_through_an_smtp_server_that_does_not_answer_fails_the_send()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var resolver = new EmailSettingsResolver
            {
                ScanToEmailSettings = new ScanToEmailSettings { SmtpServer = "127.0.0.1", SmtpPort = port, EnableSslTls = false, MaximumFileSize = 1024 * 1024 }
            };
            var logs = new SilentLogProvider();
            var service = new ScanToEmailSMTPService(logs, new EmailHelper(logs, resolver), resolver, null);

            Assert.Throws<SmtpException>(() => service.SendEmailAsync(Guid.NewGuid(), Guid.NewGuid(), ScanJob(new byte[16])).GetAwaiter().GetResult());
        }

        [Fact]
        public void An_oversized_fax_scan_without_email_data_sends_its_notice_to_the_signed_in_user()
        {
            string page = Path.GetTempFileName();
            File.WriteAllBytes(page, new byte[4096]);
            try
            {
                using (var smtp = new LoopbackSmtpServer())
                {
                    var resolver = new EmailSettingsResolver
                    {
                        ScanToFaxSettings = new ScanToFaxSettings { SmtpServer = "127.0.0.1", SmtpPort = smtp.Port, EnableSslTls = false, SmtpUsername = "fax@example.test", MaximumFileSize = 1000 }
                    };
                    var logs = new SilentLogProvider();
                    var job = new ScannedResponse
                    {
                        fileName = "scan.pdf",
                        faxData = new FaxAttributes { RecipientName = "Front Desk", FaxNumber = "5550100", SenderName = "Owner" },
                        credentials = new Credentials { EmailAddress = "owner@example.test" }
                    };
                    new ScanToFaxService(logs, resolver, new TemporaryFileStorageService(logs)).SendFaxFromStreamsAsync(Guid.NewGuid(), job, Guid.NewGuid(), new List<string> { page }).GetAwaiter().GetResult();

                    Assert.True(smtp.Received.Wait(TimeSpan.FromSeconds(10)));
                    Assert.Contains("RCPT TO:<owner@example.test>", smtp.Received.Result);
                    Assert.Contains("Subject: Error: The scanned document couldn't be sent", smtp.Received.Result);
                }
            }
            finally
            {
                File.Delete(page);
            }
        }

        [Theory]
        [InlineData("%B1234567890^HOLDER/CARD^?", true)]
        [InlineData("E?", false)]
        [InlineData("12E?34", false)]
        [InlineData("", false)]
        [InlineData(null, false)]
        public void Card_data_with_a_read_error_marker_or_empty_is_invalid(string cardData, bool valid)
        {
            Assert.Equal(valid, CardDataValidator.IsValidCardData(cardData));
        }

        [Theory]
        [InlineData("user.name+tag@example.co.uk", true)]
        [InlineData("USER@EXAMPLE.COM", true)]
        [InlineData("user@", false)]
        [InlineData("user@example", false)]
        [InlineData("two@at@example.com", false)]
        [InlineData(null, false)]
        public void Email_addresses_are_checked_against_the_address_pattern(string address, bool valid)
        {
            Assert.Equal(valid, PatternValidatorHelper.IsValidEmail(address));
        }
    }
}
