// Stand-in for the printer SDK: process-wide defaults (logging, device listener, device client, OpenAPI login and version).
using System;
using System.Net;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;

namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade
{
    public static class SDKServicePointManager
    {
        private static readonly LogSetting s_Log = new LogSetting();
        private static readonly ServerSetting s_Server = new ServerSetting();
        private static readonly ClientSetting s_Client = new ClientSetting();
        private static readonly OpenAPIAuthenticationSetting s_Authentication = new OpenAPIAuthenticationSetting();
        private static readonly OpenAPIVersionSetting s_Version = new OpenAPIVersionSetting();

        public static LogSetting Log { get { return s_Log; } }
        public static ServerSetting Server { get { return s_Server; } }
        public static ClientSetting Client { get { return s_Client; } }
        public static OpenAPIAuthenticationSetting OpenAPIAuthentication { get { return s_Authentication; } }
        public static OpenAPIVersionSetting OpenAPIVersion { get { return s_Version; } }

        public class LogSetting
        {
            public LogLevel LogLevel { get; set; } = LogLevel.ERROR;
            public string OutputDirectory { get; set; } = "Log";
            /// <summary>In MiB.</summary>
            public int MaxFileSize { get; set; } = 5;
        }

        public class ServerSetting
        {
            public int Port { get; set; } = 50003;
            public bool Ssl { get; set; }
            public int ReceiveTimeout { get; set; } = 5000;
            public int KeepAliveTimeout { get; set; } = 10000;
            public string CertificateFilePath { get; set; }
            public bool ClientCertificateRequired { get; set; }
            public SslProtocolType SslProtocolType { get; set; } = SslProtocolType.Tls | SslProtocolType.Tls11 | SslProtocolType.Tls12;
        }

        public class ClientSetting
        {
            public int Port { get; set; } = 50001;
            public bool Ssl { get; set; }
            public int RequestTimeout { get; set; } = 30000;
            public string CertificateFile { get; set; }
            public SslProtocolType SslProtocolType { get; set; } = SslProtocolType.Tls | SslProtocolType.Tls11 | SslProtocolType.Tls12;
            public bool UseDeviceDescription { get; set; } = true;
            public Uri ProxyUri { get; set; }
            public NetworkCredential ProxyCredentials { get; set; } = new NetworkCredential(string.Empty, string.Empty);
        }

        public class OpenAPIAuthenticationSetting
        {
            public string LoginName { get; set; } = string.Empty;
            public string Password { get; set; } = string.Empty;
        }

        public class OpenAPIVersionSetting
        {
            public int Major { get; set; }
            public int Minor { get; set; }
        }
    }
}
