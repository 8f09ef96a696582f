using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace Security.Tests.ServiceStart
{
    public class ServiceStartTests
    {
        // The service exe as the build leaves it (Program, App.config for this machine, data files, every assembly it loads).
        private static string ServiceExe()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Security.sln")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "025_MpsClientMfpService", "bin", "Debug", "net48", "Mps.Client.Mfp.Service.exe");
        }

        [Fact]
        public void The_service_loads_every_part_and_stops_at_the_registration_gate_without_a_key()
        {
            string exe = ServiceExe();
            Assert.True(File.Exists(exe), "build the solution first: " + exe);
            bool mono = Type.GetType("Mono.Runtime") != null;
            ProcessStartInfo info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "")
            {
                WorkingDirectory = Path.GetDirectoryName(exe),
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            info.EnvironmentVariables["MPSCLIENTMFP_GENERALSETTINGS_BASEPORT"] = port.ToString();
            StringBuilder output = new StringBuilder();
            ManualResetEventSlim refused = new ManualResetEventSlim();
            // Not disposed: Mono's Process.Dispose closes the output readers' handles a second time ("Invalid handle").
            Process service = Process.Start(info);
            {
                service.OutputDataReceived += (s, e) =>
                {
                    lock (output) { output.AppendLine(e.Data); }
                    if (e.Data != null && e.Data.Contains("verifying the Customer Key")) refused.Set();
                };
                service.BeginOutputReadLine();
                service.BeginErrorReadLine();
                bool stopped = refused.Wait(TimeSpan.FromSeconds(150));
                // The metrics listener answers on both loopback names of this machine.
                string[] metrics = new[] { "127.0.0.1", "localhost" }.Select(host =>
                {
                    try { using (var client = new System.Net.WebClient()) return client.DownloadString($"http://{host}:{port}/metrics") != null ? "ok" : "empty"; }
                    catch (Exception ex) { return host + ": " + ex.Message; }
                }).ToArray();
                service.StandardInput.WriteLine();
                Assert.True(service.WaitForExit(30000), "the service did not stop on Enter");
                string log;
                lock (output) { log = output.ToString(); }
                Assert.True(stopped, log);
                Assert.Contains("Initialization completed successfully", log);
                Assert.DoesNotContain("initialization failed", log);
                Assert.Contains("Unable to load keyfile", log);
                Assert.Equal(new[] { "ok", "ok" }, metrics);
            }
        }
    }
}
