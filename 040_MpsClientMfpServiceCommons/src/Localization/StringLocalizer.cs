namespace Mps.Client.Mfp.Service.Commons.Localization
{
    using System;
    using System.Resources;
    using CynoLor;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using Mps.Client.Mfp.Service.Commons.Resources;
    using ElteLix.Mps.Client.Mfp.Constants;

    /// <summary>
    /// A localizer for strings from a resource file.
    /// </summary>
    public class StringLocalizer : IStringLocalizer
    {
        private const string resxSeparator = "_";
        private readonly IResourceResolver _resourceResolver;

        /// <summary>
        /// Initializes a new instance of the <see cref="StringLocalizer"/> class.
        /// </summary>
        /// <param name="resourceResolver">
        /// The resource resolver.
        /// </param>
        public StringLocalizer(IResourceResolver resourceResolver)
        {
            // A null resolver fails at construction rather than on the first lookup.
            this._resourceResolver = resourceResolver ?? throw new ArgumentNullException(nameof(resourceResolver));
        }

        /// <summary>
        /// Gets the localized string for the specified string name and culture.
        /// </summary>
        /// <param name="stringName">The string resource name.</param>
        /// <param name="cultureString">The culture.</param>
        /// <param name="brand">The brand name.</param>
        /// <returns>A local string.</returns>
        /// <exception cref="ArgumentNullException">stringName.</exception>
        public string GetString(string stringName, string cultureString, string brand = "")
        {
            // A whitespace-only name is also rejected with ArgumentNullException, not
            // ArgumentException.
            if (string.IsNullOrWhiteSpace(stringName)) throw new ArgumentNullException(nameof(stringName), "stringName cannot be null or whitespace.");

            var shortCulture = this._resourceResolver.SanitizeCulture(cultureString);
            // With tryParents set to true, a culture without its own resources falls back through
            // its parent cultures to the neutral resources.
            var resourceSet = Server.ResourceManager.GetResourceSet(shortCulture, true, true);
            var genericPrefix = "generic_";
            // With the default brand the prefix is just "_". Brand "Mps" gives "Mps_".
            var brandPrefix = brand + resxSeparator;

            return this._resourceResolver.GetResourceString(resourceSet, stringName, genericPrefix, brandPrefix);
        }

        /// <summary>
        /// Get Authentication Error String based on Exception Message.
        /// </summary>
        /// <param name="exception">Exception.</param>
        /// <param name="cultureString">Culture String base on Service Resource File.</param>
        /// <param name="vendor">Vending of client app.</param>
        /// <returns>Formatted String which Correspond to Exception Message For Localization.</returns>
        public string GetAuthenticationErrorString(Exception exception, string cultureString, Vendor vendor)
        {
            // The exception must be non-null, because its Message is read before any check.
            var exceptionMessage = exception.Message;
            // The vendor name becomes the brand prefix, so Vendor.Spp selects "Spp_" strings.
            var vendorCode = vendor.ToString();

            // The comparisons are ordinal and case-sensitive. An ArgumentNullException is reported
            // like invalid credentials, and any unrecognised message falls back to the generic
            // authentication error.
            if (exception is ArgumentNullException || exceptionMessage.Equals("errorInvalidUserPass"))
            {
                exceptionMessage = this.GetString("authKeyboard_authValidationErrorMessage", cultureString, vendorCode);
            }
            else if (exceptionMessage.Equals("errorNetwork"))
            {
                exceptionMessage = this.GetString("authentication_error_network", cultureString, vendorCode);
            }
            else if (exceptionMessage.Equals("errorDenyGuest"))
            {
                exceptionMessage = this.GetString("authentication_error_deny_guest", cultureString, vendorCode);
            }
            else if (exceptionMessage.Equals("errorPincodeExpired"))
            {
                exceptionMessage = this.GetString("authentication_pincode_expired", cultureString, vendorCode);
            }
            else
            {
                exceptionMessage = this.GetString("authentication_error_generic", cultureString, vendorCode);
            }

            return exceptionMessage;
        }
    }
}
