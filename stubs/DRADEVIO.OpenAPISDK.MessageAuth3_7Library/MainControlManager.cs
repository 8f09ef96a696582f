// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth3_7Library: the link to one device: device requests and reports arrive through the SDK receive side, application requests go to the device as SOAP posts.
using System;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;

namespace DRADEVIO.OpenAPISDK.MessageAuth3_7Library
{
    public class Instance
    {
        public object Create(string name)
        {
            Type type = Type.GetType(name);
            return type == null ? null : Activator.CreateInstance(type);
        }

        public object[] Separate(object obj)
        {
            return obj as object[] ?? (obj is Array ? new System.Collections.ArrayList((Array)obj).ToArray() : null);
        }
    }
    public class MainControlManager
    {
        private readonly MessageChannel m_Channel;

        public MainControlManager() : this(new IF.AddressInfoNS.AddressInfo())
        {
        }

        public MainControlManager(IF.AddressInfoNS.AddressInfo addressInfo)
        {
            AddressInfo = addressInfo;
            m_Channel = new MessageChannel(Handler, new string[] {  }, new string[] {  });
        }

        public IF.AddressInfoNS.AddressInfo AddressInfo { get; private set; }
        public IF.CommonLibrarySettingNS.CommonLibrarySetting CommonLibrarySetting { get; private set; }
        public IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting DeviceCommunicationSetting { get; set; }

        public void InitCommonLibrarySetting(IF.CommonLibrarySettingNS.CommonLibrarySetting setting)
        {
            CommonLibrarySetting = setting;
        }

        public void InitDeviceCommunicationSetting(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting setting)
        {
            DeviceCommunicationSetting = setting;
        }

        public void StartReceiveEventControl()
        {
            StartReceiveEventControl(false);
        }

        public void StartReceiveEventControl(bool isCreateCache)
        {
            m_Channel.Start(AddressInfo.IPAddress, AddressInfo.MacAddress, DeviceCommunicationSetting);
        }

        public void StopReceiveEventControl()
        {
            m_Channel.Stop();
        }

        private Delegate Handler(string name)
        {
            switch (name)
            {
                default: return null;
            }
        }
    }
}
