/*
 * Plain holder pairing a log level with its message text, set through either the constructor or
 * the properties.
 */
namespace Mps.Client.Mfp.WebHost.Implementation
{
    public class LogMessage
    {
        public LogMessage()
        {
        }

        public LogMessage(LogLevel level, string message)
        {
            this.Level = level;
            this.Message = message;
        }

        public LogLevel Level { get; set; }

        public string Message { get; set; }
    }
}
