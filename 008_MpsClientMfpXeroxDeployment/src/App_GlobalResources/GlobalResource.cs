using System.Globalization;
using System.Resources;

namespace Mps.Client.Mfp.Xerox.Deployment.App_GlobalResources
{
    /// <summary>
    /// The deployment's user-facing texts (GlobalResource.resx): error messages and the sign-in
    /// prompts shown on the device.
    /// </summary>
    internal static class GlobalResource
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("Mps.Client.Mfp.Xerox.Deployment.App_GlobalResources.GlobalResource", typeof(GlobalResource).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string generic_error_access_config_jba => ResourceManager.GetString("generic_error_access_config_jba", Culture);

        internal static string generic_error_access_config_lock => ResourceManager.GetString("generic_error_access_config_lock", Culture);

        internal static string generic_error_access_config_version => ResourceManager.GetString("generic_error_access_config_version", Culture);

        internal static string generic_error_certificate_problem => ResourceManager.GetString("generic_error_certificate_problem", Culture);

        internal static string generic_error_certificate_push_failure => ResourceManager.GetString("generic_error_certificate_push_failure", Culture);

        internal static string generic_error_could_not_reboot => ResourceManager.GetString("generic_error_could_not_reboot", Culture);

        internal static string generic_error_could_not_register => ResourceManager.GetString("generic_error_could_not_register", Culture);

        internal static string generic_error_could_not_unregister => ResourceManager.GetString("generic_error_could_not_unregister", Culture);

        internal static string generic_error_device_not_found => ResourceManager.GetString("generic_error_device_not_found", Culture);

        internal static string generic_error_generic_snmp => ResourceManager.GetString("generic_error_generic_snmp", Culture);

        internal static string generic_error_intial_function => ResourceManager.GetString("generic_error_intial_function", Culture);

        internal static string generic_error_registration_not_found => ResourceManager.GetString("generic_error_registration_not_found", Culture);

        internal static string generic_error_reset_config => ResourceManager.GetString("generic_error_reset_config", Culture);

        internal static string generic_error_snmp_configuration => ResourceManager.GetString("generic_error_snmp_configuration", Culture);

        internal static string generic_error_ssl_disabled => ResourceManager.GetString("generic_error_ssl_disabled", Culture);

        internal static string generic_error_time_incorrect => ResourceManager.GetString("generic_error_time_incorrect", Culture);

        internal static string generic_error_ui_config_version => ResourceManager.GetString("generic_error_ui_config_version", Culture);

        internal static string generic_error_unknown => ResourceManager.GetString("generic_error_unknown", Culture);
    }
}
