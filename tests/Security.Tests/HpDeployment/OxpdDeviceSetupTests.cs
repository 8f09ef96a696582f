using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Autofac;
using ElteLix.Mfp.Utils.Oxpd.Implementation;
using ElteLix.Mps.Client.Mfp.Hp.Deployment;
using ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using OXPd.Service.Statistics;
using Security.Tests.HpAuth;
using Security.Tests.SecureJobIndexerProxy;
using Xunit;

namespace Security.Tests.HpDeployment
{
    /// <summary>
    /// HP provisioning (G3) against an OXPd device the test runs on 127.0.0.1: the discovery tree
    /// and the SOAP services, keeping registered statistics agents, or refusing the password.
    /// </summary>
    public class OxpdDeviceSetupTests
    {
        private sealed class OxpdDevice : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            private readonly bool _refusePassword;
            public readonly List<XElement> Registered = new List<XElement>();
            public readonly List<string> Calls = new List<string>();
            public string Authorization;

            public OxpdDevice(bool refusePassword)
            {
                _refusePassword = refusePassword;
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                _listener.Prefixes.Add(Address + "/");
                _listener.Start();
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public string Address { get; }

            private void Serve()
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = _listener.GetContext(); } catch { return; }
                    var response = context.Response;
                    string answer;
                    if (context.Request.HttpMethod == "GET")
                    {
                        answer = "<discoveryTree><feature resourceType=\"OXPd:Statistics\" majorRevision=\"1\" minorRevision=\"1.1\" " +
                                 "resourceURI=\"/hp/device/webservices/OXPd/StatisticsService\" /></discoveryTree>";
                    }
                    else if (_refusePassword)
                    {
                        response.StatusCode = 401;
                        answer = "";
                    }
                    else
                    {
                        Authorization = context.Request.Headers["Authorization"];
                        var operation = XDocument.Load(context.Request.InputStream).Root.Elements().First().Elements().First();
                        Calls.Add(operation.Name.LocalName);
                        if (operation.Name.LocalName == "RegisterStatisticsAgent")
                        {
                            Registered.Add(operation.Elements().First());
                        }
                        var result = operation.Name.LocalName == "GetStatisticsAgentRecords"
                            ? "<GetStatisticsAgentRecordsResult>" + string.Concat(Registered.Select(r => new XElement("StatisticsAgentRecord", r.Elements()).ToString())) + "</GetStatisticsAgentRecordsResult>"
                            : "";
                        answer = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><" + operation.Name.LocalName +
                                 "Response xmlns=\"" + operation.Name.NamespaceName + "\">" + result + "</" + operation.Name.LocalName + "Response></s:Body></s:Envelope>";
                    }
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    response.ContentType = "text/xml";
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                    response.Close();
                }
            }

            public void Dispose() => _listener.Close();
        }

        [Fact]
        public void Registering_the_statistics_agent_sends_the_record_with_the_admin_credentials_and_reads_it_back()
        {
            using (var device = new OxpdDevice(refusePassword: false))
            {
                var manager = new DeviceManager(new Device { Address = device.Address, Username = "admin", Password = "secret" });
                var record = new StatisticsAgentRecord { id = "a4d0db94-23e4-43a1-a104-99eaafe06ef1", serverContextId = "ctx" };
                record.statisticsAgent.uri = "https://site:4321/hp/StatisticsAgentService/StatisticsAgentService.svc";

                var result = manager.RegisterStatisticsAgent(record, out var isRegistered);

                Assert.True(result.Success, result.Error);
                Assert.True(isRegistered);
                Assert.Equal(new[] { "GetStatisticsAgentRecords", "RegisterStatisticsAgent", "GetStatisticsAgentRecords" }, device.Calls);
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("admin:secret")), device.Authorization);
                var sent = Assert.Single(device.Registered);
                Assert.Equal(record.id, (string)sent.Elements().First(e => e.Name.LocalName == "id"));
                Assert.Equal(record.statisticsAgent.uri, (string)sent.Descendants().First(e => e.Name.LocalName == "uri"));
            }
        }

        [Fact]
        public void A_refused_password_and_an_unreachable_device_are_reported_as_such()
        {
            using (var device = new OxpdDevice(refusePassword: true))
            {
                var result = new DeviceManager(new Device { Address = device.Address, Password = "wrong" }).IsDeviceAdminPasswordCorrect(out var correct);

                Assert.False(correct);
                Assert.StartsWith("An incorrect password was entered", result.Error);
            }

            var unreachable = new DeviceManager(new Device { Address = "http://127.0.0.1:9", Password = "pw" }).IsDeviceAdminPasswordCorrect(out var reached);

            Assert.False(reached);
            Assert.False(unreachable.Success);
            Assert.IsType<OXPd.Common.TranslatorException>(unreachable.Exception);
        }

        [Fact]
        public void The_server_settings_validate_only_while_the_authentication_service_answers_as_available()
        {
            var status = 200;
            using (var service = new LoopbackServer((request, body) => (status, "")))
            {
                var builder = new ContainerBuilder();
                builder.RegisterModule<HpDeploymentAutofacModule>();
                builder.RegisterInstance(new TestLogProvider()).As<ILogProvider>();
                builder.RegisterInstance(new HpSiteEnvironment { BaseUrl = service.BaseAddress }).AsImplementedInterfaces();
                builder.RegisterInstance(new FixedCustomerIdProvider(Guid.NewGuid())).As<ICustomerIdProvider>();
                using (var container = builder.Build())
                {
                    var details = container.Resolve<IHpDeviceSetupDetails>(new TypedParameter(typeof(IDictionary<string, string>),
                        new Dictionary<string, string> { ["DeviceAddress"] = "127.0.0.1", ["DevicePassword"] = "secret" }));
                    var validator = container.Resolve<IHpSettingsValidator>();

                    Assert.True(validator.ValidateServerSettings(details));

                    status = 204;
                    Assert.False(validator.ValidateServerSettings(details));
                }
            }
        }
    }
}
