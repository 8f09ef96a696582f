using System;
using ElteLix.Mps.Client.Mfp.Constants;

namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface ILogger
	{
		bool IncludeVerbose { get; set; }

		void Log(Vendor vendor, string messageFormat, params object[] args);

		void LogError(Vendor vendor, string messageFormat, params object[] args);

		void LogError(Vendor vendor, Exception exception, string messageFormat, params object[] args);

		void LogVerbose(Vendor vendor, string messageFormat, params object[] args);
	}
}
