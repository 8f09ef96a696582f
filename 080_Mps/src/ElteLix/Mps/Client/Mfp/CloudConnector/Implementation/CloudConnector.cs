/*
 * Opens a websocket JSON-RPC connection to the cloud endpoint and serves two local services to
 * remote callers over it. The constructor does all the client setup: endpoint, proxy, friendly
 * name, RSA-based authorization and extra client info. Start then registers both services as
 * request handlers before starting the client. Stop and Dispose only pass through to the websocket
 * client. Start is meant to follow construction, because the handlers only exist once Start runs.
 */
using System;
using System.Collections.Generic;
using Mps.Client.Mfp.CloudConnector.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Evritro.Mps.JsonRpc;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.CloudConnector.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;

namespace ElteLix.Mps.Client.Mfp.CloudConnector.Implementation
{
	/// <summary>
	///  The job of this class is to make a websocket connection to the server and host the remote request handlers.
	/// </summary>
	internal sealed class CloudConnector : ICloudConnector
	{
		private readonly WebSocketExchangeClient webSocketExchangeClient;
		private readonly ISecurePrinterSoftwareProvisioning _dispatcher;
		private readonly ILogProvider _log;
		private readonly ISecurePullPrintEnvironment _environment;
		private readonly ISecureSettingsChangeWatcherServiceHost _secureSettingsChangeWatcher;
		private readonly IExecutionEnvironment _executionEnvironment;

		public CloudConnector(ILogProvider logProvider, ISecurePrinterSoftwareProvisioning dispatcher, IJsonRpcLoggingAdapter logAdapter, IBeaconCommunicationSettings beaconConfig,
			IClientIdentity clientIdentity, ISecurePullPrintEnvironment environment, ISecureSettingsChangeWatcherServiceHost secureSettingsChangeWatcher, IExecutionEnvironment executionEnvironment)
		{
			_log = logProvider;

			_environment = environment;
			_executionEnvironment = executionEnvironment;

			// The "Starting..." entry is written when the object is built. Start writes the
			// matching "Started." entry.
			_log.Deployment.Log(Vendor.None, "[DeviceControllerService.Start] Starting...");

			// Redirect is set on the Logger type rather than on this instance, so the JSON-RPC
			// library's logging for the whole process goes through the adapter.
			Logger.Redirect = logAdapter.Log;

			var url = beaconConfig.CommunicationConfig.Services.CloudConnector.Endpoint.ToString();
			var proxy = beaconConfig.CommunicationConfig.GetProxy();
			// For example, customer "C1" and machine "M7" give "C1#imfp-deployment-service#M7".
			var friendlyname = $"{clientIdentity.CustomerId}#imfp-deployment-service#{clientIdentity.MachineId}"; //friendlyname: customerId#jobqueuename#machineid
			webSocketExchangeClient = new WebSocketExchangeClient(url, friendlyname, proxy);
			// The server's authorization challenges are answered by signing with the client
			// identity.
			webSocketExchangeClient.AuthorizationProvider = new RsaAuthorizationProvider(clientIdentity);

			// Null version or host values become empty strings. The values are read once here, so
			// later changes in the execution environment are not seen.
			Dictionary<string, string> additionalClientInfo = new Dictionary<string, string>
			{
				{"ClientApiVersion", _executionEnvironment.AssemblyMajorVersion ?? ""},
				{"FriendlyName", _executionEnvironment.HostName ?? ""}
			};
			// The lambda hands back the same captured dictionary on every call.
			webSocketExchangeClient.AdditionalClientInfoProvider = () => additionalClientInfo;

			_dispatcher = dispatcher;
			_secureSettingsChangeWatcher = secureSettingsChangeWatcher;
		}

		public void Start()
		{
			//the dispatcher is the one that host the remote calls. Uses introspection to figure out what it can call remotely.
			var dispatcherHost = new JsonRpcServiceHost<ISecurePrinterSoftwareProvisioning>(_dispatcher);
			// Each host is built by reflecting over its interface, so the interface's methods are
			// what the server can call.
			var secureSettingsChangeWatcherServiceHost = new JsonRpcServiceHost<ISecureSettingsChangeWatcherServiceHost>(_secureSettingsChangeWatcher);
			((IJsonRpcExchange)webSocketExchangeClient).AddRemoteRequestHandler(dispatcherHost);
			((IJsonRpcExchange)webSocketExchangeClient).AddRemoteRequestHandler(secureSettingsChangeWatcherServiceHost);
			// The client starts only after both handlers are registered, so requests never arrive
			// with no handler in place.
			webSocketExchangeClient.Start();
			_log.Deployment.Log(Vendor.None, "[DeviceControllerService.Start] Started.");
		}

		public void Stop()
		{
			webSocketExchangeClient.Stop();
		}

		#region IDisposable

		void IDisposable.Dispose()
		{
			webSocketExchangeClient.Dispose();
		}

		#endregion
	}
}
