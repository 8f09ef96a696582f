/*
 * Chooses the OnSite or InCloud tag from the isCloudBasedSiteService key of the generalSettings
 * configuration section.
 */
using System.Collections.Specialized;
using System.Configuration;

namespace Mps.Client.Mfp.Service.Commons.Utilities.Implementation
{
    public class NameTagResolver
    {
        public const string NameTag_OnSite = "OnSite";
        public const string NameTag_InCloud = "InCloud";
        public static string GetNameTagFromEnvironment()
        {
            var isCloudBasedSiteService = false;
            var generalSettingsConfig = (NameValueCollection)ConfigurationManager.GetSection("generalSettings");
            // A missing section, a missing key or an unparsable value such as "yes" leaves the
            // flag false, giving OnSite; bool.TryParse accepts "true" in any letter case.
            if ((generalSettingsConfig != null) && (bool.TryParse(generalSettingsConfig["isCloudBasedSiteService"], out var isCloudBaseStatus)))
            {
                isCloudBasedSiteService = isCloudBaseStatus;
            }
            if (isCloudBasedSiteService==false)
            {
                return NameTag_OnSite;
            }
            return NameTag_InCloud;
        }
    }
}
