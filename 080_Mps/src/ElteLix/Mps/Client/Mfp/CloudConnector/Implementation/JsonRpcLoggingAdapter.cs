/*
 * Maps JSON-RPC library log entries onto the deployment log. Errors and criticals go to the error
 * log, information and warnings to the normal log, and debug and trace to the verbose log.
 */
using ElteLix.Mps.Client.Mfp.CloudConnector.Interfaces;
using Evritro.Mps.JsonRpc;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.CloudConnector.Implementation
{
	internal class JsonRpcLoggingAdapter : IJsonRpcLoggingAdapter
	{
		private readonly ILogProvider _log;

		public JsonRpcLoggingAdapter(ILogProvider logProvider)
		{
			_log = logProvider;
		}

		public void Log(LogData logData)
		{
			// A level outside these six cases is dropped without logging. A warning is logged at
			// normal level, not as an error.
			switch (logData.Level)
			{
				case LogLevel.Error:
				case LogLevel.Critical:
					_log.Deployment.LogError(Vendor.None, logData.Message);
					break;
				case LogLevel.Information:
				case LogLevel.Warning:
					_log.Deployment.Log(Vendor.None, logData.Message);
					break;
				case LogLevel.Debug:
				case LogLevel.Trace:
					_log.Deployment.LogVerbose(Vendor.None, logData.Message);
					break;
			}
		}
	}
}
