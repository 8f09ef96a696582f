/*
 * Writes log messages as ETW events from an EventSource named "Mfp-Site-Service", at four levels:
 * error, exception, informational and verbose. Each public [NonEvent] method gathers a fixed
 * process name, the calling thread's managed id, the category given at construction, the vendor as
 * text and the current customer's Guid. It then calls a private [Event] method that hands these
 * values to WriteEvent under that level's event id. The accessor and category are set once in the
 * constructor and shared by every call.
 */
using System;
using System.Diagnostics.Tracing;
using System.Threading;
using ElteLix.Mps.Client.Mfp.Constants;
using Evritro.Core.CustomerContext.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Logging
{
	[EventSource(Name = "Mfp-Site-Service")]
	public class MfpSiteServiceEventSource : EventSource
	{
        private const string ProcessName = "MfpSiteService";
	    private readonly ICustomerContextAccessor _customerContextAccessor;
        /// <summary>
        /// Each id appears both in an [Event] attribute and as the first argument to WriteEvent in
        /// that method, and EventSource needs the two to match, so change both together.
        /// </summary>
        private const int ErrorEventId = 1;
	    private const int ExceptionEventId = 2;
	    private const int InformationalEventId = 3;
	    private const int VerboseEventId = 4;
        private string Category { get; }

	    public MfpSiteServiceEventSource(ICustomerContextAccessor customerContextAccessor, string category)
	    {
	        _customerContextAccessor = customerContextAccessor;
	        Category = category;
	    }

        [NonEvent]
        public void Error(Vendor vendor, string message)
        {
            // If the accessor, context, customer or id is null, or the id is not a valid Guid,
            // TryParse fails and leaves customerGuid as Guid.Empty, so the event is still written.
            Guid.TryParse(_customerContextAccessor?.Context?.Customer?.Id, out Guid customerGuid);
            Error(ProcessName, ThreadId(), Category, vendor.ToString(), customerGuid, message);
        }

        [Event(ErrorEventId, Level = EventLevel.Error)]
        private void Error(string processName, int threadId, string category, string vendor, Guid customerGuid, string message)
        {
            WriteEvent(ErrorEventId, processName, threadId, category, vendor, customerGuid, message);
        }

	    [NonEvent]
	    public void Exception(Vendor vendor, string message, Exception exception)
	    {
	        Guid.TryParse(_customerContextAccessor?.Context?.Customer?.Id, out Guid customerGuid);
	        // The exception is sent as its ToString() text, which carries its type, message and
	        // stack trace, in a separate payload after the message.
	        Exception(ProcessName, ThreadId(), Category, vendor.ToString(), customerGuid, message, exception.ToString());
	    }

	    [Event(ExceptionEventId, Level = EventLevel.Error)]
	    private void Exception(string processName, int threadId, string category, string vendor, Guid customerGuid, string message, string error)
        {
            WriteEvent(ExceptionEventId, processName, threadId, category, vendor, customerGuid, message, error);
        }

        [NonEvent]
        public void Informational(Vendor vendor, string message)
        {
            Guid.TryParse(_customerContextAccessor?.Context?.Customer?.Id, out Guid customerGuid);
            Informational(ProcessName, ThreadId(), Category, vendor.ToString(), customerGuid, message);
        }

        [Event(InformationalEventId, Level = EventLevel.Informational)]
        private void Informational(string processName, int threadId, string category, string vendor, Guid customerGuid, string message)
        {
            WriteEvent(InformationalEventId, processName, threadId, category, vendor, customerGuid, message);
        }

        [NonEvent]
        public void Verbose(Vendor vendor, string message)
        {
            Guid.TryParse(_customerContextAccessor?.Context?.Customer?.Id, out Guid customerGuid);
            Verbose(ProcessName, ThreadId(), Category, vendor.ToString(), customerGuid, message);
        }

        [Event(VerboseEventId, Level = EventLevel.Verbose)]
        private void Verbose(string processName, int threadId, string category, string vendor, Guid customerGuid, string message)
        {
            WriteEvent(VerboseEventId, processName, threadId, category, vendor, customerGuid, message);
        }

        /// <summary>
        /// Read inside the public wrapper, so the id is that of the thread that called the logger.
        /// </summary>
        private static int ThreadId()
	    {
	        return Thread.CurrentThread.ManagedThreadId;
	    }
	}
}
