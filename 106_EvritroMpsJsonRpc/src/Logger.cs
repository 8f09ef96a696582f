/*
 * Routes library log messages. Info, Warning and Error format their text and pass a LogData
 * stamped with local time to the single Logger instance, which sends it to Redirect when set and
 * otherwise to a TraceLogger.
 */
using System;

namespace Evritro.Mps.JsonRpc
{
	public class LogData
	{
		public LogData(LogLevel level, string message)
		{
			Date = DateTimeOffset.Now;
			Level = level;
			Message = message;
		}

		public DateTimeOffset Date { get; private set; }
		public LogLevel Level { get; private set; }
		public string Message { get; private set; }
	}

	public sealed class Logger : IJsonRpcLogger
	{
		public static readonly IJsonRpcLogger Current = new Logger();

		public static Action<LogData> Redirect { get; set; }

		private TraceLogger traceLogger = new TraceLogger();

		void IJsonRpcLogger.Log(LogData logData)
		{
			if (Redirect != null)
			{
				Redirect?.Invoke(logData);
				return;
			}
			traceLogger.Log(logData);
		}

		private static void Log(LogLevel level, string format, params object[] args)
		{
			try
			{
				// With no args the format string is used as it is, so braces in plain messages
				// cause no format error. Formatting or sink failures go to a fresh TraceLogger.
				var message = (args != null) && args.Length == 0 ? format : string.Format(format, args);

				Current.Log(new LogData(level, message));
			}
			catch (Exception e)
			{
				new TraceLogger().Log(new LogData(LogLevel.Error, "Exception in logging: " + e.Message));
			}
		}

		public static void Info(string format, params object[] args)
		{
			Log(LogLevel.Info, format, args);
		}

		public static void Warning(string format, params object[] args)
		{
			Log(LogLevel.Warn, format, args);
		}

		public static void Error(string format, params object[] args)
		{
			Log(LogLevel.Error, format, args);
		}
	}
}
