/*
 * Resolves the display theme for each customer, caching results per customer and falling back to a
 * bundled default theme. The constructor reads the unstyled CSS template and builds the default
 * theme from bundled JSON. It then ties the theme cache key to the settings cache key and
 * subscribes to theme changes, and Notify drops a customer's cached theme. GetThemeAsync checks
 * the cache and asks the settings service for the theme name, theme and localized strings. It
 * builds a Theme, applies the auth card label override and caches the result; any failure yields
 * the default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Newtonsoft.Json;
using Nancy;
using Mps.Client.Mfp.WebHost.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Core.Configuration;
using System.IO.Abstractions;
using System.Linq;
using Mps.Client.Mfp.Service.Commons;

namespace Mps.Client.Mfp.WebHost.Implementation
{
    public class ThemeResolver : IThemeResolver, IThemeChangeSubscriber
    {
        private readonly ILogProvider _logger;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly IFileSystem _fileSystem;
        private readonly ISiteServiceCache _cache;
        private readonly IConfigurationBuilder _configurationBuilder;
        /// <summary>
        /// Each customer's resolved Theme is cached under this key, which is also registered as
        /// dependent on the settings cache key.
        /// </summary>
        private readonly string _themeCacheKey = "ThemeResolver:theme";
        /// <summary>
        /// A single shared instance is handed to every caller that falls back, so any change to it
        /// would be seen by all customers.
        /// </summary>
        private Theme _defaultTheme;
        private string _unstyledCss;


        private const string resourceString = "res_";
        private const string EnglishLanguageCode = "en-US";
        private const string DefaultLanguage = "default";

        public ThemeResolver(ILogProvider logger, ISppSettingsService sppSettingsService, IRootPathProvider rootPath, IFileSystem fileSystem, ISiteServiceCache cache, IConfigurationBuilder configurationBuilder)
        {
            _logger = logger;
            _sppSettingsService = sppSettingsService;
            _fileSystem = fileSystem;
            _cache = cache;
            _configurationBuilder = configurationBuilder;
            // Both files are read here and their read errors are rethrown, so a missing or bad
            // file makes construction fail.
            this._unstyledCss = GetUnstyledCss(Path.Combine(rootPath.GetRootPath(), "css" , "themeTemplate.less"));
            _defaultTheme = CreateDefaultTheme(Path.Combine(rootPath.GetRootPath(), "json", "themeDefault.json"));
            _cache.RegisterCacheKeyDependencies(sppSettingsService.GetSettingsCacheKey(), new[] { _themeCacheKey });
            _sppSettingsService.RegisterThemeChangeSubscriber(this);
        }

        public async Task<Theme> GetThemeAsync(Guid customerId)
        {
            // A cached theme, including a cached default, is returned without calling the settings
            // service.
            var themeResult = _cache.GetValue<Theme>(customerId, _themeCacheKey);

            if (themeResult != null)
            {
                return themeResult; 
            }

            string themeName;
            try
            {
                themeName = await _sppSettingsService.GetThemeNameAsync(customerId);
            }
            catch ( Exception ex)
            {
                _logger.Runtime.LogError(Vendor.MPS, ex, $"[ThemeResolver.GetThemeAsync] Unable to get theme name for customer {customerId}, using default.");
                
                // The default is not cached here, so the next call retries the lookup.
                return _defaultTheme;
            }

            if (string.IsNullOrWhiteSpace(themeName))
            {
                // A blank name caches the default, so later calls skip the settings service until
                // the entry is removed.
                _cache.SetValue(customerId, _themeCacheKey, _defaultTheme);
                return _defaultTheme;
            }

            // The theme starts from the unstyled CSS and copies of the default theme's image
            // dictionaries, so edits to these dictionaries do not reach the shared default.
            Theme theme = new Theme(){Css = _unstyledCss, 
                FinishingOptionsImageSourceValues = new Dictionary<string,string>(_defaultTheme.FinishingOptionsImageSourceValues),
                ImageSourceValues = new Dictionary<string,object>(_defaultTheme.ImageSourceValues),
                VendorLogoImageSourceValues = new Dictionary<string,object>(_defaultTheme.VendorLogoImageSourceValues),
                Name = themeName};
            try
            {
                var themeResponse = await _sppSettingsService.GetThemeAsync(customerId, theme.Name);

                // If the response from the theme service is null then log an error and return the default theme
                if(themeResponse == null)
                {
                    _logger.Runtime.LogError(Vendor.MPS, $"[ThemeResolver.GetThemeAsync]: Theme '{themeName}' got \"null\" for the customer {customerId}, using default.");
                    // Like every failure path below, this returns the default without caching it.
                    return _defaultTheme;
                }

                theme.Version = themeResponse.Version;

                // Without an Mfp section, the theme keeps the unstyled CSS and the default images
                // copied above.
                if(themeResponse.Mfp != null) {
                    theme = Theme.BuildTheme(themeResponse, themeName, _unstyledCss);
                }

                var test = await GetLocalizedThemeAsync(theme, customerId);

                // String overrides are built for every theme, whether or not the Mfp section was
                // present.
                theme.StringOverrides = Theme.BuildLocalizedTheme(themeResponse, test);
                
                // This must run after StringOverrides is assigned, since it edits the en-US entry
                // of that dictionary.
                theme = OverrideAuthCardLabel(theme);
                
                _cache.SetValue(customerId, _themeCacheKey, theme);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.MPS, ex, $"[ThemeResolver.GetThemeAsync] Unable to read theme '{themeName}' for customer {customerId}, using default.");
                return _defaultTheme;
            }

            return theme;
        }

        public async Task<LocalizedThemeResponse> GetLocalizedThemeAsync(Theme theme, Guid customerId)
        {
            return await _sppSettingsService.GetLocalizedThemeAsync(theme.Name, customerId);
        }

        public Theme GetDefaultTheme()
        {
            return _defaultTheme;
        }

        private string GetUnstyledCss(string cssPath)
        {
            try
            {
                return _fileSystem.File.ReadAllText(cssPath);
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.MPS, e, $"[ThemeResolver.GetUnstyledCss] Unable to read base css file: {cssPath}.");
                throw;
            }
        }

        private Theme CreateDefaultTheme(string defaultThemePath)
        {
            try
            {
                _logger.Runtime.Log(Vendor.MPS, $"[ThemeResolver.CreateDefaultTheme] loading bundled theme file from {defaultThemePath}");
                ThemeResponse themeToBuild;
                ThemeResponse[] allThemes;
                string defaultThemeFileContents = _fileSystem.File.ReadAllText(defaultThemePath);
                allThemes = JsonConvert.DeserializeObject<ThemeResponse[]>(defaultThemeFileContents);

                // A file with one theme is used as-is, whatever its name. An empty array falls to
                // the lookup below and ends in the not-found exception.
                if(allThemes.Length == 1)
                {
                    // if there is only one theme in the file always use that theme
                    themeToBuild = allThemes[0];
                }
                else
                {
                    // Read the environment theme name from the new configuration file
                    string defaultThemeName = _configurationBuilder.AddYamlFile("App_Data\\themeResolver.config.yml").Build().GetSection("ThemeResolver:EnvironmentThemeName").Value;

                    // The environment theme name is matched ignoring case, so "Dark" finds a theme
                    // named "dark".
                    themeToBuild = allThemes.FirstOrDefault(dd => string.Equals(dd.Name, defaultThemeName, StringComparison.OrdinalIgnoreCase));
                    
                    if (themeToBuild == null)
                    {
                        throw new Exception($"Environment theme name: '{defaultThemeName}' was not found in the themes bundled with the site service");
                    }
                }

                // This passes "default" where GetThemeAsync passes the customer's theme name.
                Theme theme = Theme.BuildTheme(themeToBuild, DefaultLanguage, _unstyledCss);

                // The label override edits the theme in place, so its return value is not needed
                // here.
                OverrideAuthCardLabel(theme);

                return theme;
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.MPS, e,
                    $"[ThemeResolver.CreateDefaultTheme] Unable to create default theme from file: {defaultThemePath}.");
                throw;
            }
        }

        private Theme OverrideAuthCardLabel(Theme theme)
        {
            // The label is fetched from the settings service on each call, and null leaves the
            // theme unchanged.
            object authCard_tapLabel = _sppSettingsService.GetAuthCardTapLabel();

            if (authCard_tapLabel != null)
            {
                foreach ( KeyValuePair<string, Dictionary<string, string>> themePair in theme.StringOverrides)
                {
                    // Only the en-US string set receives the label. Other languages keep theirs,
                    // and a theme without en-US is left as is.
                    if (themePair.Key == EnglishLanguageCode)
                    {
                        themePair.Value["authCard_tapLabel"] = (string)authCard_tapLabel;
                        break;
                    }
                }
            }

            return theme;
        }

        public void Notify(Guid customerID)
        {
          // Only this customer's cached theme is dropped, and the next GetThemeAsync rebuilds it
          // from the settings service.
          _cache.RemoveValue(customerID, _themeCacheKey);
        }
    }
}
