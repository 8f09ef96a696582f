using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Helpers;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Helpers.EncryptedDiskStore;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Implementation;
using Mps.Client.Mfp.Service.Commons.WebDav.Implementation;
using NWebDav.Server;
using Xunit;

namespace Security.Tests.ServiceCommons
{
    internal sealed class ScanFolders : IWebDavEnvironment, ITemporaryFileStorageEnvironment, IDisposable
    {
        public ScanFolders()
        {
            WebDavPath = Path.Combine(Path.GetTempPath(), "commons-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(WebDavPath);
        }

        public string WebDavBaseUrl { get; set; }

        public string WebDavPath { get; }

        public bool? UseTemporaryFileStorage => true;

        public void Dispose()
        {
            Directory.Delete(WebDavPath, true);
        }
    }

    internal sealed class SiteIdentity : IClientIdentity
    {
        public Guid CustomerId { get; set; } = Guid.NewGuid();
        public Guid MachineId { get; set; } = Guid.NewGuid();
        public string GetAuthorization(byte[] tag) => throw new NotSupportedException();
    }

    /// <summary>
    /// Scans arrive over WebDAV (Basic credentials: customer id and asset token) into the encrypted
    /// disk store, as CommonsAutofacModule wires it on site.
    /// </summary>
    public class ScanReceptionTests
    {
        private static readonly byte[] Scan = Enumerable.Range(0, 70000).Select(i => (byte)(i * 7)).ToArray();

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void A_scan_put_with_the_asset_token_lands_encrypted_in_the_store_and_a_bad_token_is_refused()
        {
            using (var folders = new ScanFolders())
            {
                folders.WebDavBaseUrl = $"http://127.0.0.1:{FreePort()}/ScannedFiles/";
                var identity = new SiteIdentity();
                var builder = new ContainerBuilder();
                builder.RegisterModule<CommonsAutofacModule>();
                builder.RegisterInstance(new SilentLogProvider()).As<ILogProvider>();
                builder.RegisterInstance(folders).As<IWebDavEnvironment>().As<ITemporaryFileStorageEnvironment>().ExternallyOwned();
                builder.RegisterInstance(identity).As<IClientIdentity>();
                builder.RegisterType<SingleTokenValidator>().As<IAssetTokenValidator>();
                using (var container = builder.Build())
                {
                    var service = container.Resolve<IEnumerable<ISelfHostedWebApp>>().OfType<WebDavService>().Single();
                    service.Start();
                    try
                    {
                        using (var client = new HttpClient())
                        {
                            HttpResponseMessage Put(string user, string token, string name, byte[] content)
                            {
                                var request = new HttpRequestMessage(HttpMethod.Put, folders.WebDavBaseUrl + name) { Content = new ByteArrayContent(content) };
                                request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + token)));
                                return client.SendAsync(request).GetAwaiter().GetResult();
                            }

                            Assert.Equal(HttpStatusCode.Unauthorized, Put(identity.CustomerId.ToString(), "forged", "refused.pdf", new byte[16]).StatusCode);
                            Assert.Equal(HttpStatusCode.Unauthorized, Put(Guid.NewGuid().ToString(), SingleTokenValidator.ValidToken, "refused.pdf", new byte[16]).StatusCode);
                            Assert.Equal(HttpStatusCode.Created, Put(identity.CustomerId.ToString(), SingleTokenValidator.ValidToken, "scan.pdf", Scan).StatusCode);
                        }
                    }
                    finally
                    {
                        service.Stop();
                    }
                }

                string scanned = Path.Combine(folders.WebDavPath, "ScannedFiles");
                Assert.Equal(new[] { "scan.pdf.enc" }, Directory.GetFiles(scanned).Select(Path.GetFileName).ToArray());
                var stored = File.ReadAllBytes(Path.Combine(scanned, "scan.pdf.enc"));
                Assert.Equal(Scan.Length, stored.Length);
                Assert.NotEqual(Scan, stored);
            }
        }

        [Fact]
        public async Task The_encrypted_store_encrypts_scans_for_the_temporary_file_storage_keeps_metadata_plain_and_lists_original_names()
        {
            using (var folders = new ScanFolders())
            {
                Directory.CreateDirectory(Path.Combine(folders.WebDavPath, "ScannedFiles"));
                var store = new EncryptedDiskStore(folders.WebDavPath, new SilentLogProvider(), folders);
                var collection = await store.GetCollectionAsync(new Uri("http://127.0.0.1/ScannedFiles/"), null);
                var metadata = Encoding.ASCII.GetBytes("JOB=1");

                foreach (var (name, content) in new[] { ("page.tif", Scan), ("job.XST", metadata) })
                {
                    var created = await collection.CreateItemAsync(name, true, null);
                    Assert.Equal(DavStatusCode.Created, created.Result);
                    Assert.Equal(DavStatusCode.Ok, await created.Item.UploadFromStreamAsync(null, new MemoryStream(content)));
                }

                string scanned = Path.Combine(folders.WebDavPath, "ScannedFiles");
                Assert.Equal(metadata, File.ReadAllBytes(Path.Combine(scanned, "job.XST")));
                Assert.False(File.Exists(Path.Combine(scanned, "page.tif")));
                Assert.NotEqual(Scan, File.ReadAllBytes(Path.Combine(scanned, "page.tif.enc")));
                using (var read = await new TemporaryFileStorageService(new SilentLogProvider()).ReadFileAsync(Path.Combine(scanned, "page.tif.enc")))
                {
                    var plain = new MemoryStream();
                    read.CopyTo(plain);
                    Assert.Equal(Scan, plain.ToArray());
                }

                var item = await store.GetItemAsync(new Uri("http://127.0.0.1/ScannedFiles/page.tif"), null);
                Assert.Equal("page.tif", item.Name);
                var names = (await collection.GetItemsAsync(null)).Select(i => i.Name).OrderBy(n => n).ToArray();
                Assert.Equal(new[] { "job.XST", "page.tif" }, names);
                Assert.Equal(DavStatusCode.Ok, await collection.DeleteItemAsync("page.tif", null));
                Assert.False(File.Exists(Path.Combine(scanned, "page.tif.enc")));
            }
        }

        [Fact]
        public void AesCtrStream_round_trips_data_written_in_uneven_chunks()
        {
            var key = new byte[32];
            var nonce = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(key);
                rng.GetBytes(nonce);
            }

            var cipher = new MemoryStream();
            using (var encrypt = new AesCtrStream(cipher, key, nonce, leaveOpen: true))
            {
                for (int offset = 0; offset < Scan.Length; offset += 7)
                {
                    encrypt.Write(Scan, offset, Math.Min(7, Scan.Length - offset));
                }
            }
            Assert.Equal(Scan.Length, cipher.Length);
            Assert.NotEqual(Scan, cipher.ToArray());

            byte[] Decrypt(byte[] withKey)
            {
                cipher.Position = 0;
                var plain = new MemoryStream();
                using (var decrypt = new AesCtrStream(cipher, withKey, nonce, leaveOpen: true))
                {
                    decrypt.CopyTo(plain, 4096);
                }
                return plain.ToArray();
            }

            Assert.Equal(Scan, Decrypt(key));
            var otherKey = (byte[])key.Clone();
            otherKey[0] ^= 0xFF;
            Assert.NotEqual(Scan, Decrypt(otherKey));
        }
    }
}
