using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using Autofac;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Hp.Statistics;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext;
using Evritro.Mfp.Services.Lib.Hp.ServerContext;
using Evritro.Mps.SecurePullPrint.iMFP;
using Flurl.Http;
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Newtonsoft.Json.Linq;
using OXPd.Service.StatisticsAgent;
using Security.Tests.XeroxDeployment;
using Xunit;

namespace Security.Tests.HpStatistics
{
    /// <summary>
    /// Job statistics (D2): the device's end-of-job notification, posted to the statistics agent
    /// service hosted over WCF on 127.0.0.1 by its own host initializer and module, becomes a
    /// document transaction on the iMFP data service the test runs on 127.0.0.1.
    /// </summary>
    public class StatisticsServiceTests
    {
        private static readonly Guid AssetId = Guid.NewGuid();
        private static readonly Guid CustomerId = Guid.NewGuid();

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string Notification(string application, string serverContextId) =>
            "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
            "<EndJobNotification xmlns=\"urn:oxpd:service:StatisticsAgent\"><deviceId>dev-1</deviceId><jobId>job-1</jobId><ordinal>1</ordinal>" +
            "<payload><jobStatisticsData xmlns=\"\"><jobInfo><applicationName>" + application + "</applicationName></jobInfo>" +
            "<printInfo><totalSheets>2</totalSheets><printedSheetInfo><printedSheetSets><PrintedSheetSet><count>2</count>" +
            "<mediaSizeId>iso_a4_210x297mm</mediaSizeId><plex>Simplex</plex><frontImpressionClassification>Color</frontImpressionClassification>" +
            "<backImpressionClassification>Uninstantiated</backImpressionClassification></PrintedSheetSet></printedSheetSets></printedSheetInfo></printInfo>" +
            "<scanInfo><totalSheets>1</totalSheets><scannedSheetInfo><scannedSheetSets><ScannedSheetSet><count>1</count>" +
            "<mediaSizeId>iso_a4_210x297mm</mediaSizeId><plex>Simplex</plex></ScannedSheetSet></scannedSheetSets></scannedSheetInfo></scanInfo>" +
            "<extendedUserInfo><authenticatedUserInfo><keyValuePairs><KeyValuePair><key>beaconAccessToken.AccessToken</key>" +
            "<valueString>user-token</valueString></KeyValuePair></keyValuePairs></authenticatedUserInfo></extendedUserInfo>" +
            "</jobStatisticsData></payload><serverContextId>" + serverContextId + "</serverContextId></EndJobNotification></s:Body></s:Envelope>";

        [Fact]
        public void An_end_of_job_notification_is_acknowledged_and_posted_as_a_transaction_of_its_job_type()
        {
            var imfpPort = FreePort();
            var posted = new ManualResetEventSlim();
            string path = null, authorization = null, body = null;
            using (var imfp = new HttpListener())
            {
                imfp.Prefixes.Add($"http://127.0.0.1:{imfpPort}/");
                imfp.Start();
                imfp.BeginGetContext(ar =>
                {
                    var context = imfp.EndGetContext(ar);
                    path = context.Request.Url.AbsolutePath;
                    authorization = context.Request.Headers["Authorization"];
                    body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    context.Response.StatusCode = 200;
                    context.Response.Close();
                    posted.Set();
                }, null);

                var address = "http://127.0.0.1:" + FreePort() + "/hp/StatisticsAgentService/StatisticsAgentService.svc";
                var logger = Fake<ILogger>.Create();
                var builder = new ContainerBuilder();
                builder.RegisterModule<StatisticsAutofacModule>();
                builder.RegisterInstance(Fake<ILogProvider>.Create((m, a) => logger));
                builder.RegisterInstance<Func<string, ILoggerConfig>>(s => Fake<ILoggerConfig>.Create());
                builder.RegisterInstance(Fake<IMetrics>.Create());
                builder.RegisterInstance(Fake<ICustomerContextHelper>.Create());
                builder.RegisterInstance(Fake<ISppAuthenticationService>.Create());
                builder.RegisterInstance(new ServerContextIdSerializer(() => new Evritro.Mfp.Services.Lib.Hp.ServerContext.ServerContextId())).As<IServerContextIdSerializer>();
                builder.RegisterInstance(Fake<IStatisticsEnvironment>.Create((m, a) => m.Name == "get_StatisticsServiceAddress" ? address : null));
                builder.RegisterInstance(new SppJobsService(Fake<ICustomerIdResolver>.Create(), Fake<ISppSettingsService>.Create(),
                    new iMFPDataServiceClient(new FlurlClient($"http://127.0.0.1:{imfpPort}/")), Fake<ISecurePullPrintEnvironment>.Create(),
                    Fake<ILogProvider>.Create((m, a) => logger))).As<ISppJobsService>();
                builder.RegisterInstance(Fake<IAttestationTokenValidationSettings>.Create((m, a) => AttestationTokenValidationRequirement.Never));
                builder.RegisterInstance(Fake<IAttestationTokenValidationBehavior>.Create());
                builder.RegisterInstance(new GlobalErrorHandlerBehavior(Fake<IGlobalErrorHandler>.Create())).As<IGlobalErrorHandlerBehavior>();
                Security.Tests.Deployment.DeploymentHost.RegisterServiceHosts(builder, typeof(StatisticsServiceHostInitializer).Assembly);

                using (var container = builder.Build())
                {
                    var host = container.Resolve<IServiceHostInitializer>();
                    host.Initialize();
                    try
                    {
                        // A context id that doesn't parse is still acknowledged.
                        Assert.Equal(Ack.SUCCESS, container.Resolve<IStatisticsAgentService>().EndJobNotification("dev-1", "job-1", 1, null, "not-a-context"));
                        string answer;
                        using (var web = new WebClient())
                        {
                            web.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                            web.Headers["SOAPAction"] = "\"urn:oxpd:service:StatisticsAgent/IStatisticsAgentService/EndJobNotification\"";
                            answer = web.UploadString(address, Notification("CopyApp", $"{AssetId}_WJ40_cGFzcw==_10.1.1.1_{CustomerId}"));
                        }

                        Assert.Contains("SUCCESS", answer);
                        Assert.True(posted.Wait(TimeSpan.FromSeconds(10)), "no transaction reached the data service");
                        Assert.Equal("/copy/transaction", path);
                        Assert.Equal("Bearer user-token", authorization);
                        var transaction = JObject.Parse(body);
                        Assert.Equal(AssetId.ToString(), (string)transaction.GetValue("assetId", StringComparison.OrdinalIgnoreCase));
                        Assert.Equal(2, (int)transaction.GetValue("counts", StringComparison.OrdinalIgnoreCase)["Sheets"]);
                    }
                    finally
                    {
                        host.Dispose();
                    }
                }
            }
        }
    }
}
