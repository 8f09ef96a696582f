/*
 * Resolves localized strings from a ResourceSet whose keys start with a generic prefix or a brand
 * prefix. A brand entry overrides the generic entry with the same suffix. GetResourcesAsDictionary
 * strips prefixes through GetKeySubstring and merges the two sets. GetResourcesAsString turns that
 * merge into JSON, and GetResourceString resolves one key the same way. SanitizeCulture turns
 * free-form user input into a CultureInfo, using the default culture and language mapping given to
 * the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Web.Script.Serialization;

namespace CynoLor
{
    public interface IResourceResolver
    {
        Dictionary<string, string> GetResourcesAsDictionary(ResourceSet resourceSet, string prefixGeneric = "Generic_", string prefixBrand = "");
        string GetResourcesAsString(ResourceSet resourceSet, string prefixGeneric = "Generic_", string prefixBrand = "");
        string GetResourceString(ResourceSet resourceSet, string resourceKey, string prefixGeneric = "Generic_", string prefixBrand = "");
        string GetKeySubstring(object key, string substring);
        CultureInfo SanitizeCulture(string userCultureString);
    }

    public class ResourceResolver : IResourceResolver
    {
        /// <summary>
        /// Maps a lowercase two-letter code to the full culture name tried for it in
        /// SanitizeCulture.
        /// </summary>
        private Dictionary<string, string> languageCultureMapping;
        private string defaultCultureInfo;

        /// <summary>
        /// The mapping must be non-null whenever SanitizeCulture reduces input to two letters.
        /// </summary>
        public ResourceResolver(string defaultCultureInfo, Dictionary<string, string> languageCultureMapping)
        {
            this.languageCultureMapping = languageCultureMapping;
            this.defaultCultureInfo = defaultCultureInfo;
        }

        public Dictionary<string, string> GetResourcesAsDictionary(ResourceSet resourceSet, string prefixGeneric = "Generic_", string prefixBrand = "")
        {
            Dictionary<string, string> returnDictionary = new Dictionary<string, string>();

            // Every key here starts with prefixGeneric, so the stripped key is the suffix, e.g.
            // "Generic_Title" becomes "Title". Two keys that strip to the same suffix make
            // ToDictionary throw.
            Dictionary<string, string> genericDictionary = resourceSet.Cast<DictionaryEntry>().Where(k => k.Key.ToString().StartsWith(prefixGeneric)).ToDictionary(x => GetKeySubstring(x.Key, prefixGeneric), y => y.Value.ToString());

            // With the default empty prefixBrand, every key passes StartsWith and GetKeySubstring
            // returns it unchanged. So an override for "Title" is only found if a resource is
            // named exactly "Title".
            Dictionary<string, string> brandDictionary = resourceSet.Cast<DictionaryEntry>().Where(k => k.Key.ToString().StartsWith(prefixBrand)).ToDictionary(x => GetKeySubstring(x.Key, prefixBrand), y => y.Value.ToString());

            // The result keys come only from the generic set, so brand entries with no generic
            // counterpart are left out.
            foreach (var keyValuePair in genericDictionary)
            {
                string key = keyValuePair.Key.ToString();
                string value = "";
                if (brandDictionary.ContainsKey(key))
                {
                    value = brandDictionary[key].ToString();
                }
                else
                {
                    value = keyValuePair.Value.ToString();
                }
                returnDictionary.Add(key, value);
            }

            return returnDictionary;
        }

        public string GetResourcesAsString(ResourceSet resourceSet, string prefixGeneric = "Generic_", string prefixBrand = "")
        {
            Dictionary<string, string> resultDictionary = this.GetResourcesAsDictionary(resourceSet, prefixGeneric, prefixBrand);
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            return serializer.Serialize(resultDictionary);
        }

        public string GetResourceString(ResourceSet resourceSet, string resourceKey, string prefixGeneric = "Generic_", string prefixBrand = "")
        {
            string returnValue = resourceKey;
            // DictionaryEntry is a struct, so a miss yields a default entry with a null Value
            // rather than null. For resourceKey "Title" and prefixBrand "B_", this looks for
            // "B_Title", then "Generic_Title", and otherwise returns "Title" itself.
            DictionaryEntry value = resourceSet.Cast<DictionaryEntry>().Where(k => k.Key.ToString().StartsWith(prefixBrand)).FirstOrDefault(x => x.Key.Equals(String.Format("{0}{1}", prefixBrand, resourceKey)));
            if (value.Value == null || String.IsNullOrEmpty(value.Value.ToString()))
            {
                DictionaryEntry genericValue = resourceSet.Cast<DictionaryEntry>().Where(k => k.Key.ToString().StartsWith(prefixGeneric)).FirstOrDefault(x => x.Key.Equals(String.Format("{0}{1}", prefixGeneric, resourceKey)));
                if (genericValue.Value != null && !String.IsNullOrEmpty(genericValue.Value.ToString()))
                {
                    returnValue = genericValue.Value.ToString();
                }
            }
            else
            {
                returnValue = value.Value.ToString();
            }
            return returnValue;
        }

        public string GetKeySubstring(object key, string substring)
        {
            string fullKeyString = key.ToString();
            // IndexOf matches the first occurrence anywhere in the key, not only at its start. An
            // empty substring gives index 0, so the whole key is returned.
            int index = fullKeyString.IndexOf(substring);
            if (index != -1)
            {
                return fullKeyString.Substring(index + substring.Length);
            }
            else
            {
                throw new ArgumentException("Substring was not found in key.");
            }
        }

        public CultureInfo SanitizeCulture(String userCultureString)
        {
            CultureInfo userCulture = null;
            if (String.IsNullOrEmpty(userCultureString))
            {
                userCultureString = this.defaultCultureInfo;
            }
            else
            {
                // Five-character input such as "en-US" and single characters are used as given.
                // Other input is cut to two lowercase letters: "English" becomes "en", which maps
                // through languageCultureMapping or else becomes "en-EN".
                if (userCultureString.Length >= 2 && userCultureString.Length != 5)
                {
                    userCultureString = userCultureString.Substring(0, 2).ToLowerInvariant();
                    if (this.languageCultureMapping.ContainsKey(userCultureString))
                    {
                        userCultureString = this.languageCultureMapping[userCultureString];
                    }
                    else
                    {
                        userCultureString = String.Format("{0}-{1}", userCultureString, userCultureString.ToUpper());
                    }
                }
            }

            // An unrecognized name throws CultureNotFoundException and leaves userCulture null.
            try
            {
                userCulture = new CultureInfo(userCultureString);
            }
            catch (CultureNotFoundException)
            {
                // Do nothing and fall back to default below
            }
            // Cultures whose native name begins with "Unknown Language" or "Unknown Locale" are
            // rejected like missing ones, and the configured default is built instead.
            if (userCulture != null && !userCulture.NativeName.StartsWith("Unknown Language") && !userCulture.NativeName.StartsWith("Unknown Locale"))
            {
                return userCulture;
            }
            {
                return new CultureInfo(this.defaultCultureInfo);
            }
        }
    }
}
