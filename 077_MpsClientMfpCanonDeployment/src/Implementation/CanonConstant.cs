using System;

namespace Mps.Client.Mfp.Canon.Deployment.Implementation
{
  public class CanonConstant
  {
    /// <summary>
    /// Every member is static, so an instance carries no state.
    /// </summary>
    public CanonConstant() { }
    /// <summary>
    /// Jar and licence file names are joined onto the 'canon-installer' folder under the
    /// application base directory at install time.
    /// </summary>
    public static readonly string LOGIN_APP_NAME = "Evritro Sentry SE50 Login Service.jar";
    public static readonly string LOGIN_LIC_FILE = "Evritro Sentry SE50 Login Service.lic";
    public static readonly string PRINT_APP_NAME = "Evritro Sentry SE50 MEAP Applet.jar";
    public static readonly string PRINT_LIC_FILE = "Evritro Sentry SE50 MEAP Applet.lic";
    public static readonly string USER_AUTH = "User Authentication";
    /// <summary>
    /// These values become the form field names of the configuration POST; changing one changes the
    /// field name the device receives.
    /// </summary>
    public static readonly string BASE_URL = "baseUrl";
    public static readonly string DEVICE_ID = "deviceId";
    public static readonly string CUSTOMER_ID = "customerId";
    public static readonly string THEME_NAME = "themeName";
    public static readonly string ATTESTATION_TOKEN = "attestationToken";
    public static readonly string WORKFLOW = "workflow";
    public static readonly string WORKFLOW_CARD = "WorkflowCard";
    public static readonly string WORKFLOW_CREDENTIALS = "WorkflowCredentials";
    public static readonly string USERNAME_LOGIN = "UserPassword";
    public static readonly string CARD_LOGIN = "Card";
    public static readonly string CARD_USERNAME_LOGIN = "Card_UserPassword";
    public static readonly string ON = "on";
    public static readonly string OFF = "off";
    /// <summary>
    /// HOME_ENDPOINT is also the page whose cookies the configuration POST reuses and the page
    /// loaded after login.
    /// </summary>
    public static readonly string HOME_ENDPOINT = ":8443/sms/rls/";
    public static readonly string CONFIG_ENDPOINT = ":8443/evritro/sentry";
    public static readonly string LOGOUT_ENDPOINT = ":8443/logout";
    /// <summary>
    /// Sent as the Content-Type header value, with CONTENT_TYPE as the header name.
    /// </summary>
    public static readonly string XFORM_URL_ENCODE = "application/x-www-form-urlencoded";
    public static readonly string CONTENT_TYPE = "Content-Type";
    public static readonly string HTTP = "http://";
    public static readonly string HTTPS = "https://";
    public static readonly string UNDERSCORE = "_";
    public static readonly string SECURITY_SETTING = "Security Settings";
    public static readonly string HREF = "href";
    public static readonly string TOKEN = "Token";
    public static readonly string FILE = "file";
    public static readonly string LICENSE = "license";
    public static readonly string NAME = "name";
    public static readonly string EXIST = "exist";
    public static readonly string CHECK_INSTALL = "checkInstall";
    public static readonly string APP1_4 = "App1_4";
    /// <summary>
    /// An XPath that selects an element by its id.
    /// </summary>
    public static readonly string ACCESS_AGAIN = "//*[@id=\"smsui_id_accessErr_btn_retryAccess\"]";
    /// <summary>
    /// INTERVAL is in milliseconds where it feeds Thread.Sleep; the configuration retry sleeps a
    /// fifth of it, 1000 ms.
    /// </summary>
    public static readonly int INTERVAL = 5000;
    public static readonly int MAX_TIMEOUT = 900000;
    public static readonly string ID = "id";
    public static readonly string CLASS = "class";
    public static readonly string REBOOT = "reboot";
    public static readonly string INSTALL = "Install";
    public static readonly string USERID = "userID";
    public static readonly string PASSWORD = "password";
    public static readonly string INPUT = "input";
    public static readonly string BUTTON = "button";
    public static readonly string TYPE = "type";
    public static readonly string SUBMIT = "submit";
    public static readonly string BUTTON_ENABLE = "ButtonEnable";
    public static readonly string INDEX = "index";
    public static readonly string ID_INDEX = "id-index";
    public static readonly string SWITCH = "Switch";
    public static readonly string PAGE_NAME = "PageName";
    public static readonly string WARNING = "Warning";
    public static readonly string TEXT_ALTER = "text-alter";
    public static readonly string DEVICE_USERNAME = "deviceUsername";
    public static readonly string DEVICE_PASSWORD = "devicePassword"; 
    /// <summary>
    /// Process keys passed to the SMS page's install and uninstall processes; SWITCH_LOGIN also
    /// goes through the uninstall process.
    /// </summary>
    public static readonly string UNINSTALL_PRINTRELEASE= "uninstallPrintRelease";
    public static readonly string UNINSTALL_LOGIN = "uninstallLoginApp";
    public static readonly string INSTALL_PRINTRELEASE = "installPrintRelease";
    public static readonly string DEPLOYMENT_SETTINGS = "deploymentSettings";
    public static readonly string INSTALL_LOGIN = "installLoginApp";
    public static readonly string SWITCH_LOGIN = "switchLoginApp";
    public static readonly string SWITCH_APPLICATION_ID_KEY = "switchApplicationId";
    /// <summary>
    /// Form field name for the technician access key in the configuration POST.
    /// </summary>
    public static readonly string TECHNICIAN_ACCESS_KEY = "technicianAccessKey";
    public static readonly string RELATIVE_XPATH_PREFIX = "//";
    public static readonly string XPATH_CONTAINS_CLICK_PATTERN = "[contains(@onClick,'{0}')]";
  }
}
