using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Mps.Client.Mfp.Km.Commons.Constants;
using Mps.Client.Mfp.Km.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Utilities.Implementation;
using Security.Tests.KmOpenApi;
using Xunit;

namespace Security.Tests.KmSetup
{
    public class DeviceDescriptionTests
    {
        private const string Description =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><DeviceDescription>"
            + "<Configuration><DeviceConfiguration><ProductName>Test MFP 451</ProductName></DeviceConfiguration>"
            + "<OpenApiConfiguration><PortNo>50003</PortNo><Ssl>true</Ssl></OpenApiConfiguration></Configuration>"
            + "<External><FunctionInfoList><ArraySize>2</ArraySize>"
            + "<FunctionInfo><FunctionName>Setup</FunctionName><FunctionVersion><Major>4</Major><Minor>9</Minor></FunctionVersion><Type>3</Type></FunctionInfo>"
            + "<FunctionInfo><FunctionName>Scan to Application with Browser</FunctionName><FunctionVersion><Major>1</Major><Minor>2</Minor></FunctionVersion><Type>7</Type></FunctionInfo>"
            + "</FunctionInfoList></External></DeviceDescription>";

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static DeviceInfoProvider Provider(int port)
        {
            var log = new KmLog();
            var environment = new KmEnvironment { RemoteDevicePort = port, ServerTimeOut = 5 };
            var device = new KmDevice(new HostIpAddressResolver(new DnsHelper())) { IpAddress = "127.0.0.1", Password = "device-pw", SetupFunctionVersion = SupportedFunctionVersion.SetupV49 };
            return new DeviceInfoProvider(log, device, (d, version) => new SetupManagerController(log, _ => new KmLoggerConfig(), d, environment, version), environment, null);
        }

        [Fact]
        public void The_description_is_read_from_the_device_and_an_unreachable_device_gives_none()
        {
            var port = FreePort();
            var seen = new ConcurrentQueue<string>();
            using (var device = new HttpListener())
            {
                device.Prefixes.Add("http://127.0.0.1:" + port + "/");
                device.Start();
                // The device tells its description; everything else it refuses.
                var played = Task.Run(() =>
                {
                    while (true)
                    {
                        HttpListenerContext context;
                        try { context = device.GetContext(); } catch { return; }
                        seen.Enqueue(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                        if (context.Request.Url.AbsolutePath == "/OpenAPI/DeviceDescription")
                        {
                            var bytes = Encoding.UTF8.GetBytes(Description);
                            context.Response.ContentType = "text/xml; charset=utf-8";
                            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        }
                        else
                        {
                            context.Response.StatusCode = 404;
                        }
                        context.Response.Close();
                    }
                });

                var provider = Provider(port);
                Assert.True(provider.GetDeviceDescription(out var description).Success);
                Assert.Equal("Test MFP 451", provider.Device.Model);
                Assert.Equal(50003, description.Configuration.OpenApiConfiguration.PortNo);
                Assert.Equal(new[] { "Setup 3 4.9", "Scan to Application with Browser 7 1.2" },
                    description.External.FunctionInfoList.FunctionInfo.Select(f => f.FunctionName + " " + f.Type + " " + f.FunctionVersion.Major + "." + f.FunctionVersion.Minor));
                Assert.Contains("POST /OpenAPI/DeviceDescription", seen);

                device.Stop();
                played.Wait(5000);
            }

            var unreachable = Provider(FreePort());
            Assert.False(unreachable.GetDeviceDescription(out var none).Success);
            Assert.Null(none);
            Assert.Null(unreachable.Device.Model);
        }
    }
}
