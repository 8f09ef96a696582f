/*
 * Serves OpenFeature flag evaluations from a flat JSON file of string keys and string values,
 * found at appdataLocation/Configuration/featureflags.json under the general settings. The
 * constructor reads the file once through LoadConfig into a dictionary. Each Resolve method then
 * looks up the key and converts the stored text to the requested type. When the key is missing or
 * the text does not parse, the caller's default is returned. The evaluation context is ignored,
 * and an existing instance never sees later edits to the file.
 */
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Newtonsoft.Json;
using OpenFeature;
using OpenFeature.Constant;
using OpenFeature.Model;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Abstractions;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class LocalFeatureFlagProvider : FeatureProvider
    {
        /// <summary>
        /// Joined under the configured appdata location, so a location of X resolves to
        /// X/Configuration/featureflags.json with the platform's separator.
        /// </summary>
        private static readonly string FeatureFlagFileSubPath = Path.Combine("Configuration", "featureflags.json");
        private const string GeneralSettingsConfigFile = "generalSettings";
        private const string AppDataLocationKey = "appdataLocation";

        private readonly ILogProvider _logger;
        private readonly IConfigurationReader _configReader;
        private readonly IFileSystem _filesystem;
        /// <summary>
        /// Can be null, for example when the file holds only the JSON literal null, which is why
        /// every lookup goes through ?. before ContainsKey.
        /// </summary>
        private readonly Dictionary<string, string> _featureFlags;

        private readonly Metadata _metadata = new Metadata("Mps.Client.Mfp.SecureJobIndexerProxy.Implementations.LocalFeatureFlagProvider");

        public LocalFeatureFlagProvider(
            ILogProvider logger,
            IFileSystem filesystem,
            IConfigurationReader configReader)
        {
            this._logger = logger;
            this._filesystem = filesystem;
            this._configReader = configReader;
            // Loaded eagerly so that every resolve reads from memory; a failed load leaves an
            // empty dictionary instead of throwing out of the constructor.
            this._featureFlags = LoadConfig();
        }

        /// <summary>
        /// Reads and deserializes the whole file in one go. Any exception, such as a missing
        /// setting, a missing file or malformed JSON, is logged at verbose level and returns the
        /// empty dictionary created before the try.
        /// </summary>
        public Dictionary<string, string> LoadConfig()
        {
            var methodName = $"{nameof(LocalFeatureFlagProvider)}.{nameof(LoadConfig)}";
            var localFeatureFlags = new Dictionary<string, string>();
            
            try
            {
                var featureFlagsFile = Path.Combine(
                    _configReader.GetSetting(GeneralSettingsConfigFile, AppDataLocationKey),
                    FeatureFlagFileSubPath);
                
                _logger.Runtime.LogVerbose(
                    Vendor.Hp,
                    $"[{methodName}] attempting to read feature flags from {featureFlagsFile},");
               
                // The empty dictionary is replaced only when the read and deserialization both
                // complete.
                localFeatureFlags =
                    JsonConvert.DeserializeObject<Dictionary<string, string>>(
                        _filesystem.File.ReadAllText(featureFlagsFile));

                _logger.Runtime.LogVerbose(
                    Vendor.Hp,
                    $"[{methodName}] successfully loaded local feature flags.");
            }
            catch (Exception e)
            {
                _logger.Runtime.LogVerbose(
                    Vendor.Hp,
                    $"[{methodName}] local feature flags not loaded. '{e.Message}'");
            }

            return localFeatureFlags;
        }
        
        public override Metadata GetMetadata()
        {
            return _metadata;
        }

        /// <summary>
        /// bool.TryParse ignores case and surrounding white space, so "True" and " true " both
        /// resolve to true, while "yes" or "1" fall back to defaultValue.
        /// </summary>
        public override Task<ResolutionDetails<bool>> ResolveBooleanValue(string flagKey, bool defaultValue, EvaluationContext context = null)
        {
            if (_featureFlags?.ContainsKey(flagKey) == true && bool.TryParse(_featureFlags[flagKey], out var parsedValue))
            {
                return Task.FromResult(new ResolutionDetails<bool>(flagKey, parsedValue));
            }

            return Task.FromResult(new ResolutionDetails<bool>(flagKey, defaultValue));
        }

        /// <summary>
        /// This double.TryParse overload uses the current culture, so a stored "1.5" gives 1.5 only
        /// where the decimal separator is a dot; elsewhere the value may be read differently or
        /// fall back to the default.
        /// </summary>
        public override Task<ResolutionDetails<double>> ResolveDoubleValue(string flagKey, double defaultValue, EvaluationContext context = null)
        {
            if (_featureFlags?.ContainsKey(flagKey) == true && double.TryParse(_featureFlags[flagKey], out var parsedValue))
            {
                return Task.FromResult(new ResolutionDetails<double>(flagKey, parsedValue));
            }

            return Task.FromResult(new ResolutionDetails<double>(flagKey, defaultValue));
        }

        /// <summary>
        /// A stored "42" gives 42, while "4.2" or a number outside the Int32 range fails to parse
        /// and yields defaultValue.
        /// </summary>
        public override Task<ResolutionDetails<int>> ResolveIntegerValue(string flagKey, int defaultValue, EvaluationContext context = null)
        {
            if (_featureFlags?.ContainsKey(flagKey) == true && int.TryParse(_featureFlags[flagKey], out var parsedValue))
            {
                return Task.FromResult(new ResolutionDetails<int>(flagKey, parsedValue));
            }

            return Task.FromResult(new ResolutionDetails<int>(flagKey, defaultValue));
        }

        /// <summary>
        /// Returns the stored text unparsed, so any present key beats the default, even when its
        /// value is an empty string.
        /// </summary>
        public override Task<ResolutionDetails<string>> ResolveStringValue(string flagKey, string defaultValue, EvaluationContext context = null)
        {
            if (_featureFlags?.ContainsKey(flagKey) == true)
            {
                var parsedValue = _featureFlags[flagKey];
                return Task.FromResult(new ResolutionDetails<string>(flagKey, parsedValue));
            }

            return Task.FromResult(new ResolutionDetails<string>(flagKey, defaultValue));
        }

        /// <summary>
        /// The raw string is wrapped in a Value, not parsed as JSON, so a structure flag always
        /// resolves to a string-typed Value.
        /// </summary>
        public override Task<ResolutionDetails<Value>> ResolveStructureValue(string flagKey, Value defaultValue, EvaluationContext context = null)
        {
            if (_featureFlags?.ContainsKey(flagKey) == true)
            {
                var parsedValue = new Value(_featureFlags[flagKey]);
                return Task.FromResult(new ResolutionDetails<Value>(flagKey, parsedValue));
            }

            return Task.FromResult(new ResolutionDetails<Value>(flagKey, defaultValue));
        }
    }
}
