namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System;
    using ElteLix.Mps.Client.Mfp.Interfaces;

    /// <summary>
    /// Configuration reader that prioritizes environment variables over config file settings.
    /// </summary>
    public class EnvironmentAwareConfigurationReader : IConfigurationReader
    {
        private readonly IConfigurationReader _innerReader;

        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentAwareConfigurationReader"/> class.
        /// </summary>
        /// <param name="innerReader">The inner configuration reader.</param>
        public EnvironmentAwareConfigurationReader(IConfigurationReader innerReader)
        {
            this._innerReader = innerReader;
        }

        /// <summary>
        /// Gets a setting value, checking environment variables first then falling back to config file.
        /// </summary>
        /// <param name="section">The configuration section.</param>
        /// <param name="setting">The setting key.</param>
        /// <returns>The setting value or null if not found.</returns>
        public string GetSetting(string section, string setting)
        {
            // Create environment variable name: MPSCLIENTMFP_[SECTION]_[SETTING]
            var envVarName = $"MPSCLIENTMFP_{section.ToUpperInvariant()}_{setting.ToUpperInvariant()}";
            
            // First try environment variable
            string envValue = Environment.GetEnvironmentVariable(envVarName);
            // A variable set to empty counts as unset and falls through to the config file. For
            // section "Auth" and setting "Timeout", the variable read is
            // MPSCLIENTMFP_AUTH_TIMEOUT.
            if (!string.IsNullOrEmpty(envValue))
            {
                // This writes to the console, not the log provider. Only the variable name is
                // printed, never its value.
                Console.WriteLine($"[EnvironmentAwareConfigurationReader] Using environment variable: {envVarName}");
                return envValue;
            }

            // Fall back to inner reader (config file)
            try
            {
                // Only ConfigurationErrorsException is turned into null. Other exceptions from the
                // inner reader propagate.
                return this._innerReader.GetSetting(section, setting);
            }
            catch (System.Configuration.ConfigurationErrorsException)
            {
                // Return null if setting not found in config file
                return null;
            }
        }
    }
}
