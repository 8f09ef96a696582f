using System;
using System.Net.Mail;

namespace Evritro.IdentityModel.Validation
{
    public class EmailAddressValidator : IEmailAddressValidator
    {
        public bool IsValid(string emailAddress)
        {
            if (string.IsNullOrWhiteSpace(emailAddress))
            {
                return false;
            }

            try
            {
                return new MailAddress(emailAddress).Address == emailAddress.Trim();
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
