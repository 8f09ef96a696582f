/*
 * Finds devices on the local network by multicast search over UDP, with an IPv4 run and an IPv6
 * run that may be active at the same time. Search or SearchV6 checks its arguments, marks its run
 * busy and queues a worker. The worker binds a socket and arms one asynchronous receive at a time,
 * then starts a SearchSendClass thread that multicasts M-SEARCH requests. It then waits on a
 * ManualResetEvent that each receive callback or SearchCancel signals. CreateSearchInfoCallback
 * turns each reply into a DeviceNetDescription keyed by sender IP in a shared synchronized
 * Hashtable, optionally raising SearchCallback at once. On timeout or cancel, the worker stops the
 * sender under a shared lock, closes the socket and copies the table into the array GetDeviceList
 * returns.
 */
namespace DRADEVIO.OpenAPISDK.BaseLayer.Discovery
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Collections;
    using System.Threading;
    using DRADEVIO.OpenAPISDK.BaseLayer.DataModels;
    using DRADEVIO.OpenAPISDK.Common.Logging;
    using DRADEVIO.OpenAPISDK.Common.Util;
    using SdkEx = DRADEVIO.OpenAPISDK.Common.SdkException.SdkException;

    /// <summary>
    /// 機能ディスカバリ
    ///  (BaseLayer OpenAPISDK ObjectModel)
    /// </summary>
    public class Upnp
    {
        /// <summary>
        /// UPnP IPv4マルチキャストアドレス 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private const string MULTICAST_ADDR = "239.255.255.250";

        /// <summary>
        /// UPnP IPv6マルチキャストアドレス(リンクローカル) 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private const string MULTICAST_ADDR_V6_LINK = "[ff02::c]";

        /// <summary>
        /// UPnP IPv6マルチキャストアドレス(サイトローカル) 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private const string MULTICAST_ADDR_V6_SITE = "[ff05::c]";

        /// <summary>
        /// UPnP マルチキャストポート 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private const int MULTICAST_PORT = 1900;

        /// <summary>
        /// 検索サービス 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private const string SEARCH_TARGET = "http://www.dradevio.com/service/OpenAPI-2-0";
        
        /// <summary>
        /// 検索サービス2 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private const string SEARCH_TARGET2 = "http://www.dradevio.com/service/OpenAPI-3-0";

        /// <summary>
        /// 検索ST 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private string m_SearchTarget;

        /// <summary>
        /// スレッド初期化フラグ 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private bool m_ThreadFlg;

        /// <summary>
        /// キャンセルフラグ 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private bool m_CancelFlg;

        /// <summary>
        /// スレッド初期化フラグ(IPv6) 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private bool m_ThreadFlgv6;

        /// <summary>
        /// キャンセルフラグ(IPv6) 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private bool m_CancelFlgv6;

        /// <summary>
        /// 保持用変数 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private Hashtable m_AddressHash;

        /// <summary>
        /// 機器情報リスト 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private DeviceNetDescription[] m_DeviceInfoList;

        /// <summary>
        /// 終了検知イベント 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private ManualResetEvent m_MREvent;

        /// <summary>
        /// 終了検知イベント(IPv6) 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private ManualResetEvent m_MREventv6;

        /// <summary>
        /// サイトローカルフラグ 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private bool m_IsSiteLocal;

        /// <summary>
        /// ロギング用オブジェクト 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private LoggingAbstract m_Log;

        /// <summary>
        /// ホストIPアドレス 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private string m_HostIpAddr;

        /// <summary>
        /// イベント 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        public event SEARCH_CALLBACK SearchCallback;

        /// <summary>
        /// コンストラクタ 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        public Upnp()
        {
            this.m_Log = null;
            this.m_SearchTarget = null;
            this.m_ThreadFlg = false;
            this.m_ThreadFlgv6 = false;
            this.m_CancelFlg = false;
            this.m_CancelFlgv6 = false;
            this.m_IsSiteLocal = false;
            this.m_DeviceInfoList = null;
            // Both events start unsignaled; each search loop resets its own event again before
            // arming every receive.
            this.m_MREvent = new ManualResetEvent(false);
            this.m_MREventv6 = new ManualResetEvent(false);

            // m_Log is still null at this point, so this lookup runs without a logger even if Log
            // is assigned afterwards.
            this.m_HostIpAddr = DnsUtil.GetOwnIPAddress(null, m_Log);
        }

        /// <summary>
        /// コンストラクタ 
        /// (OpenAPISDK 3.2)
        /// </summary>
        /// <param name="searchTarget">検索ST</param>
        public Upnp(string searchTarget)
            : this()
        {
            // A null target is rejected here, unlike the parameterless constructor, which leaves
            // m_SearchTarget null and so makes the sender alternate between two built-in targets.
            if (searchTarget == null)
            {
                throw new SdkEx("Upnp Parameter Error: searchTarget");
            }
            this.m_SearchTarget = searchTarget;
        }

        /// <summary>
        /// ロギング用オブジェクト 
        /// (OpenAPISDK 3.4)
        /// </summary>
        public LoggingAbstract Log
        {
            get { return m_Log; }
            set { m_Log = value; }
        }

        /// <summary>
        /// ホストIPアドレス 
        /// (OpenAPISDK 3.4)
        /// </summary>
        public string HostIpAddr
        {
            get { return m_HostIpAddr; }
            set 
            {
                try
                {
                    IPAddress ip = IPAddress.Parse(value);
                    m_HostIpAddr = value;
                }
                catch (Exception e)
                {
                    throw new SdkEx("Upnp.HostIpAddr catch Exception", e);
                }
            }
        }

        /// <summary>
        /// 検索ST 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        public string SearchTarget
        {
            get 
            {
                if( m_Log != null )
                {
                    m_Log.Debug(this.m_HostIpAddr, "Upnp.SearchTarget get " + (this.m_SearchTarget == null ? "null" : "[" + this.m_SearchTarget + "]"));
                }
                return this.m_SearchTarget; 
            }
            set 
            {
                if( m_Log != null )
                {
                    m_Log.Debug(this.m_HostIpAddr, "Upnp.SearchTarget set " + (value == null ? "null" : "[" + value + "]"));
                }
                // Null is refused here as well, so a target set through this property always makes
                // the sender use that single target.
                if (value == null)
                {
                    SdkEx e = new SdkEx("Upnp.SearchTarget Property Error");
                    if( m_Log != null )
                    {
                        m_Log.Fatal(this.m_HostIpAddr, "Upnp.SearchTarget Property Error", e);
                    }
                    throw e;
                }
                this.m_SearchTarget = value; 
            }
        }

        /// <summary>
        /// 機器情報リスト 
        /// (BaseLayer OpenAPISDK 3.3)
        /// </summary>
        public DeviceNetDescription[] GetDeviceList
        {
            get
            {
                if (m_Log != null)
                {
                    // The array is replaced as a whole at the end of each IPv4 or IPv6 run; it is
                    // null before the first run ends and after ClearDeviceList.
                    m_Log.Debug(this.m_HostIpAddr, "Upnp.GetDeviceList get " + (this.m_DeviceInfoList == null ? "null" : "[" + this.m_DeviceInfoList.ToString() + "]"));
                }
                return this.m_DeviceInfoList;
            }
        }

        /// <summary>
        /// サイトローカルフラグ 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        public bool IsSiteLocal
        {
            get { return this.m_IsSiteLocal; }
            set
            {
                // SearchV6 copies this choice into the run's state when it starts, so it may only
                // change while neither run is active.
                if (IsSearchRunning())
                {
                    SdkEx e = new SdkEx("Upnp.IsSiteLocal Property Error. Search is running.");
                    if( m_Log != null )
                    {
                        m_Log.Fatal(this.m_HostIpAddr, "Upnp.IsSiteLocal Property Error. Search is running.", e);
                    }
                    throw e;
                }
                this.m_IsSiteLocal = value;
            }
        }

        /// <summary>
        /// 検索実行状態取得
        /// (BaseLayer OpenAPISDK 3.3)
        /// </summary>
        public bool IsSearchRunning()
        {
            if( m_Log != null )
            {
                m_Log.Trace(this.m_HostIpAddr, "-> public bool IsSearchRunning()");
                m_Log.Debug(this.m_HostIpAddr, "Upnp.IsSearchRunning() [v4:" + this.m_ThreadFlg.ToString() +" v6:" + this.m_ThreadFlgv6.ToString() + "]");
                m_Log.Trace(this.m_HostIpAddr, "<- public bool IsSearchRunning()");
            }
            // Either run counts; Search and SearchV6 set these flags before queueing the worker,
            // and the worker's finally block clears them.
            if (this.m_ThreadFlg || this.m_ThreadFlgv6)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// デバイスリストクリア 
        /// (BaseLayer OpenAPISDK 3.3)
        /// </summary>
        /// <returns>クリア成否</returns>
        public bool ClearDeviceList()
        {
            if (m_Log != null)
            {
                m_Log.Trace(this.m_HostIpAddr, "-> public bool ClearDeviceList()");
            }
            bool returnValue = false;
            // Clearing is refused while a run is active, because the worker overwrites
            // m_DeviceInfoList when it finishes; the caller then gets false and the list is
            // unchanged.
            if (!this.m_ThreadFlg && !this.m_ThreadFlgv6)
            {
                m_DeviceInfoList = null;
                returnValue = true;
            }
            if( m_Log != null )
            {
                m_Log.Trace(this.m_HostIpAddr, "<- public bool ClearDeviceList()");
            }
            return returnValue;
        }

        /// <summary>
        /// 検索キャンセル
        /// (BaseLayer OpenAPISDK 3.3)
        /// </summary>
        public void SearchCancel()
        {
            if( m_Log != null )
            {
                m_Log.Trace(this.m_HostIpAddr, "-> public void SearchCancel()");
            }
            // Both cancel flags are set even for a run that is not active; Search and SearchV6
            // clear their own flag when a new run begins, so a stale cancel does not stop it.
            this.m_CancelFlg = true;
            this.m_CancelFlgv6 = true;

            // Setting the event wakes a worker blocked in WaitOne, so it re-checks its cancel flag
            // at once instead of waiting for the next reply or the timeout.
            if (this.m_ThreadFlg)
            {
                this.m_MREvent.Set();
            }
            if (this.m_ThreadFlgv6)
            {
                this.m_MREventv6.Set();
            }
            if( m_Log != null )
            {
                m_Log.Trace(this.m_HostIpAddr, "<- public void SearchCancel()");
            }
        }

        /// <summary>
        /// 検索
        /// (BaseLayer OpenAPISDK 3.3)
        /// </summary>
        /// <param name="ttl">検索対象ディレクトリ以下のレベル</param>
        /// <param name="timeout">検索タイムアウト値</param>
        /// <param name="immediatelyReport">検索結果状態応答フラグ</param>
        /// <returns>検索実行結果(true: 成功, false: 失敗)</returns>
        public bool Search(int ttl, int timeout, bool immediatelyReport)
        {
            if( m_Log != null )
            {
                m_Log.Trace(this.m_HostIpAddr, "-> public bool Search(int ttl, int timeout, bool immediatelyReport)");
                m_Log.Debug(this.m_HostIpAddr, "Upnp.Search() ttl [" + ttl.ToString() + "]");
                m_Log.Debug(this.m_HostIpAddr, "Upnp.Search() timeout [" + timeout.ToString() + "]");
                m_Log.Debug(this.m_HostIpAddr, "Upnp.Search() immediatelyReport [" + immediatelyReport.ToString() + "]");
            }
            bool returnValue = false;
            try
            {
                // Only negative values are rejected; zero passes both checks.
                if (ttl < 0)
                {
                    SdkEx e = new SdkEx("Upnp.Search() Paramater Error: ttl");
                    if( m_Log != null )
                    {
                        m_Log.Fatal(this.m_HostIpAddr, "Upnp.Search() Paramater Error: ttl", e);
                    }
                    throw e;
                }
                if (timeout < 0)
                {
                    SdkEx e = new SdkEx("Upnp.Search() Paramater Error: timeout");
                    if( m_Log != null )
                    {
                        m_Log.Fatal(this.m_HostIpAddr, "Upnp.Search() Paramater Error: timeout", e);
                    }
                    throw e;
                }
                // With immediatelyReport each newly found device is pushed through SearchCallback
                // from the receive callback, so a handler must be attached before the search
                // starts.
                if (immediatelyReport && this.SearchCallback == null)
                {
                    SdkEx e = new SdkEx("Upnp.Search() Callback Event Missing");
                    if( m_Log != null )
                    {
                        m_Log.Fatal(this.m_HostIpAddr, "Upnp.Search() Callback Event Missing", e);
                    }
                    throw e;
                }
                try
                {
                    // A second IPv4 search while one is running is not queued and the caller gets
                    // false. The flag is set here on the calling thread, so IsSearchRunning
                    // reports true before the worker has even started.
                    if (this.m_ThreadFlg)
                    {
                        return false;
                    }
                    this.m_ThreadFlg = true;
                    // Clearing the flag before queueing means a SearchCancel arriving between here
                    // and the worker's start is still seen by the worker's first check.
                    this.m_CancelFlg = false;

                    UpnpSendStateObject usso = new UpnpSendStateObject();
                    usso.Ttl = ttl;
                    usso.Timeout = timeout;
                    usso.ImmediatelyReport = immediatelyReport;

                    // The run's parameters reach SearchThread only through this state object.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(SearchThread), usso);

                    // The caller is held for 100 ms after the work item is queued before true is
                    // returned.
                    Thread.Sleep(100);

                    returnValue = true;
                }
                catch (Exception e)
                {
                    if( m_Log != null )
                    {
                        m_Log.Fatal(this.m_HostIpAddr, "Upnp.Search() catch Exception", e);
                    }
                    throw new SdkEx("Upnp.Search() catch Exception", e);
                }
            }
            catch (SdkEx)
            {
                // Parameter errors and the SdkEx built in the inner catch pass through unchanged
                // here, so callers see a single SdkEx layer rather than nested ones.
                throw;
            }
            catch (Exception e)
            {
                if( m_Log != null )
                {
                    m_Log.Fatal(this.m_HostIpAddr, "Upnp.Search() catch Exception", e);
                }
                throw new SdkEx("Upnp.Search() catch Exception", e);
            }
            finally
            {
                if( m_Log != null )
                {
                    m_Log.Trace(this.m_HostIpAddr, "<- public bool Search(int ttl, int timeout, bool immediatelyReport)");
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// 検索スレッド 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        /// <param name="state">検索スレッドパラメータ</param>
        protected virtual void SearchThread(object state)
        {
            if( m_Log != null )
            {
                m_Log.Trace(this.m_HostIpAddr, "-> protected virtual void SearchThread(object state)");
            }
            // The lock object is created per run and shared only with this run's sender, so its
            // SendTo calls are serialised against the socket close below.
            object m_lock = new object();
            // A cancel issued after Search queued this work item ends the run here; the busy flag
            // is cleared directly because this return lies outside the try/finally.
            if (this.m_CancelFlg)
            {
                this.m_ThreadFlg = false;
                if( m_Log != null )
                {
                    m_Log.Debug(this.m_HostIpAddr, "Upnp.SearchThread() canceled");
                    m_Log.Trace(this.m_HostIpAddr, "<- protected virtual void SearchThread(object state)");
                }
                return;
            }
            try
            {
                UpnpSendStateObject usso = (UpnpSendStateObject)state;
                // TimeoutEvent receives this run's event and the timeout in milliseconds; the
                // receive loop ends once its m_IsTimeout flag is true.
                TimeoutEvent timeoutEvent = new TimeoutEvent(ref this.m_MREvent, usso.Timeout);

                Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram,
                        ProtocolType.Udp);
                EndPoint RemoteEP = new IPEndPoint(IPAddress.Parse(MULTICAST_ADDR),
                        MULTICAST_PORT);

                /// MXタイムに設定する値はsecになります。
                int mxTime = Math.Abs(usso.Timeout / 1000);

                // mxTime above is in whole seconds and truncated, e.g. a timeout of 5500 ms gives
                // MX 5, and anything under 1000 ms gives MX 0. The sender keeps the multicast
                // endpoint and shares m_lock with this method.
                SearchSendClass sendClass = new SearchSendClass(sock, RemoteEP,
                        MULTICAST_ADDR, this.m_SearchTarget, mxTime, ref m_lock);
                if( m_Log != null )
                {
                    sendClass.Log = m_Log;
                }
                if (m_HostIpAddr != null)
                {
                    sendClass.HostIpAddr = m_HostIpAddr;
                }
                // The send thread is created here but started inside the loop, after the first
                // BeginReceiveFrom, so a receive is already pending before any request leaves the
                // socket.
                Thread res = new Thread(new ThreadStart(sendClass.SearchSendMethod));

                // From here on RemoteEP means any sender. The socket binds to all local addresses
                // on a system-chosen port, which is also the source port of the requests, so
                // replies come back to this socket.
                RemoteEP = new IPEndPoint(IPAddress.Any,
                        0);

                // A new table is built unless an IPv6 run is active; concurrent IPv4 and IPv6 runs
                // share one table.
                if (this.m_AddressHash == null || !this.m_ThreadFlgv6)
                {
                    this.m_AddressHash = Hashtable.Synchronized(new Hashtable());
                }

                bool sendFlag = true;

                sock.Bind(RemoteEP);

                // A cancel that arrived during setup skips the loop and goes straight to cleanup.
                if (!this.m_CancelFlg)
                {
                    // 終了検知が発生するまでループ
                    do
                    {
                        // A fresh state object per receive keeps each callback's buffer and
                        // endpoint apart from the next pending receive.
                        ReceiveStateObject receiveStateObject = new ReceiveStateObject();
                        receiveStateObject.Socket = sock;
                        receiveStateObject.TempRemoteEP = RemoteEP;
                        receiveStateObject.ImmediatelyReport = usso.ImmediatelyReport;
                        receiveStateObject.MREvent = this.m_MREvent;

                        // The buffer is zeroed before the receive, so bytes past the end of a
                        // reply decode as NUL characters when the callback turns the whole buffer
                        // into a string.
                        Array.Clear(receiveStateObject.Buffer, 0, receiveStateObject.BufferSize);
                        // Reset comes before arming the receive, so only a Set from this receive's
                        // callback, from SearchCancel or from the timeout path releases the
                        // WaitOne below.
                        this.m_MREvent.Reset();

                        sock.BeginReceiveFrom(receiveStateObject.Buffer, 0,
                                receiveStateObject.BufferSize, SocketFlags.None, ref RemoteEP,
                                new AsyncCallback(this.CreateSearchInfoCallback),
                                receiveStateObject);

                        if (sendFlag)
                        {
                            res.Start();
                            sendFlag = false;
                        }

                        // Each pass handles at most one datagram: the callback sets the event, the
                        // loop re-checks cancel and timeout, then arms the next receive.
                        this.m_MREvent.WaitOne();
                    } while (!this.m_CancelFlg && !timeoutEvent.m_IsTimeout);
                }

                // 終了検知を破棄する
                if (timeoutEvent != null)
                {
                    timeoutEvent.Dispose();
                    timeoutEvent = null;
                }

                // ソケットを終了する
                if (sock != null)
                {
                    // IsBreak is set while holding the lock the sender holds around each SendTo,
                    // so once this block runs no send is in progress and none will start on the
                    // closed socket.
                    lock (m_lock)
                    {
                        sendClass.IsBreak = true;
                        // ソケットクローズの前にペンディング完了を待機
                        Thread.Sleep(100);

                        sock.Close();

                    }
                    sock = null;
                }

                // The table may also hold devices from a concurrent IPv6 run, so the array
                // contains every entry; its order follows Hashtable enumeration, not arrival
                // order.
                lock (m_AddressHash.SyncRoot)
                {
                    int Cnt = 0;
                    this.m_DeviceInfoList = new DeviceNetDescription[m_AddressHash.Count];
                    foreach (string Key in m_AddressHash.Keys)
                    {
                        this.m_DeviceInfoList[Cnt] = (DeviceNetDescription)m_AddressHash[Key];
                        Cnt++;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures in the worker are logged and not rethrown; the caller learns only that
                // the run ended, through IsSearchRunning or GetDeviceList.
                if( m_Log != null )
                {
                    m_Log.Fatal(this.m_HostIpAddr, "Upnp.SearchThread() catch Exception", e);
                }
            }
            finally
            {
                // This runs on every exit from the try, including exceptions, so a failed run does
                // not leave the busy flag set; the reset leaves the event unsignaled for the next
                // run.
                this.m_ThreadFlg = false;
                this.m_MREvent.Reset();
                if (m_Log != null)
                {
                    m_Log.Trace(this.m_HostIpAddr, "<- protected virtual void SearchThread(object state)");
                }
            }
        }

        /// <summary>
        /// 検索 
        /// (BaseLayer OpenAPISDK 3.3)
        /// </summary>
        /// <param name="ttl">検索対象ディレクトリ以下のレベル</param>
        /// <param name="timeout">検索タイムアウト値</param>
        /// <param name="immediatelyReport">検索結果状態応答フラグ</param>
        /// <returns>検索実行結果(true: 成功, false: 失敗)</returns>
        public bool SearchV6(int ttl, int timeout, bool immediatelyReport)
        {
            if( m_Log != null )
            {
                m_Log.Trace(this.m_HostIpAddr, "-> public bool Search(int ttl, int timeout, bool immediatelyReport)");
                m_Log.Debug(this.m_HostIpAddr, "Upnp.Search() ttl [" + ttl.ToString() + "]");
                m_Log.Debug(this.m_HostIpAddr, "Upnp.Search() timeout [" + timeout.ToString() + "]");
                m_Log.Debug(this.m_HostIpAddr, "Upnp.Search() immediatelyReport [" + immediatelyReport.ToString() + "]");
            }
            bool returnValue = false;

            // OS support for IPv6 is checked first; without it the else branch below throws SdkEx
            // instead of returning false.
            if (Socket.OSSupportsIPv6)
            {
                try
                {
                    if (ttl < 0)
                    {
                        SdkEx e = new SdkEx("Upnp.SearchV6() Paramater Error: ttl");
                        if( m_Log != null )
                        {
                            m_Log.Fatal(this.m_HostIpAddr, "Upnp.SearchV6() Paramater Error: ttl", e);
                        }
                        throw e;
                    }
                    if (timeout < 0)
                    {
                        SdkEx e = new SdkEx("Upnp.SearchV6() Paramater Error: timeout");
                        if( m_Log != null )
                        {
                            m_Log.Fatal(this.m_HostIpAddr, "Upnp.SearchV6() Paramater Error: timeout", e);
                        }
                        throw e;
                    }
                    if (immediatelyReport && this.SearchCallback == null)
                    {
                        SdkEx e = new SdkEx("Upnp.SearchV6() Callback Event Missing");
                        if( m_Log != null )
                        {
                            m_Log.Fatal(this.m_HostIpAddr, "Upnp.SearchV6() Callback Event Missing", e);
                        }
                        throw e;
                    }
                    try
                    {
                        // As with Search, a second IPv6 run is refused with false while one is
                        // active, and the flag is set on the calling thread.
                        if (this.m_ThreadFlgv6)
                        {
                            return returnValue;
                        }
                        this.m_ThreadFlgv6 = true;
                        this.m_CancelFlgv6 = false;

                        UpnpSendStateObject usso = new UpnpSendStateObject();
                        usso.Ttl = ttl;
                        usso.Timeout = timeout;
                        usso.ImmediatelyReport = immediatelyReport;
                        // The two flags are always set here as an opposite pair: m_IsSiteLocal
                        // true selects the site-scope address and false the link-scope one.
                        if (this.m_IsSiteLocal)
                        {
                            usso.IPv6_LinkLocal = false;
                            usso.IPv6_SiteLocal = true;
                        }
                        else
                        {
                            usso.IPv6_LinkLocal = true;
                            usso.IPv6_SiteLocal = false;
                        }

                        ThreadPool.QueueUserWorkItem(new WaitCallback(SearchThreadv6), usso);

                        Thread.Sleep(100);

                        returnValue = true;
                    }
                    catch (Exception e)
                    {
                        if( m_Log != null )
                        {
                            m_Log.Fatal(this.m_HostIpAddr, "Upnp.SearchV6() catch Exception", e);
                        }
                        throw new SdkEx("Upnp.SearchV6() catch Exception", e);
                    }
                }
                catch (SdkEx)
                {
                    throw;
                }
                catch (Exception e)
                {
                    if( m_Log != null )
                    {
                        m_Log.Fatal(this.m_HostIpAddr, "Upnp.SearchV6() catch Exception", e);
                    }
                    throw new SdkEx("Upnp.SearchV6() catch Exception", e);
                }
                finally
                {
                    if( m_Log != null )
                    {
                        m_Log.Trace(this.m_HostIpAddr, "<- public bool SearchV6(int ttl, int timeout, bool immediatelyReport)");
                    }
                }
            }
            else
            {
                SdkEx e = new SdkEx("Upnp.SearchV6() IPv6 is not supported.");
                if( m_Log != null )
                {
                    m_Log.Fatal(this.m_HostIpAddr, "Upnp.SearchV6() IPv6 is not supported.", e);
                }
                throw e;
            }

            return returnValue;
        }

        /// <summary>
        /// 検索スレッド(IPv6) 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        /// <param name="state">検索スレッドパラメータ</param>
        protected virtual void SearchThreadv6(object state)
        {
            if( m_Log != null )
            {
                m_Log.Trace(this.m_HostIpAddr, "-> protected virtual void SearchThreadv6(object state)");
            }
            object m_lock = new object();
            // This is the same early-cancel path as in SearchThread, using the IPv6 flag and busy
            // flag.
            if (this.m_CancelFlgv6)
            {
                this.m_ThreadFlgv6 = false;
                if( m_Log != null )
                {
                    m_Log.Debug(this.m_HostIpAddr, "Upnp.SearchThreadv6() canceled");
                    m_Log.Trace(this.m_HostIpAddr, "<- protected virtual void SearchThreadv6(object state)");
                }
                return;
            }
            try
            {
                UpnpSendStateObject usso = (UpnpSendStateObject)state;
                TimeoutEvent timeoutEvent = new TimeoutEvent(ref this.m_MREventv6, usso.Timeout);

                Socket sock = new Socket(AddressFamily.InterNetworkV6, SocketType.Dgram,
                        ProtocolType.Udp);
                EndPoint RemoteEP = null;

                string address = null;
                // The bracketed address strings serve both IPAddress.Parse and the HOST header,
                // where an IPv6 address must be written as [addr]:1900.
                if (usso.IPv6_LinkLocal)
                {
                    address = MULTICAST_ADDR_V6_LINK;
                }
                else if (usso.IPv6_SiteLocal)
                {
                    address = MULTICAST_ADDR_V6_SITE;
                }
                else
                {
                    if( m_Log != null )
                    {
                        m_Log.Debug(this.m_HostIpAddr, "Upnp.SearchThreadv6() usso.IPv6_LinkLocal or usso.IPv6_SiteLocal is invalid.");
                    }
                    // SearchV6 always sets one of the two flags, so this branch only guards other
                    // callers of this protected method; the return still runs the finally block,
                    // which clears the IPv6 busy flag.
                    return;
                }
                RemoteEP = new IPEndPoint(IPAddress.Parse(address),
                        MULTICAST_PORT);

                /// MXタイムに設定する値はsecになります。
                int mxTime = Math.Abs(usso.Timeout / 1000);

                SearchSendClass sendClass = new SearchSendClass(sock, RemoteEP,
                        address, this.m_SearchTarget, mxTime, ref m_lock);
                if( m_Log != null )
                {
                    sendClass.Log = m_Log;
                }
                if (m_HostIpAddr != null)
                {
                    sendClass.HostIpAddr = m_HostIpAddr;
                }
                Thread res = new Thread(new ThreadStart(sendClass.SearchSendMethod));

                // Binding to IPv6Any on port 0 mirrors the IPv4 bind, so replies to the requests
                // sent from this socket arrive on it.
                RemoteEP = new IPEndPoint(IPAddress.IPv6Any,
                        0);

                // This mirrors the IPv4 rule: the table of an active IPv4 run is kept, so both
                // runs fill one table.
                if (this.m_AddressHash == null || !this.m_ThreadFlg)
                {
                    this.m_AddressHash = Hashtable.Synchronized(new Hashtable());
                }

                bool sendFlag = true;

                sock.Bind(RemoteEP);

                // The IPv6 cancel flag is tested here and in the loop condition.
                if (!this.m_CancelFlgv6)
                {
                    // 終了検知が発生するまでループ
                    do
                    {
                        ReceiveStateObject receiveStateObject = new ReceiveStateObject();
                        receiveStateObject.Socket = sock;
                        receiveStateObject.TempRemoteEP = RemoteEP;
                        receiveStateObject.ImmediatelyReport = usso.ImmediatelyReport;
                        receiveStateObject.MREvent = this.m_MREventv6;

                        Array.Clear(receiveStateObject.Buffer, 0, receiveStateObject.BufferSize);
                        this.m_MREventv6.Reset();

                        sock.BeginReceiveFrom(receiveStateObject.Buffer, 0,
                                receiveStateObject.BufferSize, SocketFlags.None, ref RemoteEP,
                                new AsyncCallback(this.CreateSearchInfoCallback),
                                receiveStateObject);

                        if (sendFlag)
                        {
                            res.Start();
                            sendFlag = false;
                        }

                        this.m_MREventv6.WaitOne();
                    } while (!this.m_CancelFlgv6 && !timeoutEvent.m_IsTimeout);
                }

                // 終了検知を破棄する
                if (timeoutEvent != null)
                {
                    timeoutEvent.Dispose();
                    timeoutEvent = null;
                }

                // ソケットを終了する
                if (sock != null)
                {
                    lock (m_lock)
                    {
                        sendClass.IsBreak = true;
                        // ソケットクローズの前にペンディング完了を待機
                        Thread.Sleep(100);

                        sock.Close();

                    }
                    sock = null;
                }

                // Whichever run finishes last publishes the combined table; a run that ends first
                // publishes what both runs had found up to that point.
                lock (m_AddressHash.SyncRoot)
                {
                    int Cnt = 0;
                    this.m_DeviceInfoList = new DeviceNetDescription[m_AddressHash.Count];
                    foreach (string Key in m_AddressHash.Keys)
                    {
                        this.m_DeviceInfoList[Cnt] = (DeviceNetDescription)m_AddressHash[Key];
                        Cnt++;
                    }
                }
            }
            catch (Exception e)
            {
                if( m_Log != null )
                {
                    m_Log.Fatal(this.m_HostIpAddr, "Upnp.SearchThreadv6() catch Exception", e);
                }
            }
            finally
            {
                this.m_ThreadFlgv6 = false;
                this.m_MREventv6.Reset();
                if( m_Log != null )
                {
                    m_Log.Trace(this.m_HostIpAddr, "<- protected virtual void SearchThreadv6(object state)");
                }
            }
        }

        /// <summary>
        /// 検索情報生成 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        /// <param name="ar">非同期状態</param>
        protected virtual void CreateSearchInfoCallback(IAsyncResult ar)
        {
            if( m_Log != null )
            {
                m_Log.Trace(this.m_HostIpAddr, "-> protected virtual void CreateSearchInfoCallback(IAsyncResult ar) ");
            }
            try
            {
                ReceiveStateObject so = (ReceiveStateObject)ar.AsyncState;

                // IPv4 and IPv6 searches share this callback, so the cancel flag is chosen by the
                // run's event.
                if (so.MREvent == this.m_MREventv6 ? this.m_CancelFlgv6 : this.m_CancelFlg)
                {
                    // On a cancelled run EndReceiveFrom is not called; the event is set only while
                    // its handle is still valid, which wakes the loop so it can see the flag and
                    // clean up.
                    if (so.MREvent != null && !so.MREvent.SafeWaitHandle.IsInvalid)
                    {
                        so.MREvent.Set();
                    }
                    return;
                }

                // The worker's cleanup may already have closed the socket; a handle of -1 then
                // means the datagram is dropped without touching the socket.
                if (so.Socket == null)
                {
                    return;
                }

                if ((int)so.Socket.Handle == -1)
                {
                    return;
                }

                try
                {
                    // A zero-byte result leaves the event unsignaled, so the loop stays in WaitOne
                    // until the timeout or a cancel releases it.
                    if (so.Socket.EndReceiveFrom(ar, ref so.TempRemoteEP) > 0)
                    {
                        // The event is set before parsing, so the worker can arm the next receive
                        // while this reply is still being processed.
                        if (so.MREvent != null && !so.MREvent.SafeWaitHandle.IsInvalid)
                        {
                            so.MREvent.Set();
                        }

                        string buffer = Encoding.ASCII.GetString(so.Buffer);
                        if (buffer != null && buffer.Length > 0)
                        {
                            DeviceNetDescription deviceInfo = new DeviceNetDescription();
                            // The sender's IP becomes the table key, and the MAC address is
                            // derived from the USN header value by HttpMethods.
                            deviceInfo.IPAddress = ((IPEndPoint)so.TempRemoteEP).Address.ToString();
                            string usn = HttpMethods.GetTagValue("USN", buffer);
                            deviceInfo.MacAddress = HttpMethods.UsnToMacAddress(usn);
                            if (m_Log != null)
                            {
                                m_Log.Debug(this.m_HostIpAddr, "CreateSearchInfoCallback() usn : " + usn);
                                m_Log.Debug(this.m_HostIpAddr, "CreateSearchInfoCallback() UsnToMacAddress(usn) : " + deviceInfo.MacAddress);
                            }
                            lock (m_AddressHash.SyncRoot)
                            {
                                // Only the first reply from each IP is kept and reported. Later
                                // replies to the three or six requests of a run are dropped here,
                                // so a device that answers both search targets appears once.
                                if (m_AddressHash.ContainsKey(deviceInfo.IPAddress))
                                {
                                    if (so.MREvent != null)
                                    {
                                        so.MREvent.Set();
                                    }
                                    return;
                                }
                                m_AddressHash.Add(deviceInfo.IPAddress, deviceInfo);
                            }

                            // The handler runs on the thread that completed the receive, outside
                            // the table lock, once for each newly added device.
                            if (so.ImmediatelyReport)
                            {
                                cEventArgs_Search e = new cEventArgs_Search();
                                e.deviceInfo = deviceInfo;
                                OnSearchCallback(e);
                            }
                        }
                    }
                }
                catch (SocketException e)
                {
                    // Error code 10040 is treated as a dropped reply: the loop is woken and no
                    // entry is added. Any other socket error is logged and rethrown as SdkEx,
                    // which the outer catch logs again and swallows.
                    if (e.ErrorCode == 10040)
                    {
                        if (so.MREvent != null)
                        {
                            so.MREvent.Set();
                        }
                        return;
                    }
                    if( m_Log != null )
                    {
                        m_Log.Fatal(this.m_HostIpAddr, "Upnp.CreateSearchInfoCallback() catch Exception", e);
                    }
                    throw new SdkEx("Upnp CreateSearchInfoCallback Error", e);
                }
            }
            catch (Exception e)
            {
                if( m_Log != null )
                {
                    m_Log.Fatal(this.m_HostIpAddr, "Upnp.CreateSearchInfoCallback() catch Exception", e);
                }
            }
            finally
            {
                if( m_Log != null )
                {
                    m_Log.Trace(this.m_HostIpAddr, "<- protected virtual void CreateSearchInfoCallback(IAsyncResult ar) ");
                }
            }
        }

        /// <summary>
        /// 検索コールバック呼び出し 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        /// <param name="e">検索結果</param>
        protected virtual void OnSearchCallback(cEventArgs_Search e)
        {
            if( m_Log != null )
            {
                m_Log.Trace(this.m_HostIpAddr, "-> protected virtual void OnSearchCallback(cEventArgs_Search e)");
            }
            // A handler removed after Search checked for it makes this test skip the report
            // instead of throwing.
            if (this.SearchCallback != null)
            {
                this.SearchCallback(this, e);
            }
            if( m_Log != null )
            {
                m_Log.Trace(this.m_HostIpAddr, "<- protected virtual void OnSearchCallback(cEventArgs_Search e)");
            }
        }


        /// <summary>
        /// 検索発行用クラス 
        /// (BaseLayer OpenAPISDK 3.2)
        /// </summary>
        private class SearchSendClass
        {
            /// <summary>
            /// 検索ST 
            /// (BaseLayer OpenAPISDK 3.2)
            /// </summary>
            private string m_SearchTarget;

            /// <summary>
            /// MXタイム 
            /// (BaseLayer OpenAPISDK 3.2)
            /// </summary>
            private int m_MxTime;

            /// <summary>
            /// ソケット 
            /// (BaseLayer OpenAPISDK 3.2)
            /// </summary>
            private Socket m_sendSock;

            /// <summary>
            /// マルチキャストアドレス 
            /// (BaseLayer OpenAPISDK 3.2)
            /// </summary>
            private string m_MulticastAddr;

            /// <summary>
            /// エンドポイント 
            /// (BaseLayer OpenAPISDK 3.2)
            /// </summary>
            private EndPoint m_RemoteEP;

            /// <summary>
            /// ロギング用オブジェクト 
            /// (BaseLayer OpenAPISDK 3.2)
            /// </summary>
            private LoggingAbstract m_Log;

            /// <summary>
            /// ホストIPアドレス 
            /// (BaseLayer OpenAPISDK 3.2)
            /// </summary>
            private string m_HostIpAddr;

            /// <summary>
            /// 中断フラグ 
            /// (BaseLayer OpenAPISDK 3.2)
            /// </summary>
            private bool m_IsBreak;

            /// <summary>
            /// 同期オブジェクト 
            /// (BaseLayer OpenAPISDK 3.2)
            /// </summary>
            private object m_SyncObject;

            /// <summary>
            /// コンストラクタ 
            /// </summary>
            public SearchSendClass(Socket socket, EndPoint endPoint,
                string multicastAddress, string searchTarget, int mxTime,
                ref object syncObject)
            {
                // The socket is the run's receiving socket, so requests leave from its bound port,
                // and the sync object is the run's m_lock.
                this.m_sendSock = socket;
                this.m_RemoteEP = endPoint;

                this.m_SearchTarget = searchTarget;
                this.m_MxTime = mxTime;
                this.m_MulticastAddr = multicastAddress;
                this.m_Log = null;
                this.m_IsBreak = false;
                this.m_SyncObject = syncObject;
            }

            /// <summary>
            /// ロギング用オブジェクト 
            /// (BaseLayer OpenAPISDK 3.4)
            /// </summary>
            public LoggingAbstract Log
            {
                get { return m_Log; }
                set { m_Log = value; }
            }

            /// <summary>
            /// ホストIPアドレス 
            /// (BaseLayer OpenAPISDK 3.4)
            /// </summary>
            public string HostIpAddr
            {
                get { return m_HostIpAddr; }
                set
                {
                    try
                    {
                        // This is the same validation as Upnp.HostIpAddr; the worker only assigns
                        // a non-null address here.
                        IPAddress ip = IPAddress.Parse(value);
                        m_HostIpAddr = value;
                    }
                    catch (Exception e)
                    {
                        throw new SdkEx("Upnp.HostIpAddr catch Exception", e);
                    }
                }
            }

            /// <summary>
            /// 中断フラグ 
            /// (BaseLayer OpenAPISDK 3.2)
            /// </summary>
            public bool IsBreak
            {
                // Only the worker writes this, inside the shared lock, just before it closes the
                // socket.
                set { this.m_IsBreak = value; }
            }

            /// <summary>
            /// 検索発行メソッド 
            /// </summary>
            public void SearchSendMethod()
            {
                // With a caller-supplied target a single message is repeated; without one,
                // SEARCH_TARGET is used and a second message for the other built-in target
                // alternates with it.
                string tempSearchTarget = null;
                if (this.m_SearchTarget != null)
                {
                    tempSearchTarget = this.m_SearchTarget;
                }
                else
                {
                    tempSearchTarget = SEARCH_TARGET;
                }
                /// 送信メッセージコード作成

                string messageCode = "M-SEARCH * HTTP/1.1\r\n" +
                    "HOST: " + this.m_MulticastAddr + ":" + MULTICAST_PORT +
                    "\r\nMAN: \"ssdp:discover\"\r\n" +
                    "MX: " + this.m_MxTime + "\r\n" +
                    "ST: " + tempSearchTarget + "\r\n\r\n";
                try
                {
                    if (this.m_SearchTarget != null)
                    {
                        byte[] readBinary = Encoding.ASCII.GetBytes(messageCode);
                        // Three sends 3 s apart keep this loop busy for about 9 s whatever the
                        // run's timeout; it ends early only when it sees IsBreak.
                        for (int i = 0; i < 3; i++)
                        {
                            if (this.m_IsBreak)
                            {
                                break;
                            }
                            lock (this.m_SyncObject)
                            {
                                // IsBreak is checked again inside the lock because the worker may
                                // set it between the outer check and taking the lock; holding the
                                // lock also keeps the socket open for the whole SendTo.
                                if (!this.m_IsBreak)
                                {
                                    this.m_sendSock.SendTo(readBinary, this.m_RemoteEP);
                                }
                            }
                            Thread.Sleep(3000);
                        }
                    }
                    else
                    {
                        // The ST line is written out literally with the same text as
                        // SEARCH_TARGET2.
                        string messageCode2 = "M-SEARCH * HTTP/1.1\r\n" +
                            "HOST: " + this.m_MulticastAddr + ":" + MULTICAST_PORT +
                            "\r\nMAN: \"ssdp:discover\"\r\n" +
                            "MX: " + this.m_MxTime + "\r\n" +
                            "ST: http://www.dradevio.com/service/OpenAPI-3-0\r\n\r\n";
                        byte[] readBinary = Encoding.ASCII.GetBytes(messageCode);
                        byte[] readBinary2 = Encoding.ASCII.GetBytes(messageCode2);
                        // Each pass sends both messages with 3 s pauses, six datagrams over about
                        // 18 s. With a 5000 ms timeout, for example, two sends go out before the
                        // worker sets IsBreak and the check after the next pause ends the loop.
                        for (int i = 0; i < 3; i++)
                        {
                            if (this.m_IsBreak)
                            {
                                break;
                            }
                            lock (this.m_SyncObject)
                            {
                                if (!this.m_IsBreak)
                                {
                                    this.m_sendSock.SendTo(readBinary, this.m_RemoteEP);
                                }
                            }
                            Thread.Sleep(3000);

                            if (this.m_IsBreak)
                            {
                                break;
                            }

                            lock (this.m_SyncObject)
                            {
                                if (!this.m_IsBreak)
                                {
                                    this.m_sendSock.SendTo(readBinary2, this.m_RemoteEP);
                                }
                            }
                            Thread.Sleep(3000);
                        }
                    }
                }
                catch (SocketException e)
                {
                    // A socket error, including one from a send on a closed socket, ends the
                    // sender with only logging; the worker never learns of it.
                    if( m_Log != null )
                    {
                        m_Log.Operational(this.m_HostIpAddr, (string)null, e);
                        m_Log.Fatal(this.m_HostIpAddr, "SearchSendClass.SearchSendMethod() catch Exception", e);
                    }
                }
            }
        }
    }
}
