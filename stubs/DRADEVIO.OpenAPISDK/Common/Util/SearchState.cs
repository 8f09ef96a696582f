// Stand-in for the printer SDK: state carried through the UPnP search threads and receive callbacks.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DRADEVIO.OpenAPISDK.BaseLayer.DataModels;

namespace DRADEVIO.OpenAPISDK.Common.Util
{
    public delegate void SEARCH_CALLBACK(object sender, cEventArgs_Search e);

    public class cEventArgs_Search : EventArgs
    {
        public DeviceNetDescription deviceInfo;
    }

    public class UpnpSendStateObject
    {
        public int Ttl;
        public int Timeout;
        public bool ImmediatelyReport;
        public bool IPv6_LinkLocal;
        public bool IPv6_SiteLocal;
    }

    public class ReceiveStateObject
    {
        public const int DefaultBufferSize = 4096;
        public Socket Socket;
        public EndPoint TempRemoteEP;
        public bool ImmediatelyReport;
        public ManualResetEvent MREvent;
        public byte[] Buffer = new byte[DefaultBufferSize];

        public int BufferSize
        {
            get { return Buffer.Length; }
        }
    }

    /// <summary>Sets the given event once the timeout (ms) has passed and marks m_IsTimeout.</summary>
    public class TimeoutEvent : IDisposable
    {
        public volatile bool m_IsTimeout;
        private readonly ManualResetEvent m_Event;
        private Timer m_Timer;

        public TimeoutEvent(ref ManualResetEvent mrEvent, int timeout)
        {
            m_Event = mrEvent;
            m_Timer = new Timer(OnTimeout, null, Math.Max(timeout, 0), System.Threading.Timeout.Infinite);
        }

        private void OnTimeout(object state)
        {
            m_IsTimeout = true;
            try
            {
                m_Event.Set();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public void Dispose()
        {
            Timer timer = Interlocked.Exchange(ref m_Timer, null);
            if (timer != null)
            {
                timer.Dispose();
            }
        }
    }
}
