/*
 * Fixed names shared across the service: its service name, configuration section keys, base path
 * and base URL. LegacyServiceName and BasePath both hold "SecureReleaseSettingsService", and
 * Errors uses that value as its context.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    public static class Constants
    {
        public const string ServiceName = "secure-release-settings";
        public const string ConfigKey = "SecureReleaseSettings";
        public const string BasePath = "SecureReleaseSettingsService";
        public const string ConfigKeyEnvironment = "Environment";
        public const string ConfigKeyRabbitMq = "RabbitMq";
        
        /// <summary>
        /// Calling TrimEnd makes this a runtime value, so it has to be static readonly rather than
        /// const.
        /// </summary>
        public static readonly string BaseUrl = $"http://secure-release-settings/SecureReleaseSettingsService".TrimEnd('/');
        
        // Fall back to previous name constant.
        public const string LegacyServiceName = nameof(SecureReleaseSettingsService);
    }
}
