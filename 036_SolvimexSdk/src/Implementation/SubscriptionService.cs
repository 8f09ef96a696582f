/*
 * Wraps the output management web service's event subscription calls for user events and log
 * events, plus one network-setting change. Each subscribe and unsubscribe method builds a request
 * from the event names and receiver URLs, sends it with the caller's session token, and throws an
 * SDK exception when the returned Result text is not the success value. When the first subscribe
 * call throws, the subscribe methods unsubscribe the same names and URLs and try once more, so
 * they depend on their matching unsubscribe methods. The address queries flatten the addresses of
 * all current subscriptions into one array.
 */
using System;
using System.Collections.Generic;
using Solvimex.Sdk.Interfaces;
using Solvimex.Sdk.OmService;

namespace Solvimex.Sdk.Implementation
{
    public class SubscriptionService : ISubscriptionService
    {
        /// <summary>
        /// The value written by ChangeSupportVersion into the network setting.
        /// </summary>
        private const string SupportVersion = "V5.0";

        /// <summary>
        /// Compared with Result.ToString(), so it must match the result's text exactly, including
        /// case.
        /// </summary>
        private const string Success = "OperationSucceeded";

        private const string SubscribeUserEventFail = "User event unsubscription was unsuccessful";

        private const string UnSubscribeUserEventFail = "User event unsubscription was unsuccessful";

        private const string SubscribeLogEventFail = "Log event subscription was unsuccessful";

        private const string UnSubscribeLogEventFail = "Log event unsubscription was unsuccessful";


        /// <summary>
        /// Subscribes a list of user events from a web-service client URL(s).
        /// </summary>
        /// <param name="client"></param>
        /// <param name="token"></param>
        /// <param name="eventNameList"></param>
        /// <param name="eventReceiverUrlList"></param>
        public void SubscribeUserEvent(OutputManagementServicePortTypeClient client, sessionTokenType token, userEventNameType[] eventNameList, string[] eventReceiverUrlList)
        {
            // A request wrapper is built, but only its inner subscribeUserEvent object is sent to
            // the client.
            var subscribeUserEventRequest = new subscribeUserEventRequest();
            subscribeUserEventRequest.subscribeUserEvent = new subscribeUserEvent();
            subscribeUserEventRequest.subscribeUserEvent.EventNameList = eventNameList;
            subscribeUserEventRequest.subscribeUserEvent.SubscriptionInfo = new subscriptionInfoType();
            subscribeUserEventRequest.subscribeUserEvent.SubscriptionInfo.AddressList = eventReceiverUrlList;

            var subscribeUserEventResponse = new subscribeUserEventResponse();
            // Any exception from the first attempt leads to one unsubscribe of the same names and
            // URLs and a single retry. An exception from the retry propagates unchanged.
            try
            {
                subscribeUserEventResponse = client.subscribeUserEvent(token, subscribeUserEventRequest.subscribeUserEvent);
            }
            catch (Exception)
            {
                // If the unsubscribe itself fails, its SolvimexSdkException surfaces from this
                // method instead of the subscribe error.
                this.UnSubscribeUserEvent(client, token, eventNameList, eventReceiverUrlList);
                subscribeUserEventResponse = client.subscribeUserEvent(token, subscribeUserEventRequest.subscribeUserEvent);
            }
            //Check SubscribeUserEvent result. 
            if (subscribeUserEventResponse.Result.ToString() == Success)
            {
                return;
            }
            throw new SolvimexSdkException(UnSubscribeUserEventFail + ": " + subscribeUserEventResponse.ToString());
        }

        /// <summary>
        /// UnSubscribe a list of user events from a web-service client URL(s).
        /// </summary>
        /// <param name="client"></param>
        /// <param name="token"></param>
        /// <param name="eventNameList"></param>
        /// <param name="eventReceiverUrlList"></param>
        public void UnSubscribeUserEvent(OutputManagementServicePortTypeClient client, sessionTokenType token, userEventNameType[] eventNameList, string[] eventReceiverUrlList)
        {
            var unsubscribeUserEventRequest = new unsubscribeUserEventRequest();
            unsubscribeUserEventRequest.unsubscribeUserEvent = new unsubscribeUserEvent();
            unsubscribeUserEventRequest.unsubscribeUserEvent.EventNameList = eventNameList;
            unsubscribeUserEventRequest.unsubscribeUserEvent.AddressList = eventReceiverUrlList;

            var unsubscribeUserEventResponse = new unsubscribeUserEventResponse();
            // No retry is made here: the first non-success result throws.
            unsubscribeUserEventResponse = client.unsubscribeUserEvent(token, unsubscribeUserEventRequest.unsubscribeUserEvent);
            //Check UnsubscribeUserEvent result. 
            if (unsubscribeUserEventResponse.Result.ToString() == Success)
            {
                return;
            }
            throw new SolvimexSdkException(UnSubscribeUserEventFail + ": " + unsubscribeUserEventResponse.ToString());
        }

        /// <summary>
        /// Subscribe a list of log events from a web-service client URL(s).
        /// </summary>
        /// <param name="client"></param>
        /// <param name="token"></param>
        /// <param name="eventNameList"></param>
        /// <param name="eventReceiverUrlList"></param>
        public void SubscribeLogEvent(OutputManagementServicePortTypeClient client, sessionTokenType token, string[] eventNameList, string[] eventReceiverUrlList)
        {
            var subscribeLogEventRequest = new subscribeLogEventRequest();
            subscribeLogEventRequest.subscribeLogEvent = new subscribeLogEvent();
            subscribeLogEventRequest.subscribeLogEvent.EventNameList = eventNameList;
            subscribeLogEventRequest.subscribeLogEvent.SubscriptionInfo = new subscriptionInfoType();
            subscribeLogEventRequest.subscribeLogEvent.SubscriptionInfo.AddressList = eventReceiverUrlList;

            var subscribeLogEventResponse = new subscribeLogEventResponse();
            try
            {
                // This follows the same pattern as SubscribeUserEvent: a thrown first attempt is
                // followed by UnSubscribeLogEvent and exactly one more subscribe call.
                subscribeLogEventResponse = client.subscribeLogEvent(token, subscribeLogEventRequest.subscribeLogEvent);
            }
            catch (Exception)
            {
                this.UnSubscribeLogEvent(client, token, eventNameList, eventReceiverUrlList);
                subscribeLogEventResponse = client.subscribeLogEvent(token, subscribeLogEventRequest.subscribeLogEvent);
            }
            //Check SubscribeLogEvent result. 
            if (subscribeLogEventResponse.Result.ToString() == Success)
            {
                return;
            }
            throw new SolvimexSdkException(SubscribeLogEventFail + ": " + subscribeLogEventResponse.ToString());
        }


        /// <summary>
        /// UnSubscribe a list of log events from a web-service client URL(s).
        /// </summary>
        /// <param name="client"></param>
        /// <param name="token"></param>
        /// <param name="eventNameList"></param>
        /// <param name="eventReceiverUrlList"></param>
        public void UnSubscribeLogEvent(OutputManagementServicePortTypeClient client, sessionTokenType token, string[] eventNameList, string[] eventReceiverUrlList)
        {
            var unsubscribeLogEventRequest = new unsubscribeLogEventRequest();
            unsubscribeLogEventRequest.unsubscribeLogEvent = new unsubscribeLogEvent();
            unsubscribeLogEventRequest.unsubscribeLogEvent.EventNameList = eventNameList;
            unsubscribeLogEventRequest.unsubscribeLogEvent.AddressList = eventReceiverUrlList;

            var unsubscribeLogEventResponse = new unsubscribeLogEventResponse();
            // Any Result other than the success text throws with the response text appended;
            // exceptions from the client call propagate unchanged.
            unsubscribeLogEventResponse = client.unsubscribeLogEvent(token, unsubscribeLogEventRequest.unsubscribeLogEvent);
            //Check UnsubscribeLogEvent result. 
            if (unsubscribeLogEventResponse.Result.ToString() == Success)
            {
                return;
            }
            throw new SolvimexSdkException(UnSubscribeLogEventFail + ": " + unsubscribeLogEventResponse.ToString());
        }


        /// <summary>
        /// Concatenates the address lists of every user event subscription, in subscription order.
        /// Duplicates across subscriptions are kept, and no subscriptions gives an empty array.
        /// </summary>
        public string[] GetAllUserEventSubscriptionAddresses(OutputManagementServicePortTypeClient client, sessionTokenType token)
        {
            var requestGetAllSubscriptionInfo = new getAllUserEventSubscriptionInfo();
            var eventListResponses = client.getAllUserEventSubscriptionInfo(token, requestGetAllSubscriptionInfo);

            var addressList = new List<string>();
            foreach (var eventListResponse in eventListResponses)
            {
                foreach (var address in eventListResponse.SubscriptionInfo.AddressList)
                {
                    addressList.Add(address);
                }
            }

            return addressList.ToArray();
        }

        /// <summary>
        /// Works the same way as GetAllUserEventSubscriptionAddresses, but over log event
        /// subscriptions.
        /// </summary>
        public string[] GetAllLogEventSubscriptionAddresses(OutputManagementServicePortTypeClient client, sessionTokenType token)
        {
            var requestGetAllSubscriptionInfo = new getAllLogEventSubscriptionInfo();
            var eventListResponses = client.getAllLogEventSubscriptionInfo(token, requestGetAllSubscriptionInfo);

            var addressList = new List<string>();
            foreach (var eventListResponse in eventListResponses)
            {
                foreach (var address in eventListResponse.SubscriptionInfo.AddressList)
                {
                    addressList.Add(address);
                }
            }

            return addressList.ToArray();
        }

        /// <summary>
        /// Change supported version to IIF5
        /// </summary>
        /// <param name="client"></param>
        /// <param name="token"></param>
        public void ChangeSupportVersion(OutputManagementServicePortTypeClient client, sessionTokenType token)
        {
            // Sends a one-element network setting array that sets the support version and enables
            // the SSL port.
            var networkSetting = new oDCAServiceType();
            networkSetting.SupportVersion = new oDCAServiceType().SupportVersion;
            networkSetting.SupportVersion = SupportVersion; //Select ODCA Supported Version to IIF5.
            networkSetting.EnableSSLPort = true;

            var setNetworkSettingRequest = new setNetworkSettingRequest();
            setNetworkSettingRequest.setNetworkSetting = new abstractNetworkSettingType[1];
            setNetworkSettingRequest.setNetworkSetting[0] = networkSetting;

            var setNetworkSettingResponse = new setNetworkSettingResponse();
            // The call's return value is not read, so failure shows only as an exception thrown by
            // the client.
            client.setNetworkSetting(token, setNetworkSettingRequest.setNetworkSetting);
        }
    }
}
