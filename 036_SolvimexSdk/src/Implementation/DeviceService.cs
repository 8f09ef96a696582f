/*
 * Reads device information and home-screen data, and requests a power state, through the generated
 * client with a caller-supplied session token. None of these methods checks a result code: each
 * returns fields of the response directly, or nothing.
 */
namespace Solvimex.Sdk.Implementation
{
    using System.Linq;
    using Interfaces;
    using OmService;

    class DeviceService : IDeviceService
    {
        #region Public

        public string GetSerialNumber(OutputManagementServicePortTypeClient client, sessionTokenType token)
        {
            var result = new getBasicDeviceInfoResponse();
            var request = new getBasicDeviceInfo();

            var response = client.getBasicDeviceInfo(token, request);
            var basicDeviceInfo = new deviceBasicInfoType();

            return response.BasicInfo.MFPSerialNumber;
        }

        public void AwakePrinter(OutputManagementServicePortTypeClient client, sessionTokenType token)
        {
            var request = new requestPowerControl();

            // Set Power Status for Normal
            request.PowerStatus = powerStatusType.Normal;

            // The response is not read; the method returns as soon as the call completes.
            client.requestPowerControl(token, request);
        }

        public uRLHomeButtonType[] GetUrlTypeButtonList(OutputManagementServicePortTypeClient client, sessionTokenType token, string btnTarget)
        {
            var request = new getHomeButton();

            request.Target = btnTarget;

            var response = client.getHomeButton(token, request);

            var buttons = response.HomeButtonList;

            // When the device reports no home buttons, the method returns null rather than an
            // empty array.
            if (buttons == null) return null;

            // The filter asks whether a fresh uRLHomeButtonType is an instance of each button's
            // runtime type. That holds when the runtime type is uRLHomeButtonType itself or one of
            // its base types, and the matching entries are then cast to uRLHomeButtonType.
            return buttons
                .Where(button => button.GetType().IsInstanceOfType(new uRLHomeButtonType()))
                .Select(btn => (uRLHomeButtonType)btn).ToArray();
        }

        public imageFileType[] GetHomeScreenFileList(OutputManagementServicePortTypeClient client, sessionTokenType token, string imageType)
        {
            var request = new getHomeScreenFileList();
            var result = new getHomeScreenFileListResponse();

            request.ImageType = imageType;
            var response = client.getHomeScreenFileList(token, request);

            return response.FileList;
        }
        #endregion
    }
}
