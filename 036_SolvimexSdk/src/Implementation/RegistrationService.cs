/*
 * Manages named URLs and the boot-up URL in the EWB application environment setting, and
 * home-screen buttons and their icons. URL changes read the current setting through
 * GetApplicationEnvironmentSetting, change the URL list locally and send a setting back with
 * setApplicationEnvironmentSetting. Button changes send a one-element list holding the new or
 * changed button. Several methods report success as a bool, by comparing the text of the result,
 * instead of throwing.
 */
namespace Solvimex.Sdk.Implementation
{
    using System.Linq;
    using Interfaces;
    using OmService;

    public class RegistrationService : IRegistrationService
    {
        #region const

        public string EWB = "EWB";
        private const string Success = "OperationSucceeded";
        private const string Png = ".png";
        private const string Icon = "icon";
        private const string WorkflowParam = "workflow=";
        private const string NewQueryParamAmpersand = "&";

        #endregion

        #region Button Configurations

        /// <summary>
        /// Appends a new entry if no URL has this name. If the name exists with a different
        /// address, the method hands off to UpdateUrl, and if the address already matches, nothing
        /// is sent. The returned object is the local entry, which in the update case still holds
        /// the old address because UpdateUrl fetches and changes its own copy.
        /// </summary>
        public uRLSettingType AddUrl(OutputManagementServicePortTypeClient client, sessionTokenType token, string urlName, string url)
        {
            var appEnvSettings = (eWBEnvironmentSettingType)GetApplicationEnvironmentSetting(client, token, EWB);
            // Names match exactly and case-sensitively, and only the first match is used if
            // several entries share a name.
            uRLSettingType urlToAdd = appEnvSettings.URLList?.Where(url1 => url1.Name == urlName)?.FirstOrDefault();

            if (urlToAdd == null)
            {
                // add url
                urlToAdd = new uRLSettingType();
                var setAppEnvSetting = new setApplicationEnvironmentSetting();
                var eWbSetting = new eWBEnvironmentSettingType();
                // A new ID is the last entry's ID plus one, so a list ending in ID 4 gives 5; with
                // no list, the ID is 1.
                urlToAdd.ID = GetNewButtonId(appEnvSettings.URLList);
                urlToAdd.Name = urlName;
                urlToAdd.Address = url;
                // The existing list plus the new entry goes out in a fresh setting object that
                // carries only URLList. The response of this set call is not read.
                eWbSetting.URLList = AddUrlToUrlList(appEnvSettings.URLList, urlToAdd);
                setAppEnvSetting.ApplicationEnvironmentSetting = eWbSetting;
                client.setApplicationEnvironmentSetting(token, setAppEnvSetting);
            }
            else if (urlToAdd.Address != url)
            {
                // update url
                UpdateUrl(client, token, urlName, url);
            }

            return urlToAdd;
        }

        public bool UpdateUrl(OutputManagementServicePortTypeClient client, sessionTokenType token, string urlName, string newUrl)
        {
            var appEnvSettings = (eWBEnvironmentSettingType)GetApplicationEnvironmentSetting(client, token, EWB);
            var eWbSetting = new eWBEnvironmentSettingType();
            var setAppEnvSetting = new setApplicationEnvironmentSetting();

            // Returns false without writing anything when the device has no URL list or no entry
            // with this name.
            if (appEnvSettings.URLList != null && appEnvSettings.URLList.FirstOrDefault(url => url.Name == urlName) != null)
            {
                // Changes the address on the fetched entry in place and sends that same array
                // back, so every other entry is resent unchanged.
                appEnvSettings.URLList.FirstOrDefault(url => url.Name == urlName).Address = newUrl;
                eWbSetting.URLList = appEnvSettings.URLList;
                setAppEnvSetting.ApplicationEnvironmentSetting = eWbSetting;
                var response = client.setApplicationEnvironmentSetting(token, setAppEnvSetting);

                return response.Result.ToString() == Success;
            }

            return false;
        }

        public bool IsUrlRegistered(OutputManagementServicePortTypeClient client, sessionTokenType token, string urlName)
        {
            var appEnvSettings = (eWBEnvironmentSettingType)GetApplicationEnvironmentSetting(client, token, EWB);
            uRLSettingType url = appEnvSettings.URLList?.Where(url1 => url1.Name == urlName)?.FirstOrDefault();

            // A name counts as registered only when its entry has a non-empty address. A missing
            // list, a missing name or an empty address all give false.
            return !string.IsNullOrEmpty(url?.Address);
        }

        public bool AddButtonIcon(OutputManagementServicePortTypeClient client, sessionTokenType token, string fileName, byte[] iconImage)
        {
            var param = new importHomeScreenFile();
            // ".png" is always appended to the file name, so "scan" becomes "scan.png", whatever
            // the format of iconImage.
            param.FileName = fileName + Png;
            param.ImageType = Icon;
            param.Data = iconImage;

            var response = client.importHomeScreenFile(token, param);

            return response.Result.ToString() == Success;
        }

        public bool RemoveButtonIcon(OutputManagementServicePortTypeClient client, sessionTokenType token, int iconId)
        {
            var param = new deleteHomeScreenFile();
            param.ImageType = Icon;
            param.ImageID = iconId;

            var response = client.deleteHomeScreenFile(token, param);

            return response.Result.ToString() == Success;
        }

        public bool AddButton(OutputManagementServicePortTypeClient client, sessionTokenType token, string btnTarget, int iconImageId, string buttonName1, string buttonName2, string buttonUrl)
        {
            var buttonIconReq = new getHomeButton();

            buttonIconReq.Target = btnTarget;

            var getHomeButtonResp = client.getHomeButton(token, buttonIconReq);

            var buttons = getHomeButtonResp.HomeButtonList;

            var setHomeButton = new setHomeButton();
            setHomeButton.Target = btnTarget;
            var urlHomeButtonType = new uRLHomeButtonType();
            // The target must already hold at least one button, because the new ID comes from the
            // last entry: a last ID of 7 gives 8.
            urlHomeButtonType.ButtonID = buttons[buttons.Length - 1].ButtonID + 1;
            urlHomeButtonType.IconID = iconImageId;
            urlHomeButtonType.Name1 = buttonName1;
            urlHomeButtonType.Name2 = buttonName2;
            urlHomeButtonType.URL = buttonUrl;
            urlHomeButtonType.IconIDSpecified = true;
            urlHomeButtonType.EWBWarning = false;
            urlHomeButtonType.EWBWarningSpecified = true;
            // Only the new button is sent. The Specified flags make the serializer emit IconID and
            // EWBWarning.
            setHomeButton.HomeButtonList = new abstractHomeButtonType[] { urlHomeButtonType };

            var setHomeButtonResponse = new setHomeButtonResponse();

            if (client.setHomeButton(token, setHomeButton).Result.ToString() == Success)
            {
                return true;
            }

            return false;
        }

        public bool UpdateButton(OutputManagementServicePortTypeClient client, sessionTokenType token, string btnTarget, uRLHomeButtonType button, string newUrl, int buttonIconId = 0)
        {
            setHomeButton setHomeButton;

            // A buttonIconId of 0 means no icon was given. The ID of the first icon file on the
            // device is used instead, so at least one icon must exist.
            if (buttonIconId == 0)
            {
                var imgReq = new getHomeScreenFileList();
                imgReq.ImageType = Icon;
                var getHomeScreenFileListResp = new getHomeScreenFileListResponse();
                buttonIconId = client.getHomeScreenFileList(token, imgReq).FileList[0].ImageID;
            }

            setHomeButton = new setHomeButton();
            setHomeButton.Target = btnTarget;
            // The button passed in is changed in place, so the caller sees the new URL and icon ID
            // afterwards.
            button.IconID = buttonIconId;
            button.URL = newUrl;
            setHomeButton.HomeButtonList = new abstractHomeButtonType[] { button };
            var setHomeButtonResponse = new setHomeButtonResponse();

            if (client.setHomeButton(token, setHomeButton).Result.ToString() == Success)
            {
                return true;
            }

            return false;
        }

        public bool SetBootupUrl(OutputManagementServicePortTypeClient client, sessionTokenType token, string url)
        {
            // Replaces the whole MDS part with a new object that holds only BootUpURL, then sends
            // back the fetched setting complete with its URL list.
            var eWBSettings = (eWBEnvironmentSettingType)GetApplicationEnvironmentSetting(client, token, EWB);
            var mds = new eWBMDSSettingType();
            mds.BootUpURL = url;
            eWBSettings.MDS = mds;

            var appEnvSetting = new setApplicationEnvironmentSetting();
            appEnvSetting.ApplicationEnvironmentSetting = eWBSettings;

            if (client.setApplicationEnvironmentSetting(token, appEnvSetting).Result.ToString() == Success)
            {
                return true;
            }

            return false;
        }

        public string GetBootupUrl(OutputManagementServicePortTypeClient client, sessionTokenType token)
        {
            var eWBSettings = (eWBEnvironmentSettingType)GetApplicationEnvironmentSetting(client, token, EWB);

            return eWBSettings?.MDS?.BootUpURL;
        }

        private int GetNewButtonId(uRLSettingType[] urlList)
        {
            if (urlList != null)
            {
                return urlList[urlList.Length - 1].ID + 1;
            }
            else
            {
                return 1;
            }
        }

        private uRLSettingType[] AddUrlToUrlList(uRLSettingType[] urlList, uRLSettingType urlToAdd)
        {
            if (urlList != null)
            {
                return urlList.Concat(new[] { urlToAdd }).ToArray();
            }
            else
            {
                return new[] { urlToAdd };
            }
        }

        /// <summary>
        /// Except removes the entry by the type's default equality and also drops duplicates among
        /// the remaining entries. A list that ends up empty becomes null, which is how an absent
        /// list is treated elsewhere in this class.
        /// </summary>
        private uRLSettingType[] RemoveUrlFromUrlList(uRLSettingType[] urlList, uRLSettingType urlToRemove)
        {
            urlList = urlList.Except(new[] { urlToRemove }).ToArray();

            return urlList.Length == 0 ? null : urlList;
        }

        #endregion

        #region Getters

        private abstractEnvironmentSettingType GetApplicationEnvironmentSetting(OutputManagementServicePortTypeClient client, sessionTokenType token, string settingType)
        {
            var request = new getApplicationEnvironmentSetting();

            request.ApplicationName = settingType;
            var response = client.getApplicationEnvironmentSetting(token, request);

            return response.ApplicationEnvironmentSetting;
        }
        #endregion
    }
}
