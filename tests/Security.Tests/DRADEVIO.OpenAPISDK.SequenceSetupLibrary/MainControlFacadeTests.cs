using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Mps.Client.Mfp.Km.Commons.Constants;
using Mps.Client.Mfp.Km.Commons.Enums;
using Mps.Client.Mfp.Km.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Utilities.Implementation;
using Security.Tests.KmOpenApi;
using Xunit;

namespace Security.Tests.KmSetup
{
    public class MainControlFacadeTests
    {
        private const string Soap = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>{0}</s:Body></s:Envelope>";

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static DeviceInfoProvider Provider(int port, KmLog log)
        {
            var environment = new KmEnvironment { RemoteDevicePort = port, ServerTimeOut = 5 };
            var device = new KmDevice(new HostIpAddressResolver(new DnsHelper())) { IpAddress = "127.0.0.1", Password = "device-pw", SetupFunctionVersion = SupportedFunctionVersion.SetupV49 };
            return new DeviceInfoProvider(log, device, (d, version) => new SetupManagerController(log, _ => new KmLoggerConfig(), d, environment, version), environment, null);
        }

        [Fact]
        public void Device_info_comes_from_the_device_as_admin_and_an_unreachable_device_leaves_the_provider_unconnected()
        {
            var port = FreePort();
            var seen = new ConcurrentQueue<string>();
            using (var device = new HttpListener())
            {
                device.Prefixes.Add("http://127.0.0.1:" + port + "/");
                device.Start();
                // The device hands out a session key for the admin password and tells its information only under that key.
                var played = Task.Run(() =>
                {
                    while (true)
                    {
                        HttpListenerContext context;
                        try { context = device.GetContext(); } catch { return; }
                        XDocument request;
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            request = XDocument.Parse(reader.ReadToEnd());
                        }
                        var message = request.Descendants().First(e => e.Name.LocalName.StartsWith("AppReqExt"));
                        string Value(string name) => message.Descendants().Where(e => e.Name.LocalName == name).Select(e => e.Value).FirstOrDefault();
                        var kind = message.Name.LocalName.Substring("AppReqExt".Length);
                        seen.Enqueue(kind + ":" + Value("Major") + "." + Value("Minor"));
                        string body;
                        if (kind == "Login" && Value("UserName") == "Admin" && Value("UserPassword") == "device-pw")
                            body = "<Result><ResultInfo>1</ResultInfo></Result><OperatorInfo><AuthKey>key-7</AuthKey></OperatorInfo>";
                        else if (kind == "GetDeviceInfo" && Value("AuthKey") == "key-7")
                            body = "<Result><ResultInfo>1</ResultInfo></Result><DeviceInfo><AuthenticationInformation><AuthSetting>4</AuthSetting></AuthenticationInformation>"
                                 + "<DeviceInformation><DeviceID>00206B112233</DeviceID></DeviceInformation></DeviceInfo>";
                        else if (kind == "Logout" && Value("AuthKey") == "key-7")
                            body = "<Result><ResultInfo>1</ResultInfo></Result>";
                        else
                            body = "<Result><ResultInfo>2</ResultInfo><ErrorInfo><Code>AuthenticationError</Code><Description>refused</Description></ErrorInfo></Result>";
                        var bytes = Encoding.UTF8.GetBytes(string.Format(Soap, "<AppResExt" + kind + " xmlns=\"http://www.dradevio.com/service/ExtOpenAPI\">" + body + "</AppResExt" + kind + ">"));
                        context.Response.ContentType = "text/xml; charset=utf-8";
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                });

                var provider = Provider(port, new KmLog());
                Assert.True(provider.Initialized);
                Assert.Equal("00206B112233", provider.Device.MacAddress);
                provider.IsAuthenticationEnabled(true, out var authStatus);
                Assert.Equal(AuthStatusValue.On, authStatus);
                Assert.Equal(new[] { "Login:4.9", "GetDeviceInfo:4.9", "Logout:4.9" }, seen.ToArray());

                device.Stop();
                played.Wait(5000);
            }

            var log = new KmLog();
            var unreachable = Provider(FreePort(), log);
            Assert.False(unreachable.Initialized);
            unreachable.AttemptConnection(out var canConnect);
            Assert.False(canConnect);
            Assert.Contains(log.Errors, e => e.Contains("Unable to connect to 127.0.0.1"));
        }
    }
}
