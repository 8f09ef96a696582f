// Stand-in for the printer SDK: the logger base its writers derive from, holding the level filter.
using System;
using System.Net;

namespace DRADEVIO.OpenAPISDK.Common.Logging
{
    public abstract class LoggingAbstract
    {
        /// <summary>A larger level admits more entries; Operational is always admitted.</summary>
        public enum Level
        {
            Operational = 0,
            NoLog = 1,
            OpenAPIMessage = 2,
            Fatal = 3,
            Error = 4,
            Warn = 5,
            Info = 6,
            Debug = 7,
            Trace = 8,
            LOG_9 = 9,
            LOG_100 = 100
        }

        protected Level m_Level = Level.Error;

        public Level LogLevel
        {
            get { return m_Level; }
            set { m_Level = value; }
        }

        public abstract void OpenAPIMessage(string ipaddr, string comment, String msgname, WebHeaderCollection header, string body, string mime);
        public abstract void Fatal(string ipaddr, string comment, Exception exception);
        public abstract void Error(string ipaddr, string comment, Exception exception);
        public abstract void Warn(string ipaddr, string comment, Exception exception);
        public abstract void Info(string ipaddr, string comment, Exception exception);
        public abstract void Debug(string ipaddr, string comment, Exception exception);
        public abstract void Trace(string ipaddr, string comment, Exception exception);

        public virtual void Operational(string ipaddr, string comment, Exception exception)
        {
            Error(ipaddr, comment, exception);
        }

        public void Fatal(string ipaddr, string comment) { Fatal(ipaddr, comment, null); }
        public void Info(string ipaddr, string comment) { Info(ipaddr, comment, null); }
        public void Debug(string ipaddr, string comment) { Debug(ipaddr, comment, null); }
        public void Trace(string ipaddr, string comment) { Trace(ipaddr, comment, null); }
    }
}
