using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using System.Web.Http;
using Autofac;
using Autofac.Integration.WebApi;
using ElteLix.Mps.Client.Mfp.Web.Commons.Middleware;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Owin.Hosting;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Xunit;

namespace Security.Tests.ServiceCommons
{
    [RoutePrefix("api")]
    public class CommonsProbeController : ApiController
    {
        [HttpGet, Route("auth/probe")]
        public string Auth() => "auth";

        [HttpGet, Route("authsession/probe")]
        public string AuthSession() => "session";

        [HttpGet, Route("auth/jobs/{id}")]
        public string Job(string id) => id;
    }

    /// <summary>
    /// The vendor auth APIs' start-up pipeline (WebApiStartup over OWIN on 127.0.0.1) with the
    /// throttling, attestation-token and client-version handlers in front of a controller.
    /// </summary>
    public class WebApiPipelineTests
    {
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private sealed class Host : IDisposable
        {
            private readonly IDisposable _server;
            private readonly IContainer _container;

            public Host(params DelegatingHandler[] handlers)
            {
                var builder = new ContainerBuilder();
                builder.RegisterApiControllers(typeof(CommonsProbeController).Assembly);
                builder.RegisterType<CompressionSettings>();
                builder.RegisterType<OwinCompression>();
                _container = builder.Build();

                var startup = new WebApiStartup(typeof(CommonsProbeController), new List<DelegatingHandler>(handlers))
                {
                    Config = new HttpConfiguration(),
                    container = _container
                };
                BaseAddress = $"http://127.0.0.1:{FreePort()}/";
                _server = WebApp.Start(new StartOptions(BaseAddress), startup.Configuration);
                Client = new HttpClient { BaseAddress = new Uri(BaseAddress) };
            }

            public string BaseAddress { get; }

            public HttpClient Client { get; }

            public HttpResponseMessage Get(string path, params (string name, string value)[] headers)
            {
                var request = new HttpRequestMessage(HttpMethod.Get, path);
                foreach (var header in headers)
                {
                    request.Headers.TryAddWithoutValidation(header.name, header.value);
                }
                return Client.SendAsync(request).GetAwaiter().GetResult();
            }

            public void Dispose()
            {
                Client.Dispose();
                _server.Dispose();
                _container.Dispose();
            }
        }

        [Fact]
        public void Requests_to_the_auth_endpoint_over_the_per_minute_limit_are_refused()
        {
            var throttle = new WebApiThrottlingHandler(new ThrottlingEnvironment { AllowedConnectionsPerMinute = 2 },
                new WebApiThrottleLogger(NullLogger<WebApiThrottleLogger>.Instance));
            using (var host = new Host(throttle))
            {
                Assert.Equal(HttpStatusCode.OK, host.Get("api/auth/probe").StatusCode);
                Assert.Equal("\"auth\"", host.Get("api/auth/probe").Content.ReadAsStringAsync().Result);
                var refused = host.Get("api/auth/probe");
                Assert.Equal((HttpStatusCode)429, refused.StatusCode);
                Assert.Contains("Too many requests", refused.Content.ReadAsStringAsync().Result);

                // The session endpoint is whitelisted although its path contains "api/auth".
                for (int i = 0; i < 3; i++)
                {
                    Assert.Equal(HttpStatusCode.OK, host.Get("api/authsession/probe").StatusCode);
                }
            }
        }

        [Fact]
        public void The_conditional_attestation_handler_refuses_missing_or_invalid_tokens_only_when_required()
        {
            var settings = new AttestationSettings { Required = true };
            var handler = new ConditionalWebApiAttestationTokenHandler(settings, new SingleTokenValidator(),
                NullLogger<ConditionalWebApiAttestationTokenHandler>.Instance, new CommonMetrics());
            using (var host = new Host(handler))
            {
                Assert.Equal(HttpStatusCode.Unauthorized, host.Get("api/auth/probe").StatusCode);
                Assert.Equal(HttpStatusCode.Unauthorized, host.Get("api/auth/probe", ("X-Evritro-AttestationToken", "forged")).StatusCode);
                Assert.Equal(HttpStatusCode.OK, host.Get("api/auth/probe", ("X-Evritro-AttestationToken", SingleTokenValidator.ValidToken)).StatusCode);
                var basic = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("asset-1:" + SingleTokenValidator.ValidToken));
                Assert.Equal(HttpStatusCode.OK, host.Get("api/auth/probe", ("Authorization", basic)).StatusCode);
                // Waived path: no token needed.
                Assert.Equal(HttpStatusCode.OK, host.Get("api/authsession/probe").StatusCode);

                settings.Required = false;
                Assert.Equal(HttpStatusCode.OK, host.Get("api/auth/probe").StatusCode);
            }
        }

        [Fact]
        public void A_protected_route_needs_a_token_even_when_its_id_holds_a_waived_word()
        {
            var handler = new WebApiAttestationTokenHandler(new SingleTokenValidator(),
                NullLogger<WebApiAttestationTokenHandler>.Instance, new CommonMetrics());
            using (var host = new Host(handler))
            {
                Assert.Equal(HttpStatusCode.Unauthorized, host.Get("api/auth/jobs/mockup-scan").StatusCode);
                Assert.Equal(HttpStatusCode.OK, host.Get("api/auth/jobs/mockup-scan", ("X-Evritro-AttestationToken", SingleTokenValidator.ValidToken)).StatusCode);
            }
        }

        [Fact]
        public void The_version_handler_checks_the_client_application_version_header()
        {
            var logs = new SilentLogProvider();
            var handler = new WebApiVersionHandler(logs, new AppVersionResolver(logs, new ExecutionEnvironment()),
                new Mps.Client.Mfp.Service.Commons.Localization.StringLocalizer(new CynoLor.ResourceResolver("en-US", new Dictionary<string, string>())));
            const string header = "X-Evritro-ClientApplicationVersion";
            using (var host = new Host(handler))
            {
                var missing = host.Get("api/auth/probe");
                Assert.Equal(HttpStatusCode.Conflict, missing.StatusCode);
                Assert.Contains("This device must be reset before it can be used.", missing.Content.ReadAsStringAsync().Result);
                Assert.Equal(HttpStatusCode.OK, host.Get("api/auth/probe", (header, "4.2.0.0")).StatusCode);
                // Versions up to the last one that needs a user reset get a reset; later ones a reload.
                Assert.Equal(HttpStatusCode.Conflict, host.Get("api/auth/probe", (header, "3.29.6.0")).StatusCode);
                Assert.Equal(HttpStatusCode.ResetContent, host.Get("api/auth/probe", (header, "4.1.0.0")).StatusCode);
                Assert.Equal(HttpStatusCode.OK, host.Get("api/authsession/probe").StatusCode);
            }
        }
    }
}
