/*
 * Forwards WebSocketSharp log entries at or above a chosen level into Logger, prefixed with the
 * category or websocket when none is given. It does this only while the websocket.log switch is
 * on.
 */
using System.Diagnostics;

namespace Evritro.Mps.JsonRpc
{
	internal sealed class WebSocketSharpLogAdaptor
	{
		private static BooleanSwitch Switch = new BooleanSwitch("websocket.log", "", "0");
		private WebSocketSharp.LogLevel level;

		public WebSocketSharpLogAdaptor(LogLevel levelOrAbove)
		{
			// The cast maps by numeric value, so both LogLevel enums must order their levels the
			// same way.
			level = (WebSocketSharp.LogLevel) levelOrAbove;
		}

		public void Sink(WebSocketSharp.LogData logData, string category)
		{
			if (Switch.Enabled && logData?.Level >= level)
			{
				Logger.Current?.Log(FromWebSocketSharpLogData(logData, category));
			}
		}

		private LogData FromWebSocketSharpLogData(WebSocketSharp.LogData logData, string category)
		{
			return new LogData(
				(LogLevel) logData.Level,
				string.Format("[{0}] {1}", category ?? "websocket", logData.Message));
		}
	}
}
