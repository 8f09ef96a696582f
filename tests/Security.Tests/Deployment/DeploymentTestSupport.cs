using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Autofac;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.Deployment;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ILogger = ElteLix.Mps.Client.Mfp.Interfaces.ILogger;

namespace Security.Tests.Deployment
{
    /// <summary>
    /// A vendor's setup handler as a test registers it: answers what the test set (or throws its
    /// error) and keeps the setup details of every call.
    /// </summary>
    internal class TestSetupHandler : IDeviceSetupHandler, IDeviceSetupChecker
    {
        public readonly ConcurrentQueue<(string Operation, IDictionary<string, string> Details)> Calls = new ConcurrentQueue<(string, IDictionary<string, string>)>();
        public bool Outcome { get; set; } = true;
        public string Error { get; set; }
        public Exception Throws { get; set; }

        public void Install(IDictionary<string, string> setupDetails, out InstallResult installResult)
        {
            Record(nameof(Install), setupDetails);
            installResult = new InstallResult { IsInstalled = Outcome, Error = Error };
        }

        public void Uninstall(IDictionary<string, string> setupDetails, out UninstallResult uninstallResult)
        {
            Record(nameof(Uninstall), setupDetails);
            uninstallResult = new UninstallResult { IsUninstalled = Outcome, Error = Error };
        }

        public void CheckPrerequisites(IDictionary<string, string> setupDetails, out CheckPrerequisitesResult checkPrerequisitesResult)
        {
            Record(nameof(CheckPrerequisites), setupDetails);
            checkPrerequisitesResult = new CheckPrerequisitesResult { PrerequisitesMet = Outcome, Error = Error };
        }

        public void CheckInstall(IDictionary<string, string> setupDetails, out CheckInstallResult checkInstallResult)
        {
            Record(nameof(CheckInstall), setupDetails);
            checkInstallResult = new CheckInstallResult { IsInstalled = Outcome, Error = Error };
        }

        private void Record(string operation, IDictionary<string, string> setupDetails)
        {
            Calls.Enqueue((operation, setupDetails));
            if (Throws != null)
            {
                throw Throws;
            }
        }
    }

    /// <summary>A handler that only installs and uninstalls, as some vendors' handlers do.</summary>
    internal class InstallOnlySetupHandler : IDeviceSetupHandler
    {
        public void Install(IDictionary<string, string> setupDetails, out InstallResult installResult) => installResult = new InstallResult { IsInstalled = true };

        public void Uninstall(IDictionary<string, string> setupDetails, out UninstallResult uninstallResult) => uninstallResult = new UninstallResult { IsUninstalled = true };
    }

    internal class TestSetupProvider : IVendorSpecificSetupProvider
    {
        private readonly string _make;
        private readonly IDeviceSetupHandler _handler;

        public TestSetupProvider(string make, IDeviceSetupHandler handler)
        {
            _make = make;
            _handler = handler;
        }

        public bool SupportsVendor(string vendorString) => vendorString.ToLower() == _make;

        public IDeviceSetupHandler GetVendorSpecificHandler() => _handler;
    }

    internal sealed class TestLogger : ILogger
    {
        public readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();
        public bool IncludeVerbose { get; set; } = true;
        public void Log(Vendor vendor, string messageFormat, params object[] args) => Lines.Enqueue(messageFormat);
        public void LogError(Vendor vendor, string messageFormat, params object[] args) => Lines.Enqueue("ERROR " + messageFormat);
        public void LogError(Vendor vendor, Exception exception, string messageFormat, params object[] args) => Lines.Enqueue("ERROR " + messageFormat + " " + exception?.Message);
        public void LogVerbose(Vendor vendor, string messageFormat, params object[] args) => Lines.Enqueue(messageFormat);
    }

    internal sealed class TestLogProvider : ILogProvider
    {
        public ILogger Runtime { get; } = new TestLogger();
        public ILogger Deployment { get; } = new TestLogger();
        public ILogger Timing { get; } = new TestLogger();
    }

    internal sealed class TestDeploymentEnvironment : IDeploymentEnvironment
    {
        public string DeploymentServiceAddress { get; set; }
        public string ChromeDriverPath { get; set; }
    }

    /// <summary>
    /// Registers what the start registers for the deployment service (the scanned service host
    /// initializers, the global error handler) plus the test's vendor providers, and opens the
    /// hosts as the start does, on 127.0.0.1 with a free port.
    /// </summary>
    internal static class DeploymentHost
    {
        public static ContainerBuilder Builder(out string address, params IVendorSpecificSetupProvider[] providers)
        {
            address = $"http://127.0.0.1:{FreePort()}/Mps.Client.Mfp/MfpDeployment/MfpDeployment.svc";
            var builder = new ContainerBuilder();
            RegisterServiceHosts(builder, typeof(MfpDeploymentServiceHostInitializer).Assembly);
            builder.RegisterType<GlobalErrorHandlerBehavior>().As<IGlobalErrorHandlerBehavior>();
            builder.RegisterType<GlobalErrorHandler>().As<IGlobalErrorHandler>();
            builder.RegisterGeneric(typeof(NullLogger<>)).As(typeof(ILogger<>));
            builder.RegisterInstance(new TestDeploymentEnvironment { DeploymentServiceAddress = address }).As<IDeploymentEnvironment>();
            builder.RegisterType<TestLogProvider>().As<ILogProvider>().SingleInstance();
            foreach (var provider in providers)
            {
                builder.RegisterInstance(provider).As<IVendorSpecificSetupProvider>();
            }
            return builder;
        }

        /// <summary>The start's scan for service host initializers, over one assembly.</summary>
        public static void RegisterServiceHosts(ContainerBuilder builder, System.Reflection.Assembly assembly)
        {
            builder.RegisterAssemblyTypes(assembly)
                .Where(type => type.IsAssignableTo<IServiceHostInitializer>())
                .As<IServiceHostInitializer>()
                .SingleInstance();
        }

        public static void StartServiceHosts(IContainer container)
        {
            foreach (var initializer in container.Resolve<IEnumerable<IServiceHostInitializer>>())
            {
                initializer.Initialize();
            }
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// A deployment that fails leaves the browser it started (Selenium 3 quits only on success): ends
    /// the chromedriver processes of this test process and what they started, by process id.
    /// </summary>
    internal static class Browsers
    {
        public static void EndLeftOver()
        {
            var parents = new Dictionary<int, int>();
            foreach (var dir in Directory.GetDirectories("/proc"))
            {
                try
                {
                    var stat = File.ReadAllText(Path.Combine(dir, "stat"));
                    parents[int.Parse(Path.GetFileName(dir))] = int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
                }
                catch (Exception e) when (e is IOException || e is FormatException || e is UnauthorizedAccessException)
                {
                }
            }
            var self = Process.GetCurrentProcess().Id;
            var ends = parents.Where(p => p.Value == self && File.ReadAllText($"/proc/{p.Key}/comm").Trim() == "chromedriver").Select(p => p.Key).ToList();
            for (var i = 0; i < ends.Count; i++)
            {
                ends.AddRange(parents.Where(p => p.Value == ends[i]).Select(p => p.Key));
            }
            foreach (var pid in ends)
            {
                try { Process.GetProcessById(pid).Kill(); } catch (ArgumentException) { } catch (InvalidOperationException) { }
            }
        }
    }
}
