using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Caching;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
using Mps.Client.Mfp.Xerox.Auth.WebApi;
using Mps.Client.Mfp.Xerox.Utils;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using Security.Tests.XeroxDeployment;
using Xunit;

namespace Security.Tests.XeroxAuthWebApi
{
    /// <summary>
    /// The Xerox web app built by its own module: it listens on {BaseUrl}xerox/ and its scanned-file
    /// watcher hands a scan dropped into the WebDAV folder on for delivery (F2).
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
        public void A_scan_dropped_in_the_webdav_folder_is_delivered_with_its_metadata_and_then_removed()
        {
            var webDav = Path.Combine(Path.GetTempPath(), "xerox-webdav-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(webDav);
            var baseUrl = "http://127.0.0.1:" + FreePort() + "/";
            var asset = Guid.NewGuid();
            var delivered = new TaskCompletionSource<object[]>();

            var builder = new ContainerBuilder();
            builder.RegisterModule<XeroxAuthWebApiAutoFacModule>();
            builder.RegisterModule<XeroxUtilsAutofacModule>();
            builder.RegisterInstance(Fake<ILogProvider>.Create((m, a) => Fake<ILogger>.Create()));
            builder.RegisterInstance(Fake<IWebServiceEnvironment>.Create((m, a) => m.Name == "get_BaseUrl" ? baseUrl : null));
            builder.RegisterInstance(Fake<ISecurePullPrintEnvironment>.Create());
            builder.RegisterInstance(Fake<IThrottlingEnvironment>.Create());
            builder.RegisterInstance(Fake<IXeroxEnvironment>.Create());
            builder.RegisterInstance(Fake<IWebDavEnvironment>.Create((m, a) => m.Name == "get_WebDavPath" ? webDav : null));
            builder.RegisterInstance(Fake<ITemporaryFileStorageEnvironment>.Create((m, a) => m.Name == "get_UseTemporaryFileStorage" ? (bool?)true : null));
            builder.RegisterInstance(Fake<ITemporaryFileStorageService>.Create());
            builder.RegisterInstance(Fake<IScanProcessingMetrics>.Create());
            builder.RegisterInstance(Fake<ICustomerIdResolver>.Create((m, a) => Task.FromResult(Guid.NewGuid())));
            builder.RegisterInstance(Fake<INotificationEmailHandler>.Create((m, a) => Task.FromResult("user@example.test")));
            builder.RegisterInstance(Fake<IScannedDataService>.Create((m, a) =>
            {
                if (m.Name == "ProcessScannedDataWithFiles")
                    delivered.TrySetResult(a);
                return Task.CompletedTask;
            }));

            using (var container = builder.Build())
            {
                var app = container.Resolve<IEnumerable<ISelfHostedWebApp>>().Single();
                app.SetDependencyResolver(container);
                app.Start();
                try
                {
                    var request = (HttpWebRequest)WebRequest.Create(baseUrl + "xerox/api/none");
                    var status = 0;
                    try { using (var response = (HttpWebResponse)request.GetResponse()) status = (int)response.StatusCode; }
                    catch (WebException ex) when (ex.Response is HttpWebResponse error) { status = (int)error.StatusCode; }
                    Assert.Equal(404, status);

                    var folder = webDav + @"\ScannedFiles";
                    var json = "{\"FileName\":\"scan\",\"AccessToken\":{\"IdentityToken\":\"" + asset + "\",\"AccessToken\":\"token-1\"},\"Credentials\":{\"EmailAddress\":\"user@example.test\"}}";
                    File.WriteAllBytes(Path.Combine(folder, "XeroxScannedFileJob1.pdf"), Encoding.ASCII.GetBytes("%PDF-1.4 test"));
                    File.WriteAllText(Path.Combine(folder, "XeroxScannedFileJob1.XST"),
                        "DocumentFormat = PDF;\r\nMetaDataValue = \"" + Convert.ToBase64String(Encoding.ASCII.GetBytes(json)) + "\";\r\n");

                    // The watcher waits until the cache entry of the file expires (10 s); reading an
                    // expired entry makes the cache remove it at once.
                    var deadline = DateTime.UtcNow.AddSeconds(40);
                    while (!delivered.Task.IsCompleted && DateTime.UtcNow < deadline)
                    {
                        MemoryCache.Default.Get("XeroxScannedFileJob1.XST");
                        Thread.Sleep(250);
                    }

                    Assert.True(delivered.Task.IsCompleted, "the scan was not handed on");
                    var args = delivered.Task.Result;
                    Assert.Equal(asset, (Guid)args[1]);
                    Assert.Equal(new[] { Path.Combine(folder, "XeroxScannedFileJob1.pdf") }, ((List<string>)args[2]).Select(Path.GetFullPath));
                    Assert.Equal("token-1", args[3]);
                    Assert.Equal("user@example.test", args[4]);
                    SpinWait.SpinUntil(() => !File.Exists(Path.Combine(folder, "XeroxScannedFileJob1.pdf")), TimeSpan.FromSeconds(5));
                    Assert.False(File.Exists(Path.Combine(folder, "XeroxScannedFileJob1.pdf")));
                }
                finally
                {
                    app.Stop();
                    Directory.Delete(webDav, true);
                }
            }
        }
    }
}
