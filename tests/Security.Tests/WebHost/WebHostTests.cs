using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using ElteLix.Mps.Client.Mfp.Constants;
using Evritro.Mfp.Services.Lib.Session;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Enums;
using Mps.Client.Mfp.Service.Commons.ScanToNetwork.Interfaces;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Security.Tests.WebHost
{
    public class HomePageTests
    {
        [Fact]
        public void A_signed_in_device_gets_the_themed_home_page_with_its_client_state_and_the_pages_scripts()
        {
            using (var site = new WebHostSite())
            {
                site.SignIn(Vendor.Km);

                var home = site.Send(HttpMethod.Get, "?vendor=km&token=" + site.AssetId, identified: false);
                var html = home.Content.ReadAsStringAsync().Result;
                var script = site.Send(HttpMethod.Get, "js/app.js", identified: false);
                var unknownDevice = site.Send(HttpMethod.Get, "?vendor=km&token=" + Guid.NewGuid(), identified: false).Content.ReadAsStringAsync().Result;

                Assert.Equal(HttpStatusCode.OK, home.StatusCode);
                Assert.Equal("text/html", home.Content.Headers.ContentType.MediaType);
                var state = JObject.Parse(html.Split(new[] { "window.clientState = " }, StringSplitOptions.None)[1].Split(new[] { ";</script>" }, StringSplitOptions.None)[0]);
                Assert.Equal(site.AssetId, (Guid)state["AssetId"]);
                Assert.Equal(site.CustomerId, (Guid)state["CustomerId"]);
                Assert.Equal("alice", (string)state["Credentials"]["Username"]);
                Assert.True((bool)state["UseKeyboardAuthentication"]);
                Assert.Equal(site.BaseAddress, (string)state["BaseUrl"]);
                Assert.Contains("background: #ffffff", html);
                Assert.Contains("src=\"js/app.js?v=4.2.0.0\"", html);

                Assert.Equal(HttpStatusCode.OK, script.StatusCode);
                Assert.Equal("max-age=604800", script.Headers.CacheControl.ToString());
                Assert.Contains("id=\"error\"", unknownDevice);
            }
        }
    }

    public class PrintJobsTests
    {
        [Fact]
        public void A_device_lists_its_held_jobs_newest_first_then_releases_and_deletes_them()
        {
            using (var site = new WebHostSite())
            {
                site.Cloud.AddJob(site.AssetId, "older.pdf", 2, DateTime.UtcNow.AddHours(-2));
                site.Cloud.AddJob(site.AssetId, "newer.pdf", 3, DateTime.UtcNow.AddMinutes(-5));
                site.Cloud.AddJob(Guid.NewGuid(), "other-printer.pdf", 1, DateTime.UtcNow);
                string newer = site.Cloud.JobId("newer.pdf"), older = site.Cloud.JobId("older.pdf");

                var jobs = JArray.Parse(site.Send(HttpMethod.Get, "api/print/jobs").Content.ReadAsStringAsync().Result);
                var release = site.Send(HttpMethod.Post, "api/print/jobs/actions/release", "{\"jobs\":[{\"identifier\":\"" + newer + "\"}]}");
                var released = JObject.Parse(release.Content.ReadAsStringAsync().Result);
                var delete = site.Send(HttpMethod.Post, "api/print/jobs/actions/delete", "{\"jobs\":[\"" + older + "\"]}");
                var left = JArray.Parse(site.Send(HttpMethod.Get, "api/print/jobs").Content.ReadAsStringAsync().Result);
                var anonymous = site.Send(HttpMethod.Get, "api/print/jobs", identified: false);

                Assert.Equal(new[] { "newer.pdf", "older.pdf" }, jobs.Select(j => (string)j["documentName"]));
                Assert.Equal("alice", (string)jobs[0]["owner"]);
                Assert.Equal(HttpStatusCode.OK, release.StatusCode);
                Assert.Equal(new[] { newer }, released["jobs"].Select(j => (string)j["identifier"]));
                Assert.Equal("", (string)released["id"]);
                Assert.Equal(HttpStatusCode.OK, delete.StatusCode);
                Assert.Equal(new[] { "newer.pdf" }, left.Select(j => (string)j["documentName"]));
                Assert.Contains(site.Cloud.ImfpRequests, r => r.StartsWith("GET /jobs?") && r.Contains("assetId=" + site.AssetId));
                // Without the device headers the module answers 500, which the OWIN host passes on
                // to the end of the pipeline.
                Assert.Equal(HttpStatusCode.NotFound, anonymous.StatusCode);
            }
        }
    }

    public class UserSessionTests
    {
        [Fact]
        public void Keep_alive_renews_the_users_token_lifetime_only_where_the_site_allows_it()
        {
            using (var site = new WebHostSite(settings => { settings["EnableUserAuthTtl"] = true; settings["UserAuthTtl"] = 600; }))
            using (var disabled = new WebHostSite())
            {
                var noSession = site.Send(HttpMethod.Post, "api/userSession/keepAlive");
                site.SignIn(Vendor.Hp);
                disabled.SignIn(Vendor.Hp);

                var renewed = site.Send(HttpMethod.Post, "api/userSession/keepAlive");
                var refused = disabled.Send(HttpMethod.Post, "api/userSession/keepAlive");

                Assert.Equal(HttpStatusCode.OK, renewed.StatusCode);
                var ttl = ((UserInformation)site.Sessions.GetSessionAsync(site.AssetId).Result.User).AccessTokenTtl;
                Assert.InRange(ttl, DateTime.Now.AddSeconds(590), DateTime.Now.AddSeconds(601));
                Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
                Assert.Equal("TTL renewal not enabled.", refused.ReasonPhrase);
                // No session: the module's 500 passes on to the end of the OWIN pipeline.
                Assert.Equal(HttpStatusCode.NotFound, noSession.StatusCode);
            }
        }
    }

    public class QrCodeTests
    {
        [Fact]
        public void The_sign_in_qr_code_is_a_png_of_a_device_authorization_and_is_kept_in_the_session()
        {
            using (var site = new WebHostSite())
            {
                // The code is asked for as the cloud-hosted site does, in the site's own name: the
                // on-site branch needs the customer registration (Key.dat), which no test has. The
                // host itself was started as on-site (the cloud start also binds every interface).
                site.Settings["IsCloudBasedSiteService"] = true;
                site.Cloud.Settings["mobileAppLinkUrlTemplate"] = "https://{Domain}/mobile/qr?code={UserCode}";

                var answer = site.Send(HttpMethod.Get, $"api/qr/generate?assetId={site.AssetId}&customerId={site.CustomerId}", identified: false);
                var badIds = site.Send(HttpMethod.Get, "api/qr/generate?assetId=x&customerId=" + site.CustomerId, identified: false);

                Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
                var qr = JObject.Parse(answer.Content.ReadAsStringAsync().Result);
                Assert.Equal("WXYZ-1", (string)qr["Code"]);
                var data = (string)qr["QrData"];
                Assert.StartsWith("data:image/png;base64,", data);
                var png = Convert.FromBase64String(data.Substring("data:image/png;base64,".Length));
                Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, png.Take(4));
                Assert.Equal(180, (png[16] << 24) | (png[17] << 16) | (png[18] << 8) | png[19]);
                Assert.Contains(site.Cloud.DeviceAuthorizations, r => r.Contains("customer-id=" + site.CustomerId) && r.Contains("secure-asset-id=" + site.AssetId));
                Assert.Contains("WXYZ-1", site.Sessions.GetSessionAsync(site.AssetId).Result.AdditionalInfo["DeviceCodeAuthorizationResponse"]);
                Assert.Equal(HttpStatusCode.BadRequest, badIds.StatusCode);
            }
        }
    }

    public class HealthAndVersionTests
    {
        [Fact]
        public void Health_answers_without_the_cloud_and_the_cloud_check_sends_printers_to_fallback_when_no_dashboard_is_set()
        {
            using (var site = new WebHostSite())
            {
                var health = site.Send(HttpMethod.Get, "api/healthcheck", identified: false);
                var cloud = site.Send(HttpMethod.Get, "api/healthcheck/cloud", identified: false);
                var version = site.Send(HttpMethod.Get, "api/version", identified: false);

                Assert.Equal(HttpStatusCode.OK, health.StatusCode);
                Assert.Equal("*", health.Headers.GetValues("Access-Control-Allow-Origin").Single());
                Assert.Equal(444, (int)cloud.StatusCode);
                Assert.Equal("4.2.0.0", (string)JObject.Parse(version.Content.ReadAsStringAsync().Result)["Version"]);
            }
        }
    }

    public class NetworkFolderTests
    {
        [Fact]
        public void The_device_ui_lists_and_creates_folders_on_the_share_and_a_scan_routed_there_arrives_unchanged()
        {
            using (var share = new SambaShare())
            using (var site = new WebHostSite())
            using (var refused = new WebHostSite())
            {
                Directory.CreateDirectory(Path.Combine(share.Folder, "Archive"));
                File.WriteAllText(Path.Combine(share.Folder, "readme.txt"), "hello");
                site.Cloud.Settings["scanToNetworkFolderSettings"] = new JObject { ["networkPath"] = $@"\\{share.Address}\scans", ["userName"] = @"WORKGROUP\root", ["password"] = share.Password };
                refused.Cloud.Settings["scanToNetworkFolderSettings"] = new JObject { ["networkPath"] = $"smb://{share.Address}/scans", ["userName"] = "root", ["password"] = "wrong" };
                site.SignIn(Vendor.Hp);

                var listed = JArray.Parse(site.Send(HttpMethod.Get, "api/network/folder/get-elements").Content.ReadAsStringAsync().Result);
                var created = JObject.Parse(site.Send(HttpMethod.Post, "api/network/folder/create-folder", "{\"folderPath\":\"\",\"folderName\":\"Invoices\"}").Content.ReadAsStringAsync().Result);
                var scan = Enumerable.Range(0, 200000).Select(i => (byte)(i * 31 % 251)).ToArray();
                // A scan for the network folder, as the scanned data service hands it on.
                var temp = site.Resolve<ITemporaryFileStorageService>();
                var path = temp.SaveStreamAsync(new MemoryStream(scan), "job-1", ".pdf", site.CustomerId, site.AssetId).Result;
                site.Resolve<Func<Guid, IScanToNetworkHandler>>()(site.CustomerId).UploadNewFileFromStreams(new ScannedResponse
                {
                    fileName = "scan.pdf",
                    destinationType = DestinationType.NetworkFolder,
                    networkFolderData = new NetworkFolderAttributes { folderPath = (string)created["id"] }
                }, new List<string> { path }, null, site.CustomerId, site.AssetId, "alice@example.test", temp).Wait();
                var inside = JArray.Parse(site.Send(HttpMethod.Get, "api/network/folder/get-elements?folderPath=" + Uri.EscapeDataString((string)created["id"])).Content.ReadAsStringAsync().Result);
                var wrongPassword = refused.Send(HttpMethod.Get, "api/network/folder/get-elements");

                Assert.Equal(new[] { @"\Archive:True:", @"\readme.txt:False:5" }, listed.Select(e => $"{e["id"]}:{e["isFolder"]}:{e["size"]}"));
                Assert.Equal(@"\Invoices", (string)created["id"]);
                Assert.True(Directory.Exists(Path.Combine(share.Folder, "Invoices")));
                Assert.Equal(scan, File.ReadAllBytes(Path.Combine(share.Folder, "Invoices", "scan-001.pdf")));
                Assert.Equal(new[] { @"\Invoices\scan-001.pdf:200000" }, inside.Select(e => $"{e["id"]}:{e["size"]}"));
                // The module's 500 passes on to the end of the OWIN pipeline.
                Assert.Equal(HttpStatusCode.NotFound, wrongPassword.StatusCode);
                Assert.Contains(refused.Log.Errors, e => e.Contains("Error in connecting to SMB server") && e.Contains("STATUS_LOGON_FAILURE"));
            }
        }
    }
}
