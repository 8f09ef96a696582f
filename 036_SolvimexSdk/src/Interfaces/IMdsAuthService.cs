/*
 * Declares Mds login, logout and mode switching over the output management client.
 */
using Solvimex.Sdk.OmService;

namespace Solvimex.Sdk.Interfaces
{
    public interface IMdsAuthService
    {
        /// <summary>
        /// Unlike MdsTokenLogin, takes no session token and no emailId.
        /// </summary>
        void MdsLogin(OutputManagementServicePortTypeClient client, string username, string[] permissionList);
        void MdsTokenLogin(OutputManagementServicePortTypeClient client, sessionTokenType token, string username, string emailId, string[] permissionList);
        /// <summary>
        /// Needs only the client, with no token.
        /// </summary>
        void MdsLogout(OutputManagementServicePortTypeClient client);
        void SetMdsMode(OutputManagementServicePortTypeClient client, sessionTokenType token, bool isEnable);
    }
}
