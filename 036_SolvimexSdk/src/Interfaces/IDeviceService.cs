/*
 * Declares device queries and a wake-up call over the output management client, with the caller
 * supplying the client and session token on every call.
 */
using Solvimex.Sdk.OmService;

namespace Solvimex.Sdk.Interfaces
{
    public interface IDeviceService
    {
        string GetSerialNumber(OutputManagementServicePortTypeClient client, sessionTokenType token);
        /// <summary>
        /// btnTarget chooses which button list is read.
        /// </summary>
        uRLHomeButtonType[] GetUrlTypeButtonList(OutputManagementServicePortTypeClient client, sessionTokenType token, string btnTarget);
        void AwakePrinter(OutputManagementServicePortTypeClient client, sessionTokenType token);
        imageFileType[] GetHomeScreenFileList(OutputManagementServicePortTypeClient client, sessionTokenType token, string imageType);
    }
}
