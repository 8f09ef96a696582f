/*
 * Forwards Windows event log operations to the static EventLog methods behind IEventLogOperations,
 * so each call keeps those methods' exceptions and permission needs.
 */
using System.Diagnostics;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
	public class EventLogOperations : IEventLogOperations
	{
		public bool SourceExists(string source)
		{
			return EventLog.SourceExists(source);
		}

		public void CreateEventSource(string source, string logName)
		{
			EventLog.CreateEventSource(source, logName);
		}

		public void WriteEntry(string source, string message, EventLogEntryType entryType)
		{
			EventLog.WriteEntry(source, message, entryType);
		}
	}
}
