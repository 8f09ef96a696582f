// Stand-in for the printer SDK's OutputManagementService proxy: sends each admin call as a SOAP request (session token in a SessionToken header) to the device address and reads the reply.
namespace Solvimex.Sdk.OmService
{
    using System;
    using System.Collections.Concurrent;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml;
    using System.Xml.Serialization;

    [ServiceContract(Namespace = OutputManagementServicePortTypeClient.Namespace, ConfigurationName = "OmService.OutputManagementServicePortType")]
    public interface OutputManagementServicePortType
    {
        [OperationContract(Action = "*", ReplyAction = "*")]
        Message Send(Message request);
    }

    /// <remarks>A list the device answers with no entries comes back empty, not null.</remarks>
    public class OutputManagementServicePortTypeClient : ClientBase<OutputManagementServicePortType>
    {
        public const string Namespace = "http://www.dalmevo.co.jp/OutputManagementService";

        private static readonly Type[] KnownTypes = { typeof(abstractNetworkProtocolType), typeof(uRLHomeButtonType), typeof(eWBEnvironmentSettingType) };
        private static readonly ConcurrentDictionary<string, XmlSerializer> Serializers = new ConcurrentDictionary<string, XmlSerializer>();

        public OutputManagementServicePortTypeClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public loginResponse login(login login) => Call<login, loginResponse>(null, nameof(login), login);
        public logoutResponse logout(sessionTokenType SessionToken, logout logout) => Call<logout, logoutResponse>(SessionToken, nameof(logout), logout);
        public abstractNetworkSettingType[] getNetworkSetting(sessionTokenType SessionToken, getNetworkSetting getNetworkSetting) => Call<getNetworkSetting, ListBody<abstractNetworkSettingType>>(SessionToken, nameof(getNetworkSetting), getNetworkSetting).Item ?? new abstractNetworkSettingType[0];
        public setNetworkSettingResponse setNetworkSetting(sessionTokenType SessionToken, abstractNetworkSettingType[] setNetworkSetting) => Call<ListBody<abstractNetworkSettingType>, setNetworkSettingResponse>(SessionToken, nameof(setNetworkSetting), new ListBody<abstractNetworkSettingType> { Item = setNetworkSetting });
        public subscribeUserEventResponse subscribeUserEvent(sessionTokenType SessionToken, subscribeUserEvent subscribeUserEvent) => Call<subscribeUserEvent, subscribeUserEventResponse>(SessionToken, nameof(subscribeUserEvent), subscribeUserEvent);
        public unsubscribeUserEventResponse unsubscribeUserEvent(sessionTokenType SessionToken, unsubscribeUserEvent unsubscribeUserEvent) => Call<unsubscribeUserEvent, unsubscribeUserEventResponse>(SessionToken, nameof(unsubscribeUserEvent), unsubscribeUserEvent);
        public subscribeLogEventResponse subscribeLogEvent(sessionTokenType SessionToken, subscribeLogEvent subscribeLogEvent) => Call<subscribeLogEvent, subscribeLogEventResponse>(SessionToken, nameof(subscribeLogEvent), subscribeLogEvent);
        public unsubscribeLogEventResponse unsubscribeLogEvent(sessionTokenType SessionToken, unsubscribeLogEvent unsubscribeLogEvent) => Call<unsubscribeLogEvent, unsubscribeLogEventResponse>(SessionToken, nameof(unsubscribeLogEvent), unsubscribeLogEvent);
        public userEventSubscriptionInfoType[] getAllUserEventSubscriptionInfo(sessionTokenType SessionToken, getAllUserEventSubscriptionInfo getAllUserEventSubscriptionInfo) => Call<getAllUserEventSubscriptionInfo, ListBody<userEventSubscriptionInfoType>>(SessionToken, nameof(getAllUserEventSubscriptionInfo), getAllUserEventSubscriptionInfo).Item ?? new userEventSubscriptionInfoType[0];
        public logEventSubscriptionInfoType[] getAllLogEventSubscriptionInfo(sessionTokenType SessionToken, getAllLogEventSubscriptionInfo getAllLogEventSubscriptionInfo) => Call<getAllLogEventSubscriptionInfo, ListBody<logEventSubscriptionInfoType>>(SessionToken, nameof(getAllLogEventSubscriptionInfo), getAllLogEventSubscriptionInfo).Item ?? new logEventSubscriptionInfoType[0];
        public importCertificateResponse importCertificate(sessionTokenType SessionToken, importCertificate importCertificate) => Call<importCertificate, importCertificateResponse>(SessionToken, nameof(importCertificate), importCertificate);
        public deleteCertificateResponse deleteCertificate(sessionTokenType SessionToken, deleteCertificate deleteCertificate) => Call<deleteCertificate, deleteCertificateResponse>(SessionToken, nameof(deleteCertificate), deleteCertificate);
        public getCertificateSettingResponse getCertificateSetting(sessionTokenType SessionToken, getCertificateSetting getCertificateSetting) => Call<getCertificateSetting, getCertificateSettingResponse>(SessionToken, nameof(getCertificateSetting), getCertificateSetting);
        public getBasicDeviceInfoResponse getBasicDeviceInfo(sessionTokenType SessionToken, getBasicDeviceInfo getBasicDeviceInfo) => Call<getBasicDeviceInfo, getBasicDeviceInfoResponse>(SessionToken, nameof(getBasicDeviceInfo), getBasicDeviceInfo);
        public requestPowerControlResponse requestPowerControl(sessionTokenType SessionToken, requestPowerControl requestPowerControl) => Call<requestPowerControl, requestPowerControlResponse>(SessionToken, nameof(requestPowerControl), requestPowerControl);
        public getHomeButtonResponse getHomeButton(sessionTokenType SessionToken, getHomeButton getHomeButton) => Call<getHomeButton, getHomeButtonResponse>(SessionToken, nameof(getHomeButton), getHomeButton);
        public setHomeButtonResponse setHomeButton(sessionTokenType SessionToken, setHomeButton setHomeButton) => Call<setHomeButton, setHomeButtonResponse>(SessionToken, nameof(setHomeButton), setHomeButton);
        public getHomeScreenFileListResponse getHomeScreenFileList(sessionTokenType SessionToken, getHomeScreenFileList getHomeScreenFileList) => Call<getHomeScreenFileList, getHomeScreenFileListResponse>(SessionToken, nameof(getHomeScreenFileList), getHomeScreenFileList);
        public importHomeScreenFileResponse importHomeScreenFile(sessionTokenType SessionToken, importHomeScreenFile importHomeScreenFile) => Call<importHomeScreenFile, importHomeScreenFileResponse>(SessionToken, nameof(importHomeScreenFile), importHomeScreenFile);
        public deleteHomeScreenFileResponse deleteHomeScreenFile(sessionTokenType SessionToken, deleteHomeScreenFile deleteHomeScreenFile) => Call<deleteHomeScreenFile, deleteHomeScreenFileResponse>(SessionToken, nameof(deleteHomeScreenFile), deleteHomeScreenFile);
        public getApplicationEnvironmentSettingResponse getApplicationEnvironmentSetting(sessionTokenType SessionToken, getApplicationEnvironmentSetting getApplicationEnvironmentSetting) => Call<getApplicationEnvironmentSetting, getApplicationEnvironmentSettingResponse>(SessionToken, nameof(getApplicationEnvironmentSetting), getApplicationEnvironmentSetting);
        public setApplicationEnvironmentSettingResponse setApplicationEnvironmentSetting(sessionTokenType SessionToken, setApplicationEnvironmentSetting setApplicationEnvironmentSetting) => Call<setApplicationEnvironmentSetting, setApplicationEnvironmentSettingResponse>(SessionToken, nameof(setApplicationEnvironmentSetting), setApplicationEnvironmentSetting);
        public selectScreenResponse selectScreen(sessionTokenType SessionToken, selectScreen selectScreen) => Call<selectScreen, selectScreenResponse>(SessionToken, nameof(selectScreen), selectScreen);
        public changeEWBURLResponse changeEWBURL(sessionTokenType SessionToken, changeEWBURL changeEWBURL) => Call<changeEWBURL, changeEWBURLResponse>(SessionToken, nameof(changeEWBURL), changeEWBURL);
        public loginMDSResponse loginMDS(loginMDS loginMDS) => Call<loginMDS, loginMDSResponse>(null, nameof(loginMDS), loginMDS);
        public loginMDSTokenResponse loginMDSToken(sessionTokenType SessionToken, loginMDSToken loginMDSToken) => Call<loginMDSToken, loginMDSTokenResponse>(SessionToken, nameof(loginMDSToken), loginMDSToken);
        public logoutMDSResponse logoutMDS(logoutMDS logoutMDS) => Call<logoutMDS, logoutMDSResponse>(null, nameof(logoutMDS), logoutMDS);
        public setMDSSettingResponse setMDSSetting(sessionTokenType SessionToken, setMDSSetting setMDSSetting) => Call<setMDSSetting, setMDSSettingResponse>(SessionToken, nameof(setMDSSetting), setMDSSetting);
        public getMDSSettingResponse getMDSSetting(sessionTokenType SessionToken, getMDSSetting getMDSSetting) => Call<getMDSSetting, getMDSSettingResponse>(SessionToken, nameof(getMDSSetting), getMDSSetting);

        /// <summary>
        /// The body element is the operation name (the reply's is the name plus "Response"), in this service's namespace.
        /// </summary>
        private TResponse Call<TRequest, TResponse>(sessionTokenType sessionToken, string operation, TRequest body)
        {
            var request = Message.CreateMessage(Endpoint.Binding.MessageVersion, Namespace + "/" + operation,
                new SerializerBodyWriter(GetSerializer(typeof(TRequest), operation), body));
            if (sessionToken != null)
            {
                request.Headers.Add(MessageHeader.CreateHeader("SessionToken", Namespace, sessionToken.Token));
            }

            using (var reply = Channel.Send(request))
            {
                if (reply.IsFault)
                {
                    throw FaultException.CreateFault(MessageFault.CreateFault(reply, int.MaxValue), reply.Headers.Action);
                }

                using (var reader = reply.GetReaderAtBodyContents())
                {
                    return (TResponse)GetSerializer(typeof(TResponse), operation + "Response").Deserialize(reader);
                }
            }
        }

        private static XmlSerializer GetSerializer(Type type, string elementName)
        {
            return Serializers.GetOrAdd(type.FullName + "|" + elementName,
                _ => new XmlSerializer(type, NetworkSettingNamespace(), KnownTypes, new XmlRootAttribute(elementName) { Namespace = Namespace }, Namespace));
        }

        /// <summary>
        /// The network setting base type is read and written in the namespace of the network service settings derived from it.
        /// </summary>
        private static XmlAttributeOverrides NetworkSettingNamespace()
        {
            var serviceType = (XmlTypeAttribute)Attribute.GetCustomAttribute(typeof(abstractNetworkServiceType), typeof(XmlTypeAttribute));
            var overrides = new XmlAttributeOverrides();
            overrides.Add(typeof(abstractNetworkSettingType), new XmlAttributes { XmlType = new XmlTypeAttribute { Namespace = serviceType.Namespace } });
            return overrides;
        }

        /// <summary>
        /// A body that is a list: one Item element per entry.
        /// </summary>
        public class ListBody<T>
        {
            [XmlElement("Item")]
            public T[] Item { get; set; }
        }

        private class SerializerBodyWriter : BodyWriter
        {
            private readonly XmlSerializer _serializer;
            private readonly object _body;

            public SerializerBodyWriter(XmlSerializer serializer, object body)
                : base(true)
            {
                _serializer = serializer;
                _body = body;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                _serializer.Serialize(writer, _body);
            }
        }
    }
}
