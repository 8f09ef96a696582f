using System.Diagnostics;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Service.Implementation
{
    // Passes System.Diagnostics.Trace output on to the runtime log once the bootstrapper has set Logger.
    public class LoggingTraceListener : TraceListener
    {
        public static ILogProvider Logger { get; set; }

        public override void Write(string message)
        {
            WriteLine(message);
        }

        public override void WriteLine(string message)
        {
            Logger?.Runtime.Log(Vendor.BASE, "{0}", message);
        }
    }
}
