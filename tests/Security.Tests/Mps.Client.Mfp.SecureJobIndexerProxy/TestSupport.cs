using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

namespace Security.Tests.SecureJobIndexerProxy
{
    internal sealed class TestLogger : ILogger
    {
        public readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();

        public bool IncludeVerbose { get; set; } = true;

        public void Log(Vendor vendor, string messageFormat, params object[] args) => Lines.Enqueue(messageFormat);

        public void LogError(Vendor vendor, string messageFormat, params object[] args) => Lines.Enqueue("ERROR " + messageFormat);

        public void LogError(Vendor vendor, Exception exception, string messageFormat, params object[] args) => Lines.Enqueue("ERROR " + messageFormat);

        public void LogVerbose(Vendor vendor, string messageFormat, params object[] args) => Lines.Enqueue(messageFormat);
    }

    internal sealed class TestLogProvider : ILogProvider
    {
        public TestLogger RuntimeLog { get; } = new TestLogger();

        public ILogger Runtime => RuntimeLog;

        public ILogger Deployment { get; } = new TestLogger();

        public ILogger Timing { get; } = new TestLogger();
    }

    internal sealed class TestConfigurationReader : IConfigurationReader
    {
        private readonly string _appDataLocation;

        public TestConfigurationReader(string appDataLocation)
        {
            _appDataLocation = appDataLocation;
        }

        public string GetSetting(string section, string key)
        {
            return section == "generalSettings" && key == "appdataLocation" ? _appDataLocation : null;
        }
    }

    internal sealed class FixedCustomerIdProvider : ICustomerIdProvider
    {
        public FixedCustomerIdProvider(Guid customerId) => CustomerId = customerId;

        public Guid CustomerId { get; }
    }

    /// <summary>
    /// The site settings with the service addresses a test points at its own loopback servers.
    /// </summary>
    internal sealed class TestSppEnvironment : ISecurePullPrintEnvironment
    {
        public string ImfpDataServiceUri { get; set; }
        public string SecurePrintDashboardUri { get; set; }
        public string IdentityServiceUri { get; set; }
        public Uri ClientInfoUri { get; set; }
        public int? JobRequestLimit { get; set; }
        public int? NetworkTimeout { get; set; }
        public bool UseCloudAuthentication { get; set; }
        public bool LoadUserInfo { get; set; }
        public string KeyDataPath { get; set; }
        public string CommunicationsConfigPath { get; set; }
        public WebProxy WebProxy { get; set; }
        public bool EnableCommonClientFinishingUI { get; set; } = true;
        public bool IsCloudBasedSiteService { get; set; }
        public bool EnableLDAPSupport { get; set; }
        public bool? EnableCardRegistration { get; set; }
        public bool? PollRetryCardReaderRegistration { get; set; }
        public bool SecurePrintFailoverForced { get; private set; }
        public string AuthCardTapLabel { get; set; }
        public bool? EnableUiHelp { get; set; }
        public bool? LocalLoginAttemptLoggingEnable { get; set; }
        public string AuthUrl { get; set; }
        public bool? DisableXeroxSNMPSpeedImprovement { get; set; }
        public bool? HpAccessoriesLocalCardSwipeImprovement { get; set; }
        public bool? Mfp24CardTypeMissingErrorCorrection { get; set; }
        public bool? HpCallbackLogoutDisabled { get; set; }
        public bool? HpCallbackLoginDisabled { get; set; }
        public string CustomerBranding { get; set; }

        public void SetSecurePrintFailoverForced(bool isSecurePrintFailoverForced)
        {
            SecurePrintFailoverForced = isSecurePrintFailoverForced;
        }
    }

    /// <summary>
    /// A small HTTP server on 127.0.0.1 and a free port; every request goes to the handler the
    /// test gives, which writes the answer.
    /// </summary>
    internal sealed class LoopbackServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<HttpListenerRequest, string, (int Status, string Body)> _handler;

        public LoopbackServer(Func<HttpListenerRequest, string, (int Status, string Body)> handler)
        {
            _handler = handler;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseAddress = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(BaseAddress);
            _listener.Start();
            Task.Run(Serve);
        }

        public string BaseAddress { get; }

        public ConcurrentQueue<string> Requests { get; } = new ConcurrentQueue<string>();

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    return;
                }

                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                Requests.Enqueue(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);

                (int Status, string Body) answer;
                try
                {
                    answer = _handler(context.Request, body);
                }
                catch (Exception e)
                {
                    answer = (500, e.Message);
                }

                var bytes = Encoding.UTF8.GetBytes(answer.Body ?? "");
                context.Response.StatusCode = answer.Status;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
