using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using ElteLix.Mps.Client.Mfp.EWSBrowser;
using ElteLix.Mps.Client.Mfp.Hp.Deployment;
using ElteLix.Mps.Client.Mfp.Interfaces;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.Canon.Deployment;
using Mps.Client.Mfp.Deployment;
using Mps.Client.Mfp.Lexmark.Deployment;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Solvimex.Deployment;
using Security.Tests.RicohDeployment;
using Security.Tests.SecureJobIndexerProxy;
using Security.Tests.SignalRHost;
using Security.Tests.WebHost;
using Xunit;

namespace Security.Tests.Deployment
{
    /// <summary>
    /// MfpDeployment.svc with the vendors' own deployment modules (HP, Solvimex, Canon, Lexmark with
    /// its EWS browser) and the commons module, opened as the start opens it and called over WCF on
    /// 127.0.0.1; the Canon and Lexmark printers are pages of the tests' own on 127.0.0.1.
    /// </summary>
    public class VendorDeploymentTests : IDisposable
    {
        private readonly IContainer _container;
        private readonly ChannelFactory<IMfpDeployment> _factory;
        private readonly IMfpDeployment _service;

        public VendorDeploymentTests()
        {
            var builder = DeploymentHost.Builder(out var address);
            builder.RegisterModule<CommonsAutofacModule>();
            builder.RegisterModule<HpDeploymentAutofacModule>();
            builder.RegisterModule<SolvimexDeploymentAutofacModule>();
            builder.RegisterModule<CanonDeploymentAutofacModule>();
            builder.RegisterModule<LexmarkDeploymentAutofacModule>();
            builder.RegisterModule<EWSBrowserAutofacModule>();
            builder.RegisterInstance(new Fake<Mps.Client.Mfp.Service.Commons.Interfaces.ISppSettingsService>().Object).As<Mps.Client.Mfp.Service.Commons.Interfaces.ISppSettingsService>();
            builder.RegisterInstance(new Fake<IConfigurationReader>().Object).As<IConfigurationReader>();
            var settings = new SiteSettings();
            settings["DeploymentServiceAddress"] = address;
            settings["BaseUrl"] = "http://127.0.0.1:9/";
            settings.RegisterIn(builder);
            builder.RegisterInstance(new FixedCustomerIdProvider(Guid.NewGuid())).As<ICustomerIdProvider>();
            builder.RegisterInstance(new ProgressRecorder()).As<IGlobalSettingsClient>();
            builder.RegisterInstance(new Fake<ILocalEnvironmentAgent>().Object).As<ILocalEnvironmentAgent>();
            builder.RegisterInstance(new SiteLog()).As<Mps.Client.Mfp.Service.Commons.Interfaces.ILogProviderStandIn>();
            _container = builder.Build();
            DeploymentHost.StartServiceHosts(_container);
            _factory = new ChannelFactory<IMfpDeployment>(new BasicHttpBinding(), new EndpointAddress(address));
            _service = _factory.CreateChannel();
        }

        public void Dispose()
        {
            _factory.Abort();
            _container.Dispose();
        }

        private static Dictionary<string, string> Device(string make, string address = "127.0.0.1:9") => new Dictionary<string, string>
        {
            ["DeviceMake"] = make, ["DeviceAddress"] = address, ["DeviceId"] = Guid.NewGuid().ToString(), ["DeviceUsername"] = "admin", ["DevicePassword"] = "secret"
        };

        [Fact]
        public void Device_checks_are_answered_by_the_HP_and_Solvimex_handlers()
        {
            var hp = _service.PreRequisites(Device("Hewlett-Packard"), out CheckPrerequisitesResult hpCheck);
            var solvimex = _service.IsInstalled(Device("Solvimex"), out CheckInstallResult solvimexCheck);

            Assert.False(hp.Value);
            Assert.Equal("[127.0.0.1:9] Error Checking password", hpCheck.Error);
            Assert.False(solvimex.Value);
            Assert.Equal("SolvimexDeviceSetupHandler.CheckInstall method not implemented", solvimexCheck.Error);
        }

        [Fact]
        public void A_Canon_install_signs_in_at_the_printer_in_Chrome()
        {
            var requests = new ConcurrentQueue<string>();
            var port = DeploymentHost.FreePort();
            var printer = new HttpListener();
            printer.Prefixes.Add($"http://127.0.0.1:{port}/");
            printer.Start();
            Task.Run(() =>
            {
                var page = Encoding.UTF8.GetBytes("<html><body><form onsubmit=\"return false;\"><input name=\"userID\"><input name=\"password\" type=\"password\"><input type=\"submit\"></form></body></html>");
                while (true)
                {
                    var context = printer.GetContext();
                    requests.Enqueue(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                    context.Response.OutputStream.Write(page, 0, page.Length);
                    context.Response.Close();
                }
            });
            try
            {
                var install = _service.Install(Device("Canon", "127.0.0.1:" + port), out InstallResult result);

                // The browser opens the printer at its network address and signs in; this printer has no portal after it.
                Assert.False(install.Success);
                Assert.Contains("GET /", requests);
                Assert.Contains(".App2_2", result.Error);
            }
            finally
            {
                printer.Close();
                Browsers.EndLeftOver();
            }
        }

        [Fact]
        public void A_Lexmark_install_signs_in_at_the_printer_in_Chrome_and_reports_refused_credentials()
        {
            string Page(string error) => "<html><body><div id=\"dropdownArea\"><div></div><div></div></div><div id=\"loginclickarea\"><span>Sign in</span></div>" +
                "<form onsubmit=\"var r = new XMLHttpRequest(); r.open('POST', '/login', false); r.send(new FormData(this)); document.open(); document.write(r.responseText); document.close(); return false;\">" +
                "<div id=\"LoginMethod\"><div><div></div><div><select><option>option</option></select></div></div></div>" +
                "<div id=\"LoginUsername\"><div><div></div><div><input name=\"user\"></div></div></div><div id=\"LoginPassword\"><div><div></div><div><input name=\"password\"></div></div></div>" +
                $"<div id=\"LoginSubmit\"><div><button type=\"submit\">Sign in</button></div></div><div id=\"LoginErrorMessage\"><div><div>{error}</div></div></div></form></body></html>";
            using (var printer = new XeroxDeployment.FakeXeroxDevice(request => request.Path == "/login" ? Page("Wrong password") : Page("")))
            {
                var install = _service.Install(Device("Lexmark", "127.0.0.1:" + printer.Port), out InstallResult result);

                Assert.False(install.Success);
                Assert.Equal("The device administrator user name or password is incorrect.", result.Error);
                Assert.Contains(printer.Requests, r => r.Path == "/login" && r.Body.Contains("secret"));
            }
        }
    }
}
