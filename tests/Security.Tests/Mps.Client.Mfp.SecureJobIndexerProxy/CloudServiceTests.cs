using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Flurl.Http;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging.Abstractions;
using Mps.Client.Mfp.SecureJobIndexerProxy;
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Security.Tests.SecureJobIndexerProxy
{
    internal sealed class FixedServiceTokenProvider : IServiceClientTokenProvider
    {
        public Task<string> GetTokenAsync(Guid customerId, CancellationToken cancellationToken = default) => Task.FromResult("service-token-" + customerId);
    }

    internal static class SettingsServices
    {
        private sealed class CacheControl : ICacheControlEnvironment
        {
            public int SiteServiceCacheExpiryInSeconds => 60;

            public bool ShouldUseSlidingCacheExpiration => false;
        }

        /// <summary>
        /// The settings service as the site builds it, reading from the given data service; the
        /// environments it doesn't read on these paths are left out.
        /// </summary>
        public static SppSettingsService Create(IiMFPDataServiceClient dataClient, ICustomerIdResolver resolver, ILogProvider log)
        {
            var cache = new SiteServiceCache(NullLogger<SiteServiceCache>.Instance, new MemoryCache(new MemoryCacheOptions()), new CacheControl());
            return new SppSettingsService(resolver, new FixedServiceTokenProvider(), dataClient, log, cache,
                null, null, new TestSppEnvironment(), null, null, null, null, null, null);
        }
    }

    /// <summary>
    /// A small iMFP data service: per-asset job lists, release and delete, and device settings.
    /// </summary>
    internal sealed class ImfpDataService : IDisposable
    {
        private readonly ConcurrentDictionary<string, JObject> _jobs = new ConcurrentDictionary<string, JObject>();
        private readonly LoopbackServer _server;

        public ImfpDataService(bool pullPrintEnabled)
        {
            _server = new LoopbackServer((request, body) =>
            {
                var path = request.Url.AbsolutePath.Trim('/');
                Authorizations.Enqueue(request.Headers["Authorization"]);
                if (request.HttpMethod == "GET" && path == "jobs")
                {
                    var asset = request.QueryString["assetId"];
                    var items = _jobs.Where(j => (string)j.Value["assetId"] == asset).Select(j => j.Value).ToArray();
                    return (200, new JObject { ["items"] = new JArray(items), ["count"] = items.Length }.ToString());
                }
                if (request.HttpMethod == "GET" && path == "settings")
                {
                    return (200, new JObject { ["enablePullPrint"] = pullPrintEnabled }.ToString());
                }
                if (request.HttpMethod == "POST" && path == "jobs/Actions/Release")
                {
                    var release = JObject.Parse(body);
                    ReleaseRequests.Enqueue(release);
                    var released = release.GetValue("jobs", StringComparison.OrdinalIgnoreCase).Select(j => (string)((JObject)j).GetValue("identifier", StringComparison.OrdinalIgnoreCase)).Where(id => _jobs.ContainsKey(id)).ToArray();
                    return (200, new JObject { ["id"] = Guid.NewGuid().ToString(), ["releasedJobs"] = new JArray(released) }.ToString());
                }
                if (request.HttpMethod == "DELETE" && path.StartsWith("jobs/"))
                {
                    var id = path.Substring("jobs/".Length);
                    return _jobs.TryRemove(id, out _)
                        ? (204, "")
                        : (404, new JObject { ["errorCode"] = "JobNotFound", ["status"] = 404, ["userMessage"] = "The job does not exist.", ["adminMessage"] = "No job " + id }.ToString());
                }
                return (404, "");
            });
        }

        public ConcurrentQueue<JObject> ReleaseRequests { get; } = new ConcurrentQueue<JObject>();

        public ConcurrentQueue<string> Authorizations { get; } = new ConcurrentQueue<string>();

        public string BaseAddress => _server.BaseAddress;

        public void AddJob(Guid assetId, Guid jobId, JObject submittedOptions)
        {
            _jobs[jobId.ToString()] = new JObject
            {
                ["identifier"] = jobId.ToString(),
                ["documentName"] = "doc-" + jobId,
                ["assetId"] = assetId.ToString(),
                ["submittedOptions"] = submittedOptions
            };
        }

        public void Dispose() => _server.Dispose();
    }

    public class SppJobsServiceTests
    {
        private static readonly AccessToken UserToken = new AccessToken { AccessToken = "user-token" };

        private static SppJobsService JobsService(ImfpDataService imfp, Guid customerId, bool cloudAuthentication = false)
        {
            var log = new TestLogProvider();
            var dataClient = new iMFPDataServiceClient(new FlurlClient(imfp.BaseAddress));
            var resolver = new OnSiteCustomerIdResolver(new FixedCustomerIdProvider(customerId));
            return new SppJobsService(resolver, SettingsServices.Create(dataClient, resolver, log), dataClient,
                new TestSppEnvironment { UseCloudAuthentication = cloudAuthentication }, log);
        }

        [Fact]
        public async Task Listing_a_devices_jobs_gives_jobs_without_options_the_default_finishing()
        {
            using (var imfp = new ImfpDataService(pullPrintEnabled: true))
            {
                var assetId = Guid.NewGuid();
                Guid plain = Guid.NewGuid(), finished = Guid.NewGuid();
                imfp.AddJob(assetId, plain, null);
                imfp.AddJob(assetId, finished, new JObject { ["finishing"] = new JObject { ["copies"] = 3, ["duplex"] = "None", ["mono"] = true } });
                imfp.AddJob(Guid.NewGuid(), Guid.NewGuid(), null);

                var jobs = (await JobsService(imfp, Guid.NewGuid()).GetAllJobsAsync(UserToken, assetId)).Items.ToList();

                Assert.Equal(2, jobs.Count);
                var defaulted = jobs.Single(j => j.Identifier == plain.ToString()).SubmittedOptions.Finishing;
                Assert.Equal(1, defaulted.Copies);
                Assert.Equal("LongEdge", defaulted.Duplex);
                Assert.False(defaulted.Mono);
                Assert.Equal(3, jobs.Single(j => j.Identifier == finished.ToString()).SubmittedOptions.Finishing.Copies);
                Assert.Contains("Bearer user-token", imfp.Authorizations);

                // With cloud authentication the jobs come back as the service sent them.
                var cloudJobs = (await JobsService(imfp, Guid.NewGuid(), cloudAuthentication: true).GetAllJobsAsync(UserToken, assetId)).Items;
                Assert.Null(cloudJobs.Single(j => j.Identifier == plain.ToString()).SubmittedOptions);
            }
        }

        [Fact]
        public async Task Releasing_jobs_asks_for_download_only_where_the_vendor_and_the_device_profile_allow_pull_print()
        {
            using (var imfp = new ImfpDataService(pullPrintEnabled: true))
            {
                var assetId = Guid.NewGuid();
                var jobId = Guid.NewGuid();
                imfp.AddJob(assetId, jobId, null);
                var service = JobsService(imfp, Guid.NewGuid());

                var release = await service.ReleaseJobsAsync(UserToken,
                    new ReleaseJobsRequest { AssetId = assetId, IsDownload = false, Jobs = new[] { new ReleaseJobRequest { Identifier = jobId.ToString() } } }, "hp");
                await service.ReleaseJobsAsync(UserToken,
                    new ReleaseJobsRequest { AssetId = assetId, IsDownload = true, Jobs = new[] { new ReleaseJobRequest { Identifier = jobId.ToString() } } }, "xerox");

                Assert.Equal(new[] { jobId }, release.ReleasedJobs);
                var sent = imfp.ReleaseRequests.ToArray();
                Assert.True((bool)sent[0].GetValue("isDownload", StringComparison.OrdinalIgnoreCase));
                Assert.False((bool)sent[1].GetValue("isDownload", StringComparison.OrdinalIgnoreCase));
                Assert.Contains("Bearer service-token-", string.Join(" ", imfp.Authorizations));
            }
        }

        [Fact]
        public async Task Deleting_a_job_the_service_does_not_know_fails_with_its_error()
        {
            using (var imfp = new ImfpDataService(pullPrintEnabled: false))
            {
                var assetId = Guid.NewGuid();
                var jobId = Guid.NewGuid();
                imfp.AddJob(assetId, jobId, null);
                var service = JobsService(imfp, Guid.NewGuid());

                await service.DeleteJobByIdAsync(UserToken, jobId);
                var error = await Assert.ThrowsAsync<MFPDataServiceException>(() => service.DeleteJobByIdAsync(UserToken, jobId));

                Assert.Equal("JobNotFound", error.Error.ErrorCode);
                Assert.Empty((await service.GetAllJobsAsync(UserToken, assetId)).Items);
            }
        }
    }

    public class SecurePrintDashboardPollerTests
    {
        private sealed class SettingsListener : ISettingsChangeSubscriber
        {
            public int NotifiedAll;

            public void Notify(Guid customerID)
            {
            }

            public void NotifyAll() => Interlocked.Increment(ref NotifiedAll);
        }

        [Fact]
        public async Task The_poller_follows_the_dashboards_failover_mode_and_tells_the_settings_listeners()
        {
            var mode = "\"Forced\"";
            using (var dashboard = new LoopbackServer((request, body) =>
                request.Url.AbsolutePath.EndsWith("/state/environmentSecurePrintFailoverMode") ? (mode == null ? 500 : 200, mode ?? "unhealthy") : (404, "")))
            {
                var log = new TestLogProvider();
                var environment = new TestSppEnvironment { SecurePrintDashboardUri = dashboard.BaseAddress };
                var builder = new ContainerBuilder();
                builder.RegisterModule<SecureJobIndexerProxyAutofacModule>();
                builder.RegisterInstance(log).As<ILogProvider>();
                builder.RegisterInstance(environment).As<ISecurePullPrintEnvironment>();

                using (var container = builder.Build())
                {
                    var resolver = new OnSiteCustomerIdResolver(new FixedCustomerIdProvider(Guid.NewGuid()));
                    var settings = SettingsServices.Create(new iMFPDataServiceClient(new FlurlClient(dashboard.BaseAddress)), resolver, log);
                    var listener = new SettingsListener();
                    settings.RegisterSubscriber(listener);

                    var poller = new SecurePrintDashboardPoller(log, container.Resolve<ICloudHealthService>(), environment, settings, pollingDelayMS: 50);
                    poller.Start();

                    await Until(() => listener.NotifiedAll == 1);
                    Assert.True(environment.SecurePrintFailoverForced);

                    mode = "\"None\"";
                    await Until(() => listener.NotifiedAll == 2);
                    Assert.False(environment.SecurePrintFailoverForced);

                    // A dashboard that answers with an error counts as a reason to fail over.
                    mode = null;
                    await Until(() => listener.NotifiedAll == 3);
                    Assert.True(environment.SecurePrintFailoverForced);
                }
            }
        }

        [Fact]
        public async Task A_dashboard_that_answers_with_an_error_is_reported_unhealthy()
        {
            using (var dashboard = new LoopbackServer((request, body) => (500, "unhealthy")))
            {
                var builder = new ContainerBuilder();
                builder.RegisterModule<SecureJobIndexerProxyAutofacModule>();
                builder.RegisterInstance(new TestLogProvider()).As<ILogProvider>();
                builder.RegisterInstance(new TestSppEnvironment { SecurePrintDashboardUri = dashboard.BaseAddress }).As<ISecurePullPrintEnvironment>();

                using (var container = builder.Build())
                {
                    Assert.False(await container.Resolve<ICloudHealthService>().IsHealthy());
                }
            }
        }

        private static async Task Until(Func<bool> condition)
        {
            var deadline = DateTime.UtcNow.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < deadline, "the poller did not react in time");
                await Task.Delay(20);
            }
        }
    }

    public class ServiceClientTracingTests
    {
        [Fact]
        public void A_traced_request_is_logged_without_its_authorization_header()
        {
            var log = new TestLogProvider();
            var builder = new ContainerBuilder();
            builder.RegisterModule<SecureJobIndexerProxyAutofacModule>();
            builder.RegisterInstance(log).As<ILogProvider>();
            using (var container = builder.Build())
            {
                var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, "https://imfp.example/jobs");
                request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", "user-token");

                container.Resolve<ServiceClientTracingLogAdapter>().SendRequest("1", request);

                var line = ((TestLogger)log.Deployment).Lines.Single();
                Assert.Contains("GET https://imfp.example/jobs", line);
                Assert.DoesNotContain("user-token", line);
            }
        }
    }
}
