using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Threading.Tasks;
using System.Xml.Linq;
using Autofac;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Xerox.Deployment;
using Mps.Client.Mfp.Xerox.Deployment.Implementation;
using Device = Mps.Client.Mfp.Xerox.Deployment.Implementation.Device;
using Mps.Client.Mfp.Xerox.Utils;
using Mps.Client.Mfp.Xerox.Utils.Implementation.XeroxSetting;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using Xunit;

namespace Security.Tests.XeroxDeployment
{
    /// <summary>
    /// Provisioning a device (G5) against a device on 127.0.0.1 that serves the SOAP web services
    /// and the JBA endpoints over HTTPS; SNMP settings go to a recording fake.
    /// </summary>
    public class XeroxProvisioningTests
    {
        private const string DeviceConfigNs = "http://www.xerox.com/webservices/office/device_configuration/1";
        private const string CuiNs = "http://www.xerox.com/webservices/office/cuiregistration/1";
        private const string UiNs = "http://xml.namespaces.xerox.com/enterprise/XConfig-UI/1";
        private const string AccessNs = "http://www.xerox.com/webservices/office/accessconfig/1";
        private const string SecurityNs = "http://xml.namespaces.xerox.com/enterprise/XConfig-Security/1";
        private const string WsseNs = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private const string BaseUrl = "https://siteservice.test:4321/";

        private static readonly string DeviceId = Guid.NewGuid().ToString();
        private readonly List<string> _snmpSets = new List<string>();

        /// <summary>Answers like a device with nothing registered whose home pathway is "Copy".</summary>
        private static string Answer(FakeXeroxDevice.Request request)
        {
            if (request.Soap == null)
                return request.Path.EndsWith("purge") ? "0" : string.Empty;

            switch (request.Operation.Name.LocalName)
            {
                case "GetDeviceInformationRequest":
                    var info = "<DeviceInformation><device><model>Test MFP 100</model></device><version>" +
                               "<accessConfigWS><majorVersion>1</majorVersion><minorVersion>2</minorVersion><revision>0</revision></accessConfigWS>" +
                               "<uiConfigWS><majorVersion>1</majorVersion><minorVersion>1</minorVersion><revision>0</revision></uiConfigWS>" +
                               "<eipSoftware><majorVersion>4</majorVersion><minorVersion>2</minorVersion><revision>0</revision></eipSoftware></version>" +
                               "<EIP><EIPBrowsers><EIPBrowsersSupported>thirdGenEIPBrowser</EIPBrowsersSupported></EIPBrowsers></EIP></DeviceInformation>";
                    return Element(DeviceConfigNs, "GetDeviceInformationResponse", new XElement(XName.Get("Information", DeviceConfigNs), info));
                case "ListRegistrationsRequest":
                    return Element(CuiNs, "ListRegistrationsResponse");
                case "PutRegistrationRequest":
                    return Element(CuiNs, "PutRegistrationResponse", new XElement(XName.Get("Checksum", CuiNs), 4711));
                case "GetPathwayDefaultApplicationRequest":
                    return Element(UiNs, "GetPathwayDefaultApplicationResponse", new XElement(XName.Get("Application", UiNs), new XElement(XName.Get("Name", UiNs), "Copy")));
                case "GetAccountingMethodConfigurationRequest":
                    var config = "<AccountingMethodConfigurationPayload xmlns=\"" + AccessNs + "\"><AccountingMethods><JBA><AccountingMethodInfoReadOnly supportsJobLimits=\"false\" /></JBA></AccountingMethods></AccountingMethodConfigurationPayload>";
                    return Element(AccessNs, "GetAccountingMethodConfigurationResponse", new XElement(XName.Get("AccessConfigSchema_AccountingMethodConfigurationPayload", AccessNs), config));
                case "GetAccessConfigurationRequest":
                    var access = "<AccessConfigurationPayload xmlns=\"" + AccessNs + "\"><Scanning><RemoteStartEnabled>true</RemoteStartEnabled></Scanning>" +
                                 "<Timers><JobHoldTimeout>0</JobHoldTimeout></Timers><Weblets><InstallAndUpdateAllowed>AllUsers</InstallAndUpdateAllowed></Weblets>" +
                                 "<Pathways><Pathway><PathwayName>Services</PathwayName><AccessType>Open</AccessType></Pathway></Pathways>" +
                                 "<RemoteUI><RemoteUIEnabled>AllUsers</RemoteUIEnabled></RemoteUI></AccessConfigurationPayload>";
                    return Element(AccessNs, "GetAccessConfigurationResponse", new XElement(XName.Get("AccessConfigSchema_AccessConfigurationPayload", AccessNs), access));
                case "GetSSLStatusRequest":
                    return Element(SecurityNs, "GetSSLStatusResponse", new XElement(XName.Get("ResponseData", SecurityNs), true));
                case "ListRootCertificatesRequest":
                    return Element(SecurityNs, "ListRootCertificatesResponse", new XElement(XName.Get("Names", SecurityNs)));
                default:
                    return string.Empty;
            }
        }

        private static string Element(string ns, string name, params object[] content) => new XElement(XName.Get(name, ns), content).ToString();



        private static IDictionary<string, string> SetupDetails() => new Dictionary<string, string>
        {
            ["DeviceAddress"] = "127.0.0.1",
            ["DeviceId"] = DeviceId,
            ["CustomerId"] = Guid.NewGuid().ToString(),
            ["DeviceUsername"] = "admin",
            ["DevicePassword"] = "secret",
            ["WorkflowCard"] = "on",
            ["WorkflowCredentials"] = "on",
            ["SecureAssetToken"] = "a1b2c3d4",
        };

        private ISnmpClient Snmp(FakeXeroxDevice device) => Fake<ISnmpClient>.Create((m, a) =>
        {
            if (m.Name.StartsWith("set"))
            {
                lock (_snmpSets) _snmpSets.Add(m.Name + "(" + string.Join(",", a) + ")");
                return true;
            }
            switch (m.Name)
            {
                case "getHttpsPortNumber": a[0] = device.Port; return true;
                case "getHttpPortNumber": a[0] = 80; return true;
                case "getDeviceLanguage": a[0] = "en-US"; return true;
                case "getDateTime": a[0] = DateTime.UtcNow; return true;
                case "getLocalLogin":
                case "getAllowAuthCodeSetting": a[0] = "0"; return true;
                case "getPreventDeviceUseWithoutCardReader":
                case "getEmbeddedCardReaderEnabled": a[0] = 0; return true;
                default:
                    if (m.Name.StartsWith("get")) a[0] = 1;
                    return true;
            }
        });

        private ContainerBuilder Container(FakeXeroxDevice device, List<string> credentialCalls = null)
        {
            var folder = Path.Combine(Path.GetTempPath(), "xerox-deploy-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "defaultJBAConfig.txt"), "jba-enabled = true");
            File.WriteAllText(Path.Combine(folder, "RequireReboot.xml"), "<Models><Model>Other MFP</Model></Models>");
            Directory.CreateDirectory(AppDataLocator.GetFile(Vendor.None, "Certificates"));

            var log = Fake<ILogger>.Create();
            var builder = new ContainerBuilder();
            builder.RegisterModule<XeroxDeploymentAutofacModule>();
            builder.RegisterInstance(Fake<ILogProvider>.Create((m, a) => log));
            builder.RegisterInstance(Fake<IXeroxEnvironment>.Create((m, a) =>
                m.Name == "get_DefaultJbaConfigFilePath" ? Path.Combine(folder, "defaultJBAConfig.txt") :
                m.Name == "get_RequireRebootDeviceFilePath" ? Path.Combine(folder, "RequireReboot.xml") : Path.Combine(folder, "MasterConfig.xml")));
            builder.RegisterInstance(Fake<IWebServiceEnvironment>.Create((m, a) => m.Name == "get_BaseUrl" ? BaseUrl : null));
            builder.RegisterType<XeroxSetting>().As<IXeroxSetting>().SingleInstance();
            builder.RegisterInstance(Fake<CynoLor.IResourceResolver>.Create((m, a) => m.Name == "SanitizeCulture" ? CultureInfo.InvariantCulture : null));
            builder.RegisterInstance(Fake<ICustomerIdResolver>.Create((m, a) => Task.FromResult(Guid.NewGuid())));
            builder.RegisterInstance(Fake<ICustomerIdProvider>.Create((m, a) => Guid.NewGuid()));
            builder.RegisterInstance(Fake<IDeploymentEnvironment>.Create());
            builder.RegisterInstance(Fake<IGlobalSettingsClient>.Create());
            builder.RegisterInstance(Fake<ISppSettingsService>.Create((m, a) =>
                m.Name == "GetJobCostingEnabledAsync" ? Task.FromResult(false) :
                m.Name == "GetDeviceAdminCredentialsAsync" ? (object)Task.FromResult(new SecurePrinterAdminCredentials
                {
                    XeroxData = new XeroxExtraData { HttpPort = 80, HttpsPort = device.Port, Snmp = new SnmpV3 { AuthenticationProtocol = "SHA", PrivacyProtocol = "AES128" } }
                }) : null));
            builder.RegisterInstance(Fake<ISppDeploymentService>.Create((m, a) =>
            {
                credentialCalls?.Add(m.Name);
                return m.Name == "GetPrinterCredentials" ? new PrinterCredentialsResponse { PrinterCredentials = new List<PrinterCredential>() } : null;
            }));
            builder.RegisterInstance<Func<string, string, ISnmpClient>>((ip, pass) => Snmp(device));
            return builder;
        }

        private Device NewDevice(IContainer container) =>
            (Device)container.Resolve<Func<Mps.Client.Mfp.Xerox.Deployment.Interface.IXeroxDeviceSetupDetails, Mps.Client.Mfp.Xerox.Deployment.Interface.IDevice>>()(
                container.Resolve<Func<IDictionary<string, string>, Mps.Client.Mfp.Xerox.Deployment.Interface.IXeroxDeviceSetupDetails>>()(SetupDetails()));

        private static string PayloadOf(FakeXeroxDevice.Request request) => request.Operation.Elements().Single().Value;

        [Fact]
        public void Manage_registers_the_release_app_sends_the_username_token_and_configures_jba_access_and_convenience_auth()
        {
            using (var device = new FakeXeroxDevice(Answer))
            using (var container = Container(device).Build())
            {
                var managed = NewDevice(container).Manage(out var message);

                Assert.True(managed, message);

                var put = device.Calls("PutRegistrationRequest").Single();
                Assert.Equal("admin", put.Security.Descendants(XName.Get("Username", WsseNs)).Single().Value);
                var password = put.Security.Descendants(XName.Get("Password", WsseNs)).Single();
                Assert.Equal("secret", password.Value);
                Assert.EndsWith("#PasswordText", (string)password.Attribute("Type"));
                var entry = put.Operation.Element(XName.Get("entry", CuiNs));
                Assert.Equal(BaseUrl + "?token=" + WebUtility.UrlEncode(DeviceId) + "&vendorApi=L3hlcm94Lw==&vendor=xerox", entry.Element(XName.Get("Url", CuiNs)).Value);
                Assert.Equal("thirdGenEIPBrowser", put.Operation.Element(XName.Get("BrowserType", CuiNs)).Value);
                Assert.Null(device.Calls("GetDeviceInformationRequest").Single().Security);

                var pathways = device.Calls("SetPathwayDefaultApplicationRequest").Select(r => r.Operation.Descendants(XName.Get("Name", UiNs)).Last().Value).ToList();
                Assert.Equal(new[] { "Services Home", "Secure Print" }, pathways);

                var jba = XDocument.Parse(PayloadOf(device.Calls("SetAccountingMethodConfigurationRequest").First()));
                Assert.Equal("true", jba.Descendants(XName.Get("AccountingMethodEnabled", AccessNs)).Single().Value);
                Assert.Equal(2, jba.Descendants(XName.Get("JBAPromptDetails", AccessNs)).Count());
                var access = XDocument.Parse(PayloadOf(device.Calls("SetAccessConfigurationRequest").Single()));
                Assert.Equal("Locked", access.Descendants(XName.Get("AccessType", AccessNs)).Single().Value);
                Assert.Equal("30", access.Descendants(XName.Get("JobHoldTimeout", AccessNs)).Single().Value);

                Assert.Contains(device.Requests, r => r.Path == "/acct/purge");
                Assert.Contains("setConvAuthEnabled(True)", _snmpSets);
                Assert.Contains(_snmpSets, s => s.StartsWith("setServerPath(" + BaseUrl + "xerox/convauth?a=" + ConvAuthQueryParams.GuidToBase64Url(DeviceId) + "~"));
                Assert.Contains("setTitle(Secure Print)", _snmpSets);
            }
        }

        [Fact]
        public void Locking_a_device_with_several_pathways_locks_its_services_pathway_and_keeps_the_others()
        {
            var access = "<AccessConfigurationPayload xmlns=\"" + AccessNs + "\"><Scanning><RemoteStartEnabled>true</RemoteStartEnabled></Scanning>" +
                         "<Timers><JobHoldTimeout>60</JobHoldTimeout></Timers><Weblets><InstallAndUpdateAllowed>AllUsers</InstallAndUpdateAllowed></Weblets>" +
                         "<Pathways><Pathway><PathwayName>Job Status</PathwayName><AccessType>Open</AccessType></Pathway>" +
                         "<Pathway><PathwayName>Services</PathwayName><AccessType>Open</AccessType></Pathway></Pathways>" +
                         "<RemoteUI><RemoteUIEnabled>AllUsers</RemoteUIEnabled></RemoteUI></AccessConfigurationPayload>";
            using (var device = new FakeXeroxDevice(r => r.Operation?.Name.LocalName == "GetAccessConfigurationRequest"
                       ? Element(AccessNs, "GetAccessConfigurationResponse", new XElement(XName.Get("AccessConfigSchema_AccessConfigurationPayload", AccessNs), access))
                       : Answer(r)))
            using (var container = Container(device).Build())
            {
                var managed = NewDevice(container).Manage(out var message);

                Assert.True(managed, message);
                var sent = XDocument.Parse(PayloadOf(device.Calls("SetAccessConfigurationRequest").Single()));
                var pathways = sent.Descendants(XName.Get("Pathway", AccessNs))
                    .Select(p => p.Element(XName.Get("PathwayName", AccessNs)).Value + "=" + p.Element(XName.Get("AccessType", AccessNs)).Value);
                Assert.Equal(new[] { "Job Status=Open", "Services=Locked" }, pathways);
            }
        }

        [Fact]
        public void A_registration_fault_fails_the_install_and_undoes_the_steps_already_done()
        {
            using (var device = new FakeXeroxDevice(r =>
                   r.Operation?.Name.LocalName == "PutRegistrationRequest" ? throw new FakeXeroxDevice.Fault("Registry full.") : Answer(r)))
            using (var container = Container(device).Build())
            {
                var managed = NewDevice(container).Manage(out var message);

                Assert.False(managed);
                Assert.Equal("Could not register the secure print application on the device.", message);
                var pathways = device.Calls("SetPathwayDefaultApplicationRequest").Select(r => r.Operation.Descendants(XName.Get("Name", UiNs)).Last().Value).ToList();
                Assert.Equal(new[] { "Services Home", "Copy" }, pathways);
                Assert.Empty(device.Calls("SetAccountingMethodConfigurationRequest"));
                Assert.DoesNotContain("setConvAuthEnabled(True)", _snmpSets);
            }
        }

        [Fact]
        public void Install_through_the_vendor_provider_reports_rejected_admin_credentials_from_the_device_fault()
        {
            var credentialCalls = new List<string>();
            using (var device = new FakeXeroxDevice(r =>
                   r.Operation?.Name.LocalName == "GetProxyRequest" ? throw new FakeXeroxDevice.Fault("Authentication failed.") : Answer(r)))
            using (var container = Container(device, credentialCalls).Build())
            {
                var provider = container.Resolve<IEnumerable<IVendorSpecificSetupProvider>>().Single(p => p.SupportsVendor("Xerox"));

                provider.GetVendorSpecificHandler().Install(SetupDetails(), out var result);

                Assert.False(result.IsInstalled);
                Assert.Equal("Authentication failed", result.Error);
                var getProxy = device.Calls("GetProxyRequest").Single();
                Assert.Equal("admin", getProxy.Security.Descendants(XName.Get("Username", WsseNs)).Single().Value);
                Assert.Contains("GetPrinterCredentials", credentialCalls);
                Assert.Empty(device.Calls("ListRegistrationsRequest"));
            }
        }
    }
}
