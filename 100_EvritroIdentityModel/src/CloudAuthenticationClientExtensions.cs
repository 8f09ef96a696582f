/*
 * Extension methods that add hashed credential claims to a ClaimsCollection and test a claim set
 * for card claims. The Add methods call the client's KeyProvider and block on its task with
 * GetAwaiter().GetResult(), so they run synchronously and return the collection for chaining. The
 * obsolete overloads on the client forward to the ClaimsCollection versions and return the client
 * instead.
 */
using Evritro.IdentityModel.Claims;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;

namespace Evritro.IdentityModel
{
    public static class CloudAuthenticationClientExtensions
    {
        [Obsolete("Use claims collection extension AddCardAuthentication instead.")]
        public static ICloudAuthenticationClient<TOptions> AddCardAuthentication<TOptions>(this ICloudAuthenticationClient<TOptions> client, ClaimsCollection claimsCollection, string card) where TOptions : CloudAuthenticationClientOptions
        {
            claimsCollection.AddCardAuthentication<TOptions>(client, card);

            return client;
        }

        public static ClaimsCollection AddCardAuthentication<TOptions>(this ClaimsCollection claimsCollection, ICloudAuthenticationClient<TOptions> client, string card) where TOptions : CloudAuthenticationClientOptions
        {
            // Stores the key under the hashed card claim type. ContainsCardAuthentication
            // recognises this type as well as the unhashed card type.
            claimsCollection.Add(new Claim("urn:mps:claim:subject:hash:card", client.Options.KeyProvider.CardAsync(card).ConfigureAwait(false).GetAwaiter().GetResult()));

            return claimsCollection;
        }

        public static bool ContainsCardAuthentication(this IEnumerable<Claim> claimsCollection)
        {
            // A null collection gives false rather than throwing, because of the null-conditional
            // call and the == true comparison.
            return claimsCollection?.Any(c => c.Type == "urn:mps:claim:subject:card" || c.Type == "urn:mps:claim:subject:hash:card") == true;
        }

        [Obsolete("Use claims collection extension AddUsernameAndPinAuthentication instead.")]
        public static ICloudAuthenticationClient<TOptions> AddUsernameAndPinAuthentication<TOptions>(this ICloudAuthenticationClient<TOptions> client, ClaimsCollection claimsCollection, string username, string pin) where TOptions : CloudAuthenticationClientOptions
        {
            claimsCollection.AddUsernameAndPinAuthentication<TOptions>(client, username, pin);

            return client;
        }

        public static ClaimsCollection AddUsernameAndPinAuthentication<TOptions>(this ClaimsCollection claimsCollection, ICloudAuthenticationClient<TOptions> client, string username, string pin) where TOptions : CloudAuthenticationClientOptions
        {
            // Holds the same key the username-and-PIN flow sends, which with the default provider
            // is the hash of "username:pin", under the hashed PIN claim type.
            claimsCollection.Add(new Claim("urn:mps:claim:subject:hash:pin", client.Options.KeyProvider.UsernameAndPinAsync(username, pin).ConfigureAwait(false).GetAwaiter().GetResult()));

            return claimsCollection;
        }
    }
}
