/*
 * Declares subscribing and unsubscribing receiver URLs for user and log events on a device,
 * listing the subscribed addresses, and changing a support version. Each call takes the caller's
 * client and session token.
 */
using Solvimex.Sdk.OmService;

namespace Solvimex.Sdk.Interfaces
{
    public interface ISubscriptionService
    {
        /// <summary>
        /// User events are named by userEventNameType values, while the log event methods take
        /// plain strings.
        /// </summary>
        void SubscribeUserEvent(OutputManagementServicePortTypeClient client, sessionTokenType token,
            userEventNameType[] eventNameList, string[] eventReceiverUrlList);
        void UnSubscribeUserEvent(OutputManagementServicePortTypeClient client, sessionTokenType token,
            userEventNameType[] eventNameList, string[] eventReceiverUrlList);
        void SubscribeLogEvent(OutputManagementServicePortTypeClient client, sessionTokenType token,
            string[] eventNameList, string[] eventReceiverUrlList);
        void UnSubscribeLogEvent(OutputManagementServicePortTypeClient client, sessionTokenType token,
            string[] eventNameList, string[] eventReceiverUrlList);
        string[] GetAllUserEventSubscriptionAddresses(OutputManagementServicePortTypeClient client, sessionTokenType token);
        string[] GetAllLogEventSubscriptionAddresses(OutputManagementServicePortTypeClient client, sessionTokenType token);

        /// <summary>
        /// Takes no version argument.
        /// </summary>
        void ChangeSupportVersion(OutputManagementServicePortTypeClient client, sessionTokenType token);
    }
}
