/*
 * Switches the device panel to a named screen, changes the EWB URL and reads the boot-up URL of
 * the EWB application environment, each through the generated client with a caller-supplied
 * session token. The two write calls compare the text of the result with the success constant and
 * throw the SDK exception with the response text on any other value. The read returns its value
 * directly.
 */
namespace Solvimex.Sdk.Implementation
{
    using Interfaces;
    using Solvimex.Sdk.OmService;

    public class NavigationSerivce : INavigationSerivce
    {
        #region const

        private const string Success = "OperationSucceeded";
        private const string Ewb = "EWB";
        private const string NavigationFail = "Navigation to printer screen was unsuccessful";
        private const string ChangeEwlUrlFail = "Changing Ewb Url was unsuccessful";

        #endregion

        #region Navigation Service Implementations

        public void NavigateToScreen(OutputManagementServicePortTypeClient client, sessionTokenType token, string screen)
        {
            var selectScreen = new selectScreenRequest();
            var selectScreenResponse = new selectScreenResponse();

            // Only the inner selectScreen object is sent; the outer request wrapper just holds it.
            selectScreen.selectScreen = new selectScreen();
            selectScreen.selectScreen.ScreenType = screen;

            // Throws SolvimexSdkException when the device does not report OperationSucceeded.
            selectScreenResponse = client.selectScreen(token, selectScreen.selectScreen);

            if (selectScreenResponse.Result.ToString() != Success)
            {
                throw new SolvimexSdkException(NavigationFail + ": " + selectScreenResponse.ToString());
            }
        }

        public void ChangeEwbUrl(OutputManagementServicePortTypeClient client, sessionTokenType token, string newUrl)
        {
            var changeEWBURLRequest = new changeEWBURLRequest();

            changeEWBURLRequest.changeEWBURL = new changeEWBURL();
            changeEWBURLRequest.changeEWBURL.URL = newUrl;

            var changeEWBURLResponse = new changeEWBURLResponse();

            changeEWBURLResponse = client.changeEWBURL(token, changeEWBURLRequest.changeEWBURL);

            if (changeEWBURLResponse.Result.ToString() != Success)
            {
                throw new SolvimexSdkException(ChangeEwlUrlFail + ": " + changeEWBURLResponse.ToString());
            }
        }

        public string GetEwbUrl(OutputManagementServicePortTypeClient client, sessionTokenType token)
        {
            var applicationEnvSetting = new getApplicationEnvironmentSettingRequest();
            applicationEnvSetting.getApplicationEnvironmentSetting = new getApplicationEnvironmentSetting();
            // The returned setting is typed as the abstract base. The cast below assumes that the
            // name "EWB" yields an eWBEnvironmentSettingType, and any other runtime type would
            // raise InvalidCastException.
            applicationEnvSetting.getApplicationEnvironmentSetting.ApplicationName = Ewb;

            var applicationEnvSettingResponse = new getApplicationEnvironmentSettingResponse();

            var response = client.getApplicationEnvironmentSetting(token, applicationEnvSetting.getApplicationEnvironmentSetting);
            var serialNumber = new eWBEnvironmentSettingType();

            // Reads the boot-up URL from the MDS part of the setting, not from the URL list that
            // RegistrationService manages.
            return ((eWBEnvironmentSettingType)response.ApplicationEnvironmentSetting).MDS.BootUpURL;
        }

        #endregion
    }
}
