namespace Evritro.Mps.JsonRpc
{
    public enum LogLevel
    {
        Trace = 0,
        Debug = 1,
        Info = 2,
        Warn = 3,
        Error = 4,
        Fatal = 5
    }

    public interface IJsonRpcLogger
    {
        void Log(LogData logData);
    }
}
