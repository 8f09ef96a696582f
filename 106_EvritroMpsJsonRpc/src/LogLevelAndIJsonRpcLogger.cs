namespace Evritro.Mps.JsonRpc
{
    public enum LogLevel
    {
        Trace = 0,
        Debug = 1,
        Info = 2,
        Warn = 3,
        Error = 4,
        Fatal = 5,

        // The same levels under the names the cloud connector's log adapter uses.
        Information = Info,
        Warning = Warn,
        Critical = Fatal
    }

    public interface IJsonRpcLogger
    {
        void Log(LogData logData);
    }
}
