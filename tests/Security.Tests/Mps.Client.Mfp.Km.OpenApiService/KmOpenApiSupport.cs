using System;
using Autofac;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AnyParameterListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.IdentityModel.Results;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using Mps.Client.Mfp.Km.Commons.Interface;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Profiling;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using Mps.Client.Mfp.Service.Services;
using Security.Tests.CloudConnector;
using ChargeNotifyEventArgs = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeNotifyEventArgs;
using NotifyJobInfo = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.NotifyJobInfo;
using Mps.Client.Mfp.Km.OpenApiService;
using Security.Tests.SecureJobIndexerProxy;

namespace Security.Tests.KmOpenApi
{
    internal sealed class KmLog : ILogProvider, ILogger
    {
        public ConcurrentQueue<string> Errors { get; } = new ConcurrentQueue<string>();
        public ILogger Runtime => this;
        public ILogger Deployment => this;
        public ILogger Timing => this;
        public bool IncludeVerbose { get; set; }
        public void Log(Vendor vendor, string messageFormat, params object[] args) { }
        public void LogError(Vendor vendor, string messageFormat, params object[] args) => Errors.Enqueue(args.Length == 0 ? messageFormat : string.Format(messageFormat, args));
        public void LogError(Vendor vendor, Exception exception, string messageFormat, params object[] args) => LogError(vendor, messageFormat, args);
        public void LogVerbose(Vendor vendor, string messageFormat, params object[] args) { }
    }

    internal sealed class KmEnvironment : IKmEnvironment
    {
        public DRADEVIO.OpenAPISDK.SequenceSetupLibrary.LogLevel OpenApiLogLevel { get; set; }
        public int RemoteDevicePort { get; set; } = 50003;
        public int AuthListeningPort { get; set; }
        public int PullPrintListeningPort { get; set; }
        public int GeneralBrowserListeningPort { get; set; }
        public string OpenApiHost { get; set; } = "127.0.0.1";
        public int NetAuthDeviceListeningPort { get; set; }
        public bool UseSsl { get; set; }
        public int ServerTimeOut { get; set; } = 5;
        public string ClientCertificateFilePath { get; set; }
        public string OpenApiCertificateFilePath { get; set; }
        public string SolutionKeyFilePath { get; set; }
        public string AuthenticationWebApiAddress { get; set; }
        public bool DebugPullPrint { get; set; }
        public string PullPrintUrl { get; set; }
        public bool RemoveExistingAuthApps { get; set; }
        public List<string> SetupFunctionVersions { get; set; } = new List<string>();
        public List<string> AuthBrowserFunctionVersions { get; set; } = new List<string>();
        public List<string> PullPrintFunctionVersions { get; set; } = new List<string>();
        public string CustomCardReaderMask { get; set; } = "0";
        public int CustomCardReaderShift { get; set; }
        public bool CustomCardReaderReverse { get; set; }
        public bool CustomCardReaderForceKeystroking { get; set; }
        public bool EnableSingleSignOn { get; set; }
        public int CardSwipeTransmitDelay { get; set; }
    }

    internal sealed class KmLoggerConfig : ILoggerConfig
    {
        public string Type => "File";
        public string LogPath { get; set; } = Path.GetTempPath();
        public bool IncludeVerbose => false;
        public bool UseFileLog => false;
        public bool UseTraceLog => false;
    }

    /// <summary>Records the job transactions the KM listeners send to the cloud.</summary>
    internal sealed class KmJobsRecorder : ISppJobsService
    {
        public ConcurrentQueue<(AccessToken Token, DocumentTransactionContents Transaction)> Transactions { get; } = new ConcurrentQueue<(AccessToken, DocumentTransactionContents)>();

        /// <summary>When set, each transaction is taken and then fails with this error after the call has returned, as a cloud call does.</summary>
        public Exception Failure { get; set; }

        public Task TransactCopyJobAsync(AccessToken token, CopyTransaction request, CancellationToken cancellationToken = default) { Transactions.Enqueue((token, request)); return Outcome(); }
        public Task TransactFaxJobAsync(AccessToken token, FaxTransaction request, CancellationToken cancellationToken = default) { Transactions.Enqueue((token, request)); return Outcome(); }
        public Task TransactScanJobAsync(AccessToken token, ScanTransaction request, CancellationToken cancellationToken = default) { Transactions.Enqueue((token, request)); return Outcome(); }
        private async Task Outcome() { await Task.Yield(); if (Failure != null) throw Failure; }
        public Task DeleteJobByIdAsync(AccessToken token, Guid jobGuid, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<JobDelete> DeleteJobsAsync(AccessToken token, DeleteJobsRequest deleteJobsRequest, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<Job> GetJobByIdAsync(AccessToken token, Guid jobGuid, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<PagedQueryResponse<Job>> GetJobsAsync(AccessToken token, Guid assetId, int limit, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<PagedQueryResponse<Job>> GetAllJobsAsync(AccessToken token, Guid assetId, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<JobRelease> ReleaseAllJobsAsync(AccessToken token, ReleaseAllJobsRequest request, string vendor, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<JobRelease> ReleaseJobsAsync(AccessToken token, ReleaseJobsRequest request, string vendor, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<SecureJobReleaseStatus> ReleaseJobsStatusAsync(AccessToken accessToken, Guid jobReleaseId, CancellationToken cancellationToken = default) => throw new NotSupportedException();
    }

    internal sealed class KmNoCloudAuthentication : ISppAuthenticationService
    {
        public Task<AccessToken> RegisterCardAsync(SppCredentials credentials, Guid customerId, Guid assetId) => throw new NotSupportedException();
        public Task<AccessToken> RegisterCardUsingPinAsync(SppCredentials credentials, Guid customerId, Guid assetId) => throw new NotSupportedException();
        public Task<AccessToken> AuthenticateUserCredentialsAsync(SppCredentials credentials, Guid customerId, Guid assetId) => throw new NotSupportedException();
        public Task<AccessToken> AuthenticateUserUsingPinAsync(SppCredentials credentials, Guid customerId, Guid assetId) => throw new NotSupportedException();
        public Task<AccessToken> AuthenticateCardAsync(SppCredentials credentials, Guid customerId, Guid assetId, Vendor vendor) => throw new NotSupportedException();
        public Task<AccessToken> GetAccessTokenForCardAsync(string cardId, Guid customerId, Guid assetId) => throw new NotSupportedException();
        public Task<SppCredentials> GetCredentialsFromAccessTokenAsync(AccessToken accessToken, Guid assetId) => throw new NotSupportedException();
        public Task<ClaimsIdentity> GetClaimsIdentityAsync(AccessToken accessToken, Guid assetId) => throw new NotSupportedException();
        public Task<DeviceAuthorizationResult> DeviceAuthorizationAsync(Guid customerId, Guid assetId, string routingKey = null, string displayName = null) => throw new NotSupportedException();
        public Task<AuthenticationResult> AuthenticateUsingDeviceCodeAsync(Guid customerId, Guid assetId, string deviceCode, bool isApproved) => throw new NotSupportedException();
    }

    internal sealed class KmNoCustomerContext : ICustomerContextHelper
    {
        public ICustomerContext BeginCustomerContext(Guid customerId) => null;
        public ICustomerContext BeginCustomerContext(string customerId) => null;
        public ICustomerContext BeginCustomerContext(Guid customerId, string assetId, string userId = null) => null;
        public ICustomerContext BeginCustomerContext(string customerId, string assetId, string userId) => null;
        public ICustomerContext LoadFromCustomerOrFallback(Guid customerId, Guid assetId) => null;
    }

    internal sealed class KmNoProfiling : IProfilingService
    {
        public bool IsProfilingEnabled(string deviceId) => false;
        public void RecordCheckpoint(string deviceId, Category category, Vendor vendor, string message) { }
        public void RecordCheckpoint(string deviceId, IProfilingDataPoint dataPoint) { }
        public void RecordCheckpointAndFlush(string deviceId, Category category, Vendor vendor, string message) { }
        public void RecordCheckpointAndFlush(string deviceId, IProfilingDataPoint lastDataPoint) { }
        public void Flush(string deviceId) { }
        public void BulkRecordCheckpoints(string deviceId, IBulkProfilingData data) { }
    }

    internal sealed class KmCardEvents : ICardEventQueueWriter
    {
        public ConcurrentQueue<CardReaderEvent> Written { get; } = new ConcurrentQueue<CardReaderEvent>();
        public void Write(CardReaderEvent cardReaderEvent) => Written.Enqueue(cardReaderEvent);
    }

    internal static class Km
    {
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>The KM OpenAPI child service's container, built from its own module, with the site's services it asks for.</summary>
        public static IContainer Container(ILogProvider log, KmEnvironment environment, ISessionService sessions, KmCardEvents cards)
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule<KmOpenApiServiceAutofacModule>();
            builder.RegisterInstance(log).As<ILogProvider>();
            builder.RegisterInstance(environment).As<IKmEnvironment>();
            builder.RegisterInstance(new TestSppEnvironment()).As<ISecurePullPrintEnvironment>();
            builder.RegisterInstance<Func<string, ILoggerConfig>>(_ => new KmLoggerConfig());
            builder.RegisterInstance(sessions).As<ISessionService>();
            builder.RegisterInstance(new KmJobsRecorder()).As<ISppJobsService>();
            builder.RegisterInstance(new KmNoCloudAuthentication()).As<ISppAuthenticationService>();
            builder.RegisterInstance(new KmNoCustomerContext()).As<ICustomerContextHelper>();
            builder.RegisterInstance(new KmNoProfiling()).As<IProfilingService>();
            builder.RegisterInstance(cards).As<ICardEventQueueWriter>();
            return builder.Build();
        }

        /// <summary>The on-site session store the service uses, holding one saved session for the asset.</summary>
        public static SessionService Sessions(ILogProvider log, Guid customerId, Guid assetId)
        {
            var sessions = new SessionService(log, () => new ConcurrentDictionary<Guid, ISession>(),
                (device, user, customer) => new Session(log, device, user, customer), asset => new Evritro.Mfp.Services.Lib.Session.DeviceInformation(asset), () => new UserInformation(), null);
            sessions.SaveSessionAsync(sessions.CreateSession(customerId, assetId)).Wait();
            return sessions;
        }

        /// <summary>A device's browser request as it arrives over the wire (by default a pull-print browser 4.13 one).</summary>
        public static string Post(int port, string message, string body, string applicationType = "22", string version = "4.13")
        {
            const string ns = "http://www.dradevio.com/service/ExtOpenAPI";
            var numbers = version.Split('.');
            var envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\"><SOAP-ENV:Body>"
                + "<m:" + message + " xmlns:m=\"" + ns + "\" xmlns=\"" + ns + "\"><FunctionVersion><ApplicationType>" + applicationType + "</ApplicationType><Major>" + numbers[0]
                + "</Major><Minor>" + numbers[1] + "</Minor><Special></Special></FunctionVersion>"
                + body + "</m:" + message + "></SOAP-ENV:Body></SOAP-ENV:Envelope>";
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                try
                {
                    return client.UploadString("http://127.0.0.1:" + port + "/", envelope);
                }
                catch (WebException e) when (e.Response != null)
                {
                    using (var reader = new StreamReader(e.Response.GetResponseStream()))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
        }

        /// <summary>
        /// The service's own settings (its EnvironmentService) with these Konica-Minolta settings; the other
        /// settings' files are the ones the service ships.
        /// </summary>
        public static EnvironmentService SiteSettings(params (string Key, string Value)[] km) =>
            new EnvironmentService(new SiteConfiguration(km), new TestBeaconSettings("http://127.0.0.1:9/"), new FileSystem(), new KmLog(), new ProcessVersion());

        private sealed class SiteConfiguration : IConfigurationReader
        {
            private readonly (string Key, string Value)[] _km;
            public SiteConfiguration((string Key, string Value)[] km) => _km = km;
            public string GetSetting(string section, string key) => section == "Konica-MinoltaSettings" ? _km.FirstOrDefault(s => s.Key == key).Value
                : key == "appdataLocation" || key == "installLocation" || key == "configPath" ? AppDomain.CurrentDomain.BaseDirectory : null;
        }

        private sealed class ProcessVersion : IAssemblyOperations
        {
            public FileVersionInfo GetProcessVersion() => FileVersionInfo.GetVersionInfo(typeof(ProcessVersion).Assembly.Location);
        }

        /// <summary>A charge notice for one finished job, as the device reports it.</summary>
        public static ChargeNotifyEventArgs Charge(object node, string mac, string jobId, string jobType, Account account, params string[] authParameters)
        {
            var request = new ReqNotifyCounter
            {
                User = new User { ID = "1234" },
                ApplicationRegistration = new ApplicationRegistration { Node = node.ToString() },
                DeviceInformation = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.DeviceInformation { DeviceID = mac },
                NotifyJobInfo = new NotifyJobInfo { JobID = jobId, Type = jobType },
                AnyParameterList = new AnyParameterList { AnyParameter = authParameters },
                Account = account
            };
            var version = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion { ApplicationType = "7", Major = "4", Minor = "13", Special = "0" };
            return new ChargeNotifyEventArgs("127.0.0.1", mac, version, request, null);
        }
    }
}
