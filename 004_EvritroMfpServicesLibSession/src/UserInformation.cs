/*
 * Holds one user's credentials, profile fields, feature flags and an access token whose lifetime
 * can be enforced. Reset clears all of it between users.
 */
using System;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;

namespace Evritro.Mfp.Services.Lib.Session
{
    public class UserInformation : IUserInformation
    {

        /// <summary>
        /// The value is in seconds, as RenewAccessTokenTtl adds it with AddSeconds.
        /// </summary>
        private const int DefaultTTL = 45;

        public bool EnableTtl { get; private set; }

        private AccessToken accessToken;

        public AccessToken AccessToken
        {
            get
            {
                // Expiry is checked only when EnableTtl is set. For example, a token set at
                // 10:00:00 expires at 10:00:45, and a read after that clears the field and returns
                // null. Local time from DateTime.Now is used on both sides of the check.
                if (AccessTokenTtl < DateTime.Now && EnableTtl)
                {
                    accessToken = null;
                    return null;
                }

                return accessToken;
            }
            set
            {
                accessToken = value;
                // Every assignment, including null, restarts the lifetime at 45 seconds from now.
                RenewAccessTokenTtl(DefaultTTL);
            }
        }

        public string CardId { get; set; }
        public string Password { get; set; }
        public string Username { get; set; }
        public string PinCode { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public string HomeFolder { get; set; }
        public string DisplayName { get; set; }
        public string DomainName { get; set; }
        public string AuthErrorMessage { get; set; }
        public string UserId { get; set; }
        public DateTime AccessTokenTtl { get; set; }
        public IUserFeatureSettings UserFeatureSettings { get; }

        public UserInformation()
        {
            UserFeatureSettings = new UserFeatureSettings();
        }

        /// <summary>
        /// A call to new UserInformation() binds to the parameterless constructor, so EnableTtl
        /// stays false unless true is passed here.
        /// </summary>
        public UserInformation(bool enableTtl = false) : this()
        {
            EnableTtl = enableTtl;
        }

        public void Reset()
        {
            AccessToken = null;
            // This must follow the AccessToken assignment, because that setter would otherwise
            // leave a fresh 45-second expiry in place.
            AccessTokenTtl = DateTime.MinValue;
            CardId = null;
            Password = null;
            Username = null;
            PinCode = null;
            FirstName = null;
            LastName = null;
            EmailAddress = null;
            HomeFolder = null;
            DisplayName = null;
            AuthErrorMessage = null;
            UserId = Guid.NewGuid().ToString();

            UserFeatureSettings.Reset();
        }

        public void RenewAccessTokenTtl(int ttl = DefaultTTL)
        {
            AccessTokenTtl = DateTime.Now.AddSeconds(ttl);
        }
    }
}
