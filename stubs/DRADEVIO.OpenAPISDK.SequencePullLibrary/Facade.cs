// Stand-in for DRADEVIO.OpenAPISDK.SequencePullLibrary: pull-print browser server: the device's pull-print browser requests arrive through the SDK receive side and are raised as events.
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.IF.DeviceCommunicationSettingNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.IF.Common.FunctionVersionNS.FunctionVersion;

namespace DRADEVIO.OpenAPISDK.SequencePullLibrary.Facade
{
    public delegate void ApplicationAuthenticateEventHandler(object sender, ApplicationAuthenticateEventArgs e);
    public delegate void SessionBeginEventHandler(object sender, SessionBeginEventArgs e);
    public delegate void SessionEndEventHandler(object sender, SessionEndEventArgs e);
    public delegate void PrintLimitNotifyEventHandler(object sender, PrintLimitNotifyEventArgs e);

    public class ApplicationAuthenticateEventArgs : EventArgs
    {
        public string IPAddress { get; set; }
        public SessionRequest Request { get; set; } = new SessionRequest();
        public Response Response { get; set; } = new Response();
    }
    public class SessionBeginEventArgs : EventArgs
    {
        public string IPAddress { get; set; }
        public SessionRequest Request { get; set; } = new SessionRequest();
        public Response Response { get; set; } = new Response();
    }
    public class SessionEndEventArgs : EventArgs
    {
        public string IPAddress { get; set; }
        public SessionRequest Request { get; set; } = new SessionRequest();
        // A session end the application leaves alone is accepted.
        public Response Response { get; set; } = new Response { Result = true };
    }
    public class PrintLimitNotifyEventArgs : EventArgs
    {
        public string IPAddress { get; set; }
        public SessionRequest Request { get; set; } = new SessionRequest();
        public Response Response { get; set; } = new Response();
    }
    public class SessionRequest
    {
        public string SessionID { get; set; }
        public BaseObject BaseObject { get; set; } = new BaseObject();
    }
    public class BaseObject
    {
        public ApplicationRegistration ApplicationRegistration { get; set; } = new ApplicationRegistration();
    }
    public class ApplicationRegistration
    {
        public string ID { get; set; }
        public string No { get; set; }
        public string Node { get; set; }
    }
    public class Response
    {
        public bool Result { get; set; }
        public string UserName { get; set; }
    }

    public class PullPrintBrowserServer
    {
        private const string AnyDevice = "_@_ANY_DEVICE_@_";
        // Pull-print browser protocol versions the device may speak: one message library each, and 4.1, the
        // version the site installs its pull-print app with by default.
        private static readonly string[][] s_Versions = { new[] { "1", "0" }, new[] { "4", "1" }, new[] { "4", "5" }, new[] { "4", "10" }, new[] { "4", "13" } };
        private static readonly string[] s_Requests = { "Authenticate", "Connect", "Disconnect", "SetPrintLimitation" };

        private readonly List<MessageChannel> m_Channels = new List<MessageChannel>();
        private readonly object m_Lock = new object();

        public event ApplicationAuthenticateEventHandler ApplicationAuthenticate;
        public event SessionBeginEventHandler SessionBegin;
        public event SessionEndEventHandler SessionEnd;
        public event PrintLimitNotifyEventHandler PrintLimitNotify;

        public string CertificateFilePath { get; set; }
        public bool IsStarted { get; private set; }
        public int Port { get; set; }
        public bool Ssl { get; set; }

        public void StartService()
        {
            lock (m_Lock)
            {
                if (IsStarted)
                {
                    return;
                }
                try
                {
                    foreach (string[] version in s_Versions)
                    {
                        ChannelSetting setting = new ChannelSetting();
                        setting.ReceiveSetting = new ReceiveSetting
                        {
                            Port = (ushort)Port,
                            Ssl = Ssl,
                            CertificateFilePath = CertificateFilePath,
                            Timeout = SDKServicePointManager.Server.ReceiveTimeout,
                            KeepAliveTimeout = SDKServicePointManager.Server.KeepAliveTimeout
                        };
                        setting.FunctionVersionSetting.FunctionVersion = new FunctionVersion
                        {
                            ApplicationType = ((int)ApplicationType.PullPrintBrowser).ToString(),
                            Major = version[0],
                            Minor = version[1],
                            // As the auth servers register theirs: a function version's Special is empty.
                            Special = ""
                        };
                        MessageChannel channel = new MessageChannel(Handler, s_Requests, new string[0]);
                        channel.Start(AnyDevice, null, setting);
                        m_Channels.Add(channel);
                    }
                }
                catch
                {
                    StopChannels();
                    throw;
                }
                IsStarted = true;
            }
        }

        public void StopService()
        {
            lock (m_Lock)
            {
                StopChannels();
                IsStarted = false;
            }
        }

        private void StopChannels()
        {
            foreach (MessageChannel channel in m_Channels)
            {
                channel.Stop();
            }
            m_Channels.Clear();
        }

        private Delegate Handler(string name)
        {
            switch (name)
            {
                case "Authenticate": return new ApplicationAuthenticateEventHandler((s, e) => ApplicationAuthenticate?.Invoke(this, e));
                case "Connect": return new SessionBeginEventHandler((s, e) => SessionBegin?.Invoke(this, e));
                case "Disconnect": return new SessionEndEventHandler((s, e) => SessionEnd?.Invoke(this, e));
                case "SetPrintLimitation": return new PrintLimitNotifyEventHandler((s, e) => PrintLimitNotify?.Invoke(this, e));
                default: return null;
            }
        }

        private class ChannelSetting
        {
            public ReceiveSetting ReceiveSetting;
            public VersionSetting FunctionVersionSetting = new VersionSetting();
        }

        private class VersionSetting
        {
            public FunctionVersion FunctionVersion;
        }
    }
}
namespace DRADEVIO.OpenAPISDK.SequencePullLibrary.Facade.AppRequests { internal static class NamespaceMarker { } }
