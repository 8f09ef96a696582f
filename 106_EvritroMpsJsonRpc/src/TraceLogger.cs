/*
 * Writes log entries to System.Diagnostics trace under the jsonrpc category, only while the
 * jsonrpc BooleanSwitch is enabled; it defaults to off.
 */
using System.Diagnostics;

namespace Evritro.Mps.JsonRpc
{
	internal sealed class TraceLogger : IJsonRpcLogger
	{
		public const string Category = "jsonrpc";

		private static BooleanSwitch Switch = new BooleanSwitch("jsonrpc", "", "0");

		public void Log(LogData logData)
		{
			if (Switch.Enabled)
			{
				Trace.WriteLine("[" + logData.Level + "] " + logData.Message, Category);
			}
		}
	}
}
