// Stand-in for websocket-sharp: the event arguments, states, codes and log records its callers see.
using System;
using System.Text;

namespace WebSocketSharp
{
    public enum WebSocketState
    {
        Connecting = 0,
        Open = 1,
        Closing = 2,
        Closed = 3
    }

    public enum CloseStatusCode : ushort
    {
        Normal = 1000,
        Away = 1001,
        ProtocolError = 1002,
        NoStatus = 1005,
        Abnormal = 1006
    }

    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }

    public class LogData
    {
        internal LogData(LogLevel level, string message)
        {
            Date = DateTime.Now;
            Level = level;
            Message = message;
        }

        public DateTime Date { get; private set; }
        public LogLevel Level { get; private set; }
        public string Message { get; private set; }
    }

    /// <summary>Hands every log record to Output; nothing is written when Output is null.</summary>
    public class Logger
    {
        public Action<LogData, string> Output { get; set; }

        internal void Write(LogLevel level, string message)
        {
            Output?.Invoke(new LogData(level, message), null);
        }
    }

    public class MessageEventArgs : EventArgs
    {
        private readonly byte _opcode;
        private string _data;

        internal MessageEventArgs(byte opcode, byte[] rawData)
        {
            _opcode = opcode;
            RawData = rawData;
        }

        public byte[] RawData { get; private set; }
        public bool IsText => _opcode == Frame.Text;
        public bool IsBinary => _opcode == Frame.Binary;
        public bool IsPing => _opcode == Frame.Ping;
        public string Data => _data ?? (_data = Encoding.UTF8.GetString(RawData));
    }

    public class CloseEventArgs : EventArgs
    {
        internal CloseEventArgs(ushort code, string reason, bool wasClean)
        {
            Code = code;
            Reason = reason ?? "";
            WasClean = wasClean;
        }

        public ushort Code { get; private set; }
        public string Reason { get; private set; }
        public bool WasClean { get; private set; }
    }

    public class ErrorEventArgs : EventArgs
    {
        internal ErrorEventArgs(string message, Exception exception)
        {
            Message = message;
            Exception = exception;
        }

        public string Message { get; private set; }
        public Exception Exception { get; private set; }
    }
}
