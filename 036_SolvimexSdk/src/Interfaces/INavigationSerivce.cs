/*
 * Declares screen navigation and the reading or replacing of the Ewb URL on a device, each call
 * taking the caller's client and session token.
 */
using Solvimex.Sdk.OmService;

namespace Solvimex.Sdk.Interfaces
{
    public interface INavigationSerivce
    {
        void NavigateToScreen(OutputManagementServicePortTypeClient client, sessionTokenType token, string screen);
        void ChangeEwbUrl(OutputManagementServicePortTypeClient client, sessionTokenType token, string newUrl);
        string GetEwbUrl(OutputManagementServicePortTypeClient client, sessionTokenType token);
    }
}
