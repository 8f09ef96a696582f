/*
 * Declares a check that reports whether an email address string is valid.
 */
namespace Evritro.IdentityModel.Validation
{
    public interface IEmailAddressValidator
    {
        bool IsValid(string emailAddress);
    }
}
