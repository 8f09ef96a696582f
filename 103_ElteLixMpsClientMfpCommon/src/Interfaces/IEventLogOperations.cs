using System.Diagnostics;

namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface IEventLogOperations
	{
		bool SourceExists(string source);

		void CreateEventSource(string source, string logName);

		void WriteEntry(string source, string message, EventLogEntryType entryType);
	}
}
