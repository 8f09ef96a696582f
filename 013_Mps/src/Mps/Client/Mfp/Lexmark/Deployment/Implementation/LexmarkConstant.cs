/*
 * Holds the shared values for Lexmark deployment: package and settings file names, device web
 * endpoints, request keys, login type names, content types, command templates for the DDU tool,
 * log configuration edits, and error text fragments. All members are static. SelectOption is the
 * only const, and the rest are static readonly fields set when the type initializes. In this code
 * DefaultLoginPage, LexmarkDeploymentSettings and LexmarkEWSProvisioner read these values, so
 * changing a name or path here changes which file, element or text those classes look for.
 */
using System;

namespace Mps.Client.Mfp.Lexmark.Deployment.Implementation
{
    public class LexmarkConstant
    {
        /// <summary>
        /// IsSolutionInstalled searches the bundles page for this exact text, so it must match the
        /// name the device shows.
        /// </summary>
        public static readonly string LOGIN_APP_NAME = "Evritro Sentry SE50 Authenticator";
        /// <summary>
        /// The provisioner joins this file name to the lexmark-installer folder under the
        /// application base directory.
        /// </summary>
        public static readonly string LOGIN_FLS_NAME = "EvritroSentryAuthenticator.fls";
        public static readonly string PRINT_FLS_NAME = "EvritroSentryPrintRelease.fls";
        public static readonly string SETTINGS_UCF_FILE_NAME = "SecuritySettings.ucf";
        /// <summary>
        /// The endpoints are relative paths that start with "/".
        /// </summary>
        public static readonly string APP_INSTALL_ENDPOINT = "/#/Applications";
        public static readonly string SERVER_CONFIGURATION_FW_ABOVE_5_ENDPOINT = "/esf/prtapp/apps/config";
        public static readonly string SERVER_CONFIGURATION_FW_BELOW_5_ENDPOINT = "/cgi-bin/direct/printer/prtapp/apps/config";
        public static readonly string PRINTER_BUNDLE_INFO_URL = "/esf/prtappse/semenu?page=bundles";

        /// <summary>
        /// Passed by TryLogin to SelectLogonType as the login method value to pick from the form's
        /// select list.
        /// </summary>
        public const string SelectOption = "option";
        public static readonly string ON = "on";
        public static readonly string OFF = "off";

        public static readonly string BASE_URL = "baseUrl";
        public static readonly string DEVICE_ID = "deviceId";
        public static readonly string CUSTOMER_ID = "customerId";
        public static readonly string WORKFLOW = "workflow";
        public static readonly string CUSTOMER = "customer";
        public static readonly string THEME_NAME = "themeName";
        public static readonly string ATTESTATION_TOKEN = "attestationToken";

        /// <summary>
        /// The three login type names; the third combines the first two with an underscore.
        /// </summary>
        public static readonly string USERNAME_LOGIN = "UserPassword";
        public static readonly string CARD_LOGIN = "Card";
        public static readonly string CARD_USERNAME_LOGIN = "Card_UserPassword";
        public static readonly string VERSION_NUMBER_KEY = "versionNumber";      
 
        public static readonly string INSTALL_ENDPOINT = "/webglue/applications/install";
        public static readonly string UNINSTALL_ENDPOINT = "/webglue/content";
        public static readonly string PRINT_UNINSTALL_NAME = "evritroPrintRelease-evritroPrintReleaseTopButtonGroupRightButton1";
        public static readonly string LOGIN_UNINSTALL_NAME = "evritroAuthenticator-evritroAuthenticatorTopButtonGroupRightButton1";

        public static readonly string XFORM_URL_ENCODE = "application/x-www-form-urlencoded";
        public static readonly string MULTIPART_FORM = "multipart/form-data";
        public static readonly string CONTENT_TYPE = "Content-Type";
        /// <summary>
        /// Computed once from Path.DirectorySeparatorChar, so it follows the platform the process
        /// runs on.
        /// </summary>
        public static readonly string FILE_SEPRATOR = System.IO.Path.DirectorySeparatorChar.ToString();
        public static readonly string HTTP = "http://";
        public static readonly string HTTPS = "https://";

        public static readonly string INSTALLER_SETTINGS_FILE_NAME = "DeploymentSettings.xml";
        public static readonly string PROVISIONER_TYPE_TAG_NAME = "Type";
        public static readonly string PRINT_RELEASE_APP_NAME = "Evritro Sentry SE50 Print Release";

        /// <summary>
        /// The DDU paths are relative and use backslashes written directly into the string.
        /// </summary>
        public static readonly string DDU_PATH = @"ddu-installer\bin\";
        public static readonly string DDU_LOG4J_CONFIG_FILE_PATH = @"ddu-installer\config\log4j-config.xml";
        public static readonly string DDU_SCRIPT_FILE_PATH = @"ddu-installer\bin\ddu.bat";
        public static readonly string DDU_LOG_FILE_PATH = @"ddu-installer\bin\logs\deployment.csv";
        public static readonly string ERROR = "ERROR";
        /// <summary>
        /// String.Format template; its arguments in order fill the -ip, -fls, -usr and -pwd values.
        /// </summary>
        public static readonly string DDU_INSTALL_CMD = "ddu -deploy -ip {0} -fls {1} -appfls -q -usr {2} -pwd {3}";
        /// <summary>
        /// Takes five arguments in order: ip, user, password, app name and app version.
        /// </summary>
        public static readonly string DDU_UNINSTALL_CMD = "ddu -deploy -ip {0} -q -usr {1} -pwd {2} -app {3} -action uninstall -appVer {4}";
        /// <summary>
        /// Takes four arguments in order: ip, user, password and the ucf file.
        /// </summary>
        public static readonly string DDU_DEPLOY_UCF_FILE_CMD = "ddu -deploy -ip {0} -q -usr {1} -pwd {2} -ucf {3}";
        public static readonly string DDU_PRINTER_RESTART_CMD = "ddu -reboot -ip {0} -q -usr {1} -pwd {2}";
        /// <summary>
        /// The search strings mark where in the DDU script and the log4j file the matching append
        /// strings belong.
        /// </summary>
        public static readonly string DDU_SCRIPT_SEARCH_STRING = "set DEFAULT_JVM_OPTS";
        public static readonly string DDU_SCRIPT_APPEND_STRING =  " -Dlog4j.configurationFile=\"%APP_HOME%\\config\\log4j-config.xml\"";
        public static readonly string DDU_LOG4J_SEARCH_STRING = "</Loggers>";
        /// <summary>
        /// The appended logger block contains the additivity="true" fragment held in
        /// DDU_LOG4J_SEARCH_APPENDED_STRING.
        /// </summary>
        public static readonly string DDU_LOG4J_APPEND_STRING = "\n\t\t<Logger name=\"DeployLogger\" additivity=\"true\"> \n \t\t\t<level value=\"debug\" />\n\t\t\t<appender-ref ref=\"consoleAppender\" />\n\t\t</Logger> \n";
        public static readonly string DDU_LOG4J_SEARCH_APPENDED_STRING = "additivity=\"true\"";
        public static readonly string AUTH_ERROR_INSTALL = "Authentication error";
        public static readonly string AUTH_ERROR_UNINSTALL = "Not able to authenticate";
        public static readonly string InvalidCredentials = "credentials are invalid";
        public static readonly string COMMUNICATION_ERROR = "Communication error occurred";
        public static readonly string DISCOVERY_ERROR = "Error connecting to device";
        /// <summary>
        /// Child element names that LexmarkDeploymentSettings.GetVersionInfo reads inside each app
        /// section.
        /// </summary>
        public static readonly string APP_ID_TAG_NAME = "AppId";
        public static readonly string APP_VERSION_TAG_NAME = "AppVersion";
        public static readonly string Exception_Message = "Exception caught in ";
        public static readonly string DDU_NOTFOUND_ERROR = "DDU installer not found";
        public static readonly int Wait_Time = 300000;
    }
}
