using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using Autofac;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Solvimex.Deployment.Implementation;
using Mps.Client.Mfp.Solvimex.Deployment.Interface;
using Mps.Client.Mfp.Solvimex.Notification;
using Mps.Client.Mfp.Solvimex.Notification.Implementation;
using Mps.Client.Mfp.Solvimex.Notification.Interface;
using Mps.Client.Mfp.Solvimex.JobTracking.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Newtonsoft.Json.Linq;
using Security.Tests.RicohAuth;
using Security.Tests.SecureJobIndexerProxy;
using Solvimex.Sdk.EventService;
using Solvimex.Sdk.Implementation;
using Solvimex.Sdk.Interfaces;
using Xunit;

namespace Security.Tests.SolvimexNotification
{
    /// <summary>
    /// Device job-log events sent to {BaseUrl}solvimex/EventReceiver?assetId=... become job
    /// accounting transactions for the signed-in user (D7).
    /// </summary>
    public class EventReceiverTests
    {
        [Fact]
        public void A_card_at_the_reader_sends_the_browser_to_the_sign_in_the_install_registered_as_its_start_up_URL()
        {
            const string url = "http://site:4321/solvimex/api/authSession?deviceId=d1&workflow=c_u&isEwb=true&cardId=";
            string startUp = null, changed = null;
            var device = new Security.Tests.SignalRHost.Fake<ISolvimexSdkService>()
                .On(nameof(ISolvimexSdkService.SetBootupUrl), a => { startUp = (string)a[2]; return true; })
                .On(nameof(ISolvimexSdkService.GetEwbUrl), a => startUp)
                .On(nameof(ISolvimexSdkService.ChangeEwbUrl), a => { changed = (string)a[0]; return null; });
            var settings = new Security.Tests.SignalRHost.Fake<ISppSettingsService>().On(nameof(ISppSettingsService.GetDeviceSettingsAsync), a =>
                new SecurePrinterSettingsResponse { AdminCredentials = new SecurePrinterAdminCredentials { Username = "admin", Passwords = new System.Collections.Generic.List<string> { "pw" } } });

            new SolvimexRegistrationService().Register(device.Object, "admin", "pw", url, "Secure Print", "");
            new UserEventHandler(new TestLogProvider(), new Security.Tests.SignalRHost.Fake<ISessionService>().Object, device.Object, settings.Object, new Security.Tests.SignalRHost.Fake<ICustomerIdResolver>().Object)
                .HandleCardSwipeEventAsync(Guid.NewGuid(), null, "0099887766", "127.0.0.1").Wait();

            Assert.Equal(url + "0099887766", changed);
        }

        [Fact]
        public void A_scan_job_log_event_is_posted_as_a_scan_transaction_with_the_users_token()
        {
            var posted = new ConcurrentQueue<(string Path, string Authorization, JObject Body)>();
            using (var imfp = new LoopbackServer((request, body) =>
            {
                posted.Enqueue((request.Url.AbsolutePath, request.Headers["Authorization"], JObject.Parse(body)));
                return (201, "");
            }))
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                var environment = new SiteEnvironment { BaseUrl = $"http://127.0.0.1:{port}/" };
                var customerId = Guid.NewGuid();

                var builder = new ContainerBuilder();
                builder.RegisterModule<CommonsAutofacModule>();
                builder.RegisterModule<Mps.Client.Mfp.Solvimex.JobTracking.SolvimexJobTrackingAutofacModule>();
                builder.RegisterModule<SolvimexNotificationAutofacModule>();
                var log = new TestLogProvider();
                WebAppSite.RegisterSite(builder, log, environment, new TestSppEnvironment(), customerId);
                WebAppSite.DataService(builder, imfp.BaseAddress);
                builder.RegisterType<SolvimexEnvironment>().As<ISolvimexEnvironment>();
                builder.RegisterType<SolvimexSdkService>().As<ISolvimexSdkService>();
                Security.Tests.Deployment.DeploymentHost.RegisterServiceHosts(builder, typeof(EventReceiverHostInitializer).Assembly);

                using (var container = builder.Build())
                using (var initializer = container.Resolve<IServiceHostInitializer>())
                {
                    var assetId = Guid.NewGuid();
                    var sessions = container.Resolve<ISessionService>();
                    var session = sessions.CreateSession(customerId, assetId);
                    session.User.AccessToken = new AccessToken { AccessToken = "token-of-ann" };
                    session.User.Username = "ann";
                    sessions.SaveSessionAsync(session).Wait();
                    initializer.Initialize();

                    var factory = new ChannelFactory<EventServicePortTypeCallback>(new BasicHttpBinding(),
                        new EndpointAddress(environment.BaseUrl + "solvimex/EventReceiver?assetId=" + assetId));
                    var device = factory.CreateChannel();
                    device.logEventNotification(new logEventNotification1
                    {
                        logEventNotification = new logEventNotification
                        {
                            LogEvent = new logEventType
                            {
                                Name = "Scan",
                                Log = new logType
                                {
                                    OperationLog = new operationLogType
                                    {
                                        JobLog = new jobLogType
                                        {
                                            ScanLog = new scanLogType
                                            {
                                                ScanLogEntry = new[]
                                                {
                                                    new scanLogEntryType { Id = 7, RegisteredTime = DateTime.UtcNow, OriginalPages = 3, ColorMode = new[] { "FULL_COLOR" }, DuplexMode = new[] { "SIMPLEX" }, OriginalSize = new[] { "A4" } }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    });
                    ((ICommunicationObject)device).Close();

                    var deadline = DateTime.UtcNow.AddSeconds(10);
                    while (posted.IsEmpty && DateTime.UtcNow < deadline)
                    {
                        Thread.Sleep(20);
                    }

                    var transaction = Assert.Single(posted);
                    Assert.Equal("/scan/transaction", transaction.Path);
                    Assert.Equal("Bearer token-of-ann", transaction.Authorization);
                    Assert.Equal(assetId, Guid.Parse((string)transaction.Body.GetValue("assetId", StringComparison.OrdinalIgnoreCase)));
                    var counts = (JObject)transaction.Body.GetValue("counts", StringComparison.OrdinalIgnoreCase);
                    Assert.Equal(3, (int)counts.GetValue("pages", StringComparison.OrdinalIgnoreCase));
                }
            }
        }

        [Fact]
        public void A_card_at_the_reader_with_sessions_in_the_cloud_store_opens_the_device_at_the_address_the_event_came_from()
        {
            const string url = "http://site:4321/solvimex/api/authSession?deviceId=d1&workflow=c_u&isEwb=true&cardId=";
            var opened = new ConcurrentQueue<string>();
            string changed = null;
            var device = new Security.Tests.SignalRHost.Fake<ISolvimexSdkService>()
                .On(nameof(ISolvimexSdkService.OpenSession), a => { opened.Enqueue((string)a[0]); return null; })
                .On(nameof(ISolvimexSdkService.GetEwbUrl), a => url)
                .On(nameof(ISolvimexSdkService.ChangeEwbUrl), a => { changed = (string)a[0]; return null; });
            var settings = new Security.Tests.SignalRHost.Fake<ISppSettingsService>().On(nameof(ISppSettingsService.GetDeviceSettingsAsync), a =>
                new SecurePrinterSettingsResponse { AdminCredentials = new SecurePrinterAdminCredentials { Username = "admin", Passwords = new System.Collections.Generic.List<string> { "pw" } } });
            using (var redis = new Security.Tests.Sessions.RedisServerFixture())
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                var environment = new SiteEnvironment { BaseUrl = $"http://127.0.0.1:{port}/" };

                var builder = new ContainerBuilder();
                builder.RegisterModule<CommonsAutofacModule>();
                builder.RegisterModule<Mps.Client.Mfp.Solvimex.JobTracking.SolvimexJobTrackingAutofacModule>();
                builder.RegisterModule<SolvimexNotificationAutofacModule>();
                WebAppSite.RegisterSite(builder, new TestLogProvider(), environment, new TestSppEnvironment(), Guid.NewGuid());
                WebAppSite.DataService(builder, null);
                builder.RegisterInstance(settings.Object).As<ISppSettingsService>();
                builder.RegisterInstance(device.Object).As<ISolvimexSdkService>();
                builder.RegisterInstance(new Security.Tests.Sessions.RedisSessionServiceTests.Environment { Port = redis.Port }).As<ISessionEnvironment>();
                builder.Register(c => c.ResolveNamed<ISessionService>("InCloud")).As<ISessionService>().SingleInstance();
                builder.RegisterType<SolvimexEnvironment>().As<ISolvimexEnvironment>();
                Security.Tests.Deployment.DeploymentHost.RegisterServiceHosts(builder, typeof(EventReceiverHostInitializer).Assembly);

                using (var container = builder.Build())
                using (var initializer = container.Resolve<IServiceHostInitializer>())
                {
                    initializer.Initialize();

                    var factory = new ChannelFactory<EventServicePortTypeCallback>(new BasicHttpBinding(),
                        new EndpointAddress(environment.BaseUrl + "solvimex/EventReceiver?assetId=" + Guid.NewGuid()));
                    var reader = factory.CreateChannel();
                    reader.userEventNotification(new userEventNotification1
                    {
                        userEventNotification = new userEventNotification { UserEvent = new userEventType { Name = "CardReading", CardInformation = "0099887766" } }
                    });
                    ((ICommunicationObject)reader).Close();

                    var deadline = DateTime.UtcNow.AddSeconds(10);
                    while (changed == null && DateTime.UtcNow < deadline)
                    {
                        Thread.Sleep(20);
                    }

                    Assert.Equal(url + "0099887766", changed);
                    Assert.Equal("127.0.0.1", Assert.Single(opened));
                }
            }
        }

        [Fact]
        public void A_duplex_scan_of_an_odd_page_count_counts_its_last_sheet()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule<Mps.Client.Mfp.Solvimex.JobTracking.SolvimexJobTrackingAutofacModule>();
            builder.RegisterModule<SolvimexNotificationAutofacModule>();
            builder.RegisterInstance(new TestLogProvider()).As<ILogProvider>();
            using (var container = builder.Build())
            {
                var entry = new scanLogEntryType { Id = 8, RegisteredTime = DateTime.UtcNow, OriginalPages = 3, ColorMode = new[] { "FULL_COLOR" }, DuplexMode = new[] { "Duplex" }, OriginalSize = new[] { "A4" } };
                var jobEvent = container.Resolve<ISolvimexJobEventFactory>().GetSolvimexJobEvent("Scan", "token-of-ann", new jobLogType { ScanLog = new scanLogType { ScanLogEntry = new[] { entry } } }, "ann");

                Assert.Equal(2, container.Resolve<IBeaconConversionHelper>().TranslateToBeaconScanJob(Guid.NewGuid(), jobEvent).ScanJobCounts.Sheets);
            }
        }
    }
}
