namespace Evritro.MpsClientMfpHpDeviceAuth.Model
{
    /// <summary>
    /// The signed-in user's details shown to the device.
    /// </summary>
    public class UserDetails
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Alias { get; set; }

        public string CardId { get; set; }

        public string EmailAddress { get; set; }

        public string HomeFolder { get; set; }
    }
}
