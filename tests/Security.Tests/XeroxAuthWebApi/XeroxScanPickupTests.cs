using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Runtime.Caching;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Mps.Client.Mfp.SecureJobIndexerProxy;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.WebDav.Implementation;
using Mps.Client.Mfp.Xerox.Auth.WebApi;
using Mps.Client.Mfp.Xerox.Utils;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using Security.Tests.SecureJobIndexerProxy;
using Security.Tests.ServiceCommons;
using Security.Tests.XeroxDeployment;
using Xunit;

namespace Security.Tests.XeroxAuthWebApi
{
    /// <summary>
    /// A Xerox scan job as the on-site service joins it: the device PUTs the document and its
    /// descriptor to the WebDAV share (040), the Xerox web app's watcher (065) sees the descriptor
    /// and its helper (043) hands the encrypted document to the scan delivery (005, 040) (F1-F3).
    /// </summary>
    public class XeroxScanPickupTests
    {
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void A_scan_put_to_the_share_is_mailed_as_uploaded_and_then_removed()
        {
            var scan = Enumerable.Range(0, 50000).Select(i => (byte)(i * 31)).ToArray();
            var baseUrl = "http://127.0.0.1:" + FreePort() + "/";
            var identity = new SiteIdentity();
            using (var folders = new ScanFolders { WebDavBaseUrl = baseUrl + "ScannedFiles/" })
            using (var smtp = new LoopbackSmtpServer())
            {
                var settings = new ScanToEmailSettings { Office365EmailEnabled = false, SmtpServer = "127.0.0.1", SmtpPort = smtp.Port, EnableSslTls = false, MaximumFileSize = 1024 * 1024 };
                var builder = new ContainerBuilder();
                builder.RegisterModule<CommonsAutofacModule>();
                builder.RegisterModule<SecureJobIndexerProxyAutofacModule>();
                builder.RegisterModule<XeroxAuthWebApiAutoFacModule>();
                builder.RegisterModule<XeroxUtilsAutofacModule>();
                builder.RegisterInstance(new SilentLogProvider()).As<ILogProvider>();
                builder.RegisterInstance(folders).As<IWebDavEnvironment>().As<ITemporaryFileStorageEnvironment>().ExternallyOwned();
                builder.RegisterInstance(identity).As<IClientIdentity>();
                builder.RegisterType<SingleTokenValidator>().As<IAssetTokenValidator>();
                builder.RegisterInstance(new FixedCustomerIdProvider(identity.CustomerId)).As<ICustomerIdProvider>();
                builder.RegisterInstance(Fake<IWebServiceEnvironment>.Create((m, a) => m.Name == "get_BaseUrl" ? baseUrl : null));
                builder.RegisterInstance(new TestSppEnvironment { ImfpDataServiceUri = "http://127.0.0.1:9/", IdentityServiceUri = "http://127.0.0.1:9/" }).As<ISecurePullPrintEnvironment>();
                builder.RegisterInstance(Fake<IThrottlingEnvironment>.Create());
                builder.RegisterInstance(Fake<IXeroxEnvironment>.Create());
                builder.RegisterInstance(Fake<IScanServiceEnvironment>.Create());
                builder.RegisterInstance(Fake<ILogProviderStandIn>.Create((m, a) => new SilentLogger()));
                builder.RegisterInstance(Fake<ICacheControlEnvironment>.Create());
                builder.RegisterInstance(Fake<ISppSettingsService>.Create((m, a) => m.Name == "GetScanToEmailSettingsAsync" ? Task.FromResult(settings) : null));
                builder.RegisterInstance(Fake<IScanTelemetryHelper>.Create((m, a) => Task.CompletedTask));

                using (var container = builder.Build())
                {
                    var apps = container.Resolve<IEnumerable<ISelfHostedWebApp>>().ToList();
                    var share = apps.OfType<WebDavService>().Single();
                    var xerox = apps.OfType<XeroxAuthWebApiApp>().Single();
                    share.Start();
                    xerox.SetDependencyResolver(container);
                    xerox.Start();
                    try
                    {
                        var job = "{\"FileName\":\"scan\",\"AccessToken\":{\"IdentityToken\":\"" + Guid.NewGuid() + "\",\"AccessToken\":\"token-1\"},"
                            + "\"Credentials\":{\"EmailAddress\":\"user@example.test\"},\"DestinationType\":\"Email\","
                            + "\"EmailAttributes\":{\"fromAddress\":\"scanner@example.test\",\"toAddress\":\"user@example.test\",\"subject\":\"Your scan\",\"mailBody\":\"Scanned\"}}";
                        var descriptor = "DocumentFormat = PDF;\r\nMetaDataValue = \"" + Convert.ToBase64String(Encoding.ASCII.GetBytes(job)) + "\";\r\n";
                        using (var client = new HttpClient())
                        {
                            foreach (var (name, content) in new[] { ("XeroxScannedFileJob1.pdf", scan), ("XeroxScannedFileJob1.XST", Encoding.ASCII.GetBytes(descriptor)) })
                            {
                                var request = new HttpRequestMessage(HttpMethod.Put, folders.WebDavBaseUrl + name) { Content = new ByteArrayContent(content) };
                                request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(identity.CustomerId + ":" + SingleTokenValidator.ValidToken)));
                                Assert.Equal(HttpStatusCode.Created, client.SendAsync(request).GetAwaiter().GetResult().StatusCode);
                            }
                        }

                        // The watcher waits until the cache entry of the descriptor expires (10 s);
                        // reading an expired entry makes the cache remove it at once. The document
                        // itself is no descriptor: the watcher takes no entry for it.
                        var deadline = DateTime.UtcNow.AddSeconds(40);
                        var documentWatched = false;
                        while (!smtp.Received.IsCompleted && DateTime.UtcNow < deadline)
                        {
                            documentWatched |= MemoryCache.Default.Contains("XeroxScannedFileJob1.pdf.enc");
                            MemoryCache.Default.Get("XeroxScannedFileJob1.XST");
                            Thread.Sleep(250);
                        }

                        Assert.True(smtp.Received.Wait(TimeSpan.FromSeconds(10)), "no mail reached the SMTP server");
                        Assert.False(documentWatched, "the watcher took the document for a descriptor");
                        var message = smtp.Received.Result;
                        Assert.Contains("RCPT TO:<user@example.test>", message);
                        Assert.Contains("Subject: Your scan", message);
                        Assert.Contains(Convert.ToBase64String(scan), message.Replace("\n", string.Empty).Replace("\r", string.Empty));
                        var scanned = Path.Combine(folders.WebDavPath, "ScannedFiles");
                        SpinWait.SpinUntil(() => Directory.GetFiles(scanned).Length == 0, TimeSpan.FromSeconds(5));
                        Assert.Empty(Directory.GetFiles(scanned));
                    }
                    finally
                    {
                        xerox.Stop();
                        share.Stop();
                    }
                }
            }
        }
    }
}
