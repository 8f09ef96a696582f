/*
 * Declares the registration of URLs, home buttons, button icons and the bootup URL on a device.
 * Every call takes the caller's client and session token, and most of them report their outcome as
 * a bool.
 */
using Solvimex.Sdk.OmService;

namespace Solvimex.Sdk.Interfaces
{
    public interface IRegistrationService
    {
        uRLSettingType AddUrl(OutputManagementServicePortTypeClient client, sessionTokenType token, string urlName, string url);
        bool UpdateUrl(OutputManagementServicePortTypeClient client, sessionTokenType token, string urlName, string newUrl);
        bool IsUrlRegistered(OutputManagementServicePortTypeClient client, sessionTokenType token, string urlName);
        /// <summary>
        /// Returns bool here, while ISolvimexSdkService.AddButtonIcon returns imageFileType;
        /// RemoveButtonIcon likewise takes an int id here but a file name there.
        /// </summary>
        bool AddButtonIcon(OutputManagementServicePortTypeClient client, sessionTokenType token, string fileName, byte[] iconImage);
        /// <summary>
        /// iconImageId names an icon by an int id, the same kind of id that RemoveButtonIcon takes.
        /// </summary>
        bool AddButton(OutputManagementServicePortTypeClient client, sessionTokenType token, string btnTarget, int iconImageId, string buttonName1, string buttonName2, string buttonUrl);
        /// <summary>
        /// buttonIconId is 0 when the caller leaves it out. The button to change is passed as the
        /// uRLHomeButtonType itself rather than by name.
        /// </summary>
        bool UpdateButton(OutputManagementServicePortTypeClient client, sessionTokenType token, string btnTarget, uRLHomeButtonType button, string newUrl, int buttonIconId = 0);
        bool SetBootupUrl(OutputManagementServicePortTypeClient client, sessionTokenType token, string url);
        string GetBootupUrl(OutputManagementServicePortTypeClient client, sessionTokenType token);
        bool RemoveButtonIcon(OutputManagementServicePortTypeClient client, sessionTokenType token, int iconId);
    }
}
