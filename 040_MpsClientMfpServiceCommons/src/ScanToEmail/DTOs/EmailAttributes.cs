/*
 * Sender, recipient, subject and body of a scan email; ScanToEmailSMTPService builds its
 * MailMessage from these.
 */
namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs
{
    public class EmailAttributes
    {
        public string toAddress { get; set; }
        public string fromAddress { get; set; }
        public string subject { get; set; }
        public string mailBody { get; set; }
    }
}
