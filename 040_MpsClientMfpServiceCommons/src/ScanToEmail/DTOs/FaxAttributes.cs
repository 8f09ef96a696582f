/*
 * Recipient name, fax number, sender name and message text for sending a scan by fax.
 */
namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs
{
    public class FaxAttributes
    {
        public string RecipientName { get; set; }
        public string FaxNumber { get; set; }
        public string SenderName { get; set; }
        public string Message { get; set; }
    }
}
