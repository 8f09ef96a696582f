/*
 * Receives JSON-RPC library log entries, which CloudConnector redirects here.
 */
using Evritro.Mps.JsonRpc;

namespace ElteLix.Mps.Client.Mfp.CloudConnector.Interfaces
{
	internal interface IJsonRpcLoggingAdapter
    {
        void Log(LogData logData);
    }
}
