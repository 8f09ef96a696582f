/*
 * Each call sends one request through the generated client. Every call except the mode switch
 * compares the text of the response's result with the success constant. Plain login and logout
 * take no session token, while token login and mode changes need one. SetMdsMode reads the current
 * setting first and writes only when it differs, so calling it again with the same value sends no
 * update.
 */
using Solvimex.Sdk.Interfaces;
using Solvimex.Sdk.OmService;

namespace Solvimex.Sdk.Implementation
{
    /// <summary>
    /// Login and logout for device user sessions and switching of the login mode; failures throw
    /// SolvimexSdkException with the response text.
    /// </summary>
    public class MdsAuthService : IMdsAuthService
    {
        #region const

        private const string Success = "OperationSucceeded";
        private const string LoginFail = "Device login was unsuccessful";
        private const string LogoutFail = "Device logout was unsuccessful";

        #endregion

        /// <summary>
        /// Sends the user name and permission list without a session token. Any result other than
        /// success throws, with the whole response's text appended to the message.
        /// </summary>
        public void MdsLogin(OutputManagementServicePortTypeClient client, string username, string[] permissionList)
        {
            var mdsLogin = new loginMDS();
            var mdsReponse = new loginMDSResponse();
            var mdsUserInfo = new mDSUserInfoType { Name = username, PermissionList = permissionList };

            mdsLogin.MDSUserInfo = mdsUserInfo;
            mdsReponse = client.loginMDS(mdsLogin);

            mdsReponse.Response.Result.ToString();

            if (mdsReponse.Response.Result.ToString() != Success)
            {
                throw new SolvimexSdkException(LoginFail + ": " + mdsReponse.ToString());
            }
        }

        /// <summary>
        /// Works like MdsLogin, but the request goes under an existing session token and also
        /// carries the e-mail id.
        /// </summary>
        public void MdsTokenLogin(OutputManagementServicePortTypeClient client, sessionTokenType token, string username ,string emailId, string[] permissionList)
        {
            var mdsLogin = new loginMDSToken();
            var mdsReponse = new loginMDSTokenResponse();
            var mdsUserInfo = new mDSUserInfoType { Name = username, PermissionList = permissionList, EMailId =  emailId};

            mdsLogin.MDSUserInfo = mdsUserInfo;
            mdsReponse = client.loginMDSToken(token, mdsLogin);

            if (mdsReponse.Response.Result.ToString() != Success)
            {
                throw new SolvimexSdkException(LoginFail + ": " + mdsReponse.ToString());
            }
        }

        public void MdsLogout(OutputManagementServicePortTypeClient client)
        {
            var mdsLogout = new logoutMDS();
            var mdsLogoutReponse = new logoutMDSResponse();

            mdsLogoutReponse = client.logoutMDS(mdsLogout);

            if (mdsLogoutReponse.Result.ToString() != Success)
            {
                throw new SolvimexSdkException(LogoutFail + ": " + mdsLogoutReponse.ToString());
            }
        }

        /// <summary>
        /// The read and the write are two separate calls, and the write is skipped only when the
        /// value read already equals mdsModeToBe. The response of the set call is not inspected, so
        /// this method never throws because of it.
        /// </summary>
        public void SetMdsMode(OutputManagementServicePortTypeClient client, sessionTokenType token, bool mdsModeToBe)
        {
            var isMdsMode = IsMDSModeEnabled(client, token);

            if (isMdsMode != mdsModeToBe)
            {
                var mdsSetting = new setMDSSetting();
                var setMDSSetting = new mDSSettingType();
                var setMDSSettingReq = new setMDSSettingRequest();

                setMDSSettingReq.setMDSSetting = mdsSetting;
                setMDSSettingReq.setMDSSetting.MDSSetting = setMDSSetting;
                setMDSSettingReq.setMDSSetting.MDSSetting.Enable = mdsModeToBe;
                // Each write also sets the cloud flag to false and the display flag to true. Their
                // Specified flags are set so the XML serializer includes these optional values,
                // which replace whatever the device had for them.
                setMDSSettingReq.setMDSSetting.MDSSetting.EnableCloud = false;
                setMDSSettingReq.setMDSSetting.MDSSetting.EnableCloudSpecified = true;
                setMDSSettingReq.setMDSSetting.MDSSetting.EnableDisplayVisualization = true;
                setMDSSettingReq.setMDSSetting.MDSSetting.EnableDisplayVisualizationSpecified = true;

                client.setMDSSetting(token, setMDSSettingReq.setMDSSetting);
            }
        }

        // Getter Functions
        private bool IsMDSModeEnabled(OutputManagementServicePortTypeClient client, sessionTokenType token)
        {
            var getMDSSetting = new getMDSSetting();

            var getMDSSettingResponse = client.getMDSSetting(token, getMDSSetting);

            return getMDSSettingResponse.MDSSetting.Enable;
        }
    }
}
