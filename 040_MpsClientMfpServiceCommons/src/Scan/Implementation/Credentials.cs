/*
 * Plain settable holder for a user's identity data in a scan job: password, PIN, card id, name,
 * email address and home folder.
 */
namespace Mps.Client.Mfp.Service.Commons.Scan.Implementation
{
    public class Credentials
    {
        public string Password { get; set; }
        public string Username { get; set; }
        public string PinCode { get; set; }
        public string CardId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public string HomeFolder { get; set; }
    }
}
