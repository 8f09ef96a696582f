using Evritro.Rest;

namespace Evritro.Mfp.Services.Lib.Session.Interfaces
{
    public interface IUserInformation
    {
        AccessToken AccessToken { get; set; }

        string CardId { get; set; }

        string Password { get; set; }

        string Username { get; set; }

        string PinCode { get; set; }

        string FirstName { get; set; }

        string LastName { get; set; }

        string EmailAddress { get; set; }

        string HomeFolder { get; set; }

        string DisplayName { get; set; }

        string DomainName { get; set; }

        string AuthErrorMessage { get; set; }

        string UserId { get; set; }

        IUserFeatureSettings UserFeatureSettings { get; }

        void Reset();

        void RenewAccessTokenTtl(int ttl);
    }
}
