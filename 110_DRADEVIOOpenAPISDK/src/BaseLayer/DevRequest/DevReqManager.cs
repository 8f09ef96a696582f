/*
 * Keeps one SOAP listening server per port and, on each server, a list of callbacks keyed by
 * device address and message name. AddDevReqCallback looks for the server on the requested port;
 * if none exists, CreateDevReqServer builds one and starts its listener threads. When a new server
 * is created, it receives the current timeouts, host address, logger and TLS settings, so later
 * changes to those settings reach only servers created afterwards. DelDevReqCallback removes a
 * registration and disposes the server once its list is empty. The server list and the settings
 * share the list's SyncRoot lock, and Dispose disposes every server in the list.
 */
using DRADEVIO.OpenAPISDK.BaseLayer.DataModels;
using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.Common.Logging;
using DRADEVIO.OpenAPISDK.Common.SdkException;
using DRADEVIO.OpenAPISDK.Common.Util;
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DevRequest
{
    public class DevReqManager : IDisposable
    {
        public const int DEFAULT_CALLBACK_TIMEOUT = 5000;
        public const int DEFAULT_KEEPALIVE_TIMEOUT = 10000;
        /// <summary>
        /// Holds SoapServer objects. Its SyncRoot is also the lock for the settings fields. Every
        /// foreach over it runs inside that lock, because the synchronized wrapper guards single
        /// calls but not a whole enumeration against a concurrent Add or Remove.
        /// </summary>
        private ArrayList m_ServerList;
        private int m_CallbackTimeout;
        private int m_KeepAliveTimeout;
        /// <summary>
        /// The TLS fields are read only in CreateDevReqServer, and only when m_IsSSL is true.
        /// </summary>
        private Boolean m_IsSSL;
        private String m_CertificateFile;
        private Boolean m_ClientCertificateRequired;
        private SslProtocols m_SslProtocolType;
        /// <summary>
        /// Used as the tag on most log lines and passed to each new server as its host address.
        /// </summary>
        private String m_HostIpAddr;
        private LoggingAbstract m_Log;
        private int m_WlistenPort;

        /// <summary>
        /// Defaults are SSL off, no certificate, 5000 for the callback timeout and 10000 for
        /// keep-alive. The host address comes from a local lookup.
        /// </summary>
        public DevReqManager()
        {
            m_Log = null;
            m_ServerList = ArrayList.Synchronized(new ArrayList());
            m_CallbackTimeout = DEFAULT_CALLBACK_TIMEOUT;
            m_IsSSL = false;
            m_CertificateFile = null;
            m_ClientCertificateRequired = false;
            // Allows TLS 1.0, 1.1 and 1.2 together unless SslProtocolType is set before a server
            // is created.
            m_SslProtocolType = SslProtocols.Tls
                                                | SslProtocols.Tls11
                                                | SslProtocols.Tls12
                                                ;
            // m_Log is still null at this point, so the address lookup runs without a logger.
            m_HostIpAddr = DnsUtil.GetOwnIPAddress(null, m_Log);
            m_KeepAliveTimeout = DEFAULT_KEEPALIVE_TIMEOUT;
        }
        /// <summary>
        /// Write-only. If the path names a PEM file, the certificate and its private key are loaded
        /// separately when a server is built; any other file is loaded as a whole certificate
        /// store.
        /// </summary>
        public String CertificateFile
        {
            set
            {
                lock (m_ServerList.SyncRoot)
                {
                    if (m_Log != null)
                    {
                        m_Log.Trace(m_HostIpAddr, "DevReqManager.CertificateFile set " + ((value == null) ? "null" : "[" + value + "]"));
                    }
                    m_CertificateFile = value;
                }
            }
        }
        public Boolean ClientCertificateRequired
        {
            set
            {
                lock (m_ServerList.SyncRoot)
                {
                    if (m_Log != null)
                    {
                        m_Log.Trace(m_HostIpAddr, "DevReqManager.ClientCertificateRequired set [" + value.ToString() + "]");
                    }
                    m_ClientCertificateRequired = value;
                }
            }
        }
        /// <summary>
        /// The getter reads without taking the lock. Only the setter is serialized with server
        /// creation.
        /// </summary>
        public Boolean IsSSL
        {
            get
            {
                if (m_Log != null)
                {
                    m_Log.Trace(m_HostIpAddr, "DevReqManager.IsSSL get [" + m_IsSSL.ToString() + "]");
                }
                return m_IsSSL;
            }
            set
            {
                if (m_Log != null)
                {
                    m_Log.Trace(m_HostIpAddr, "DevReqManager.IsSSL set [" + value.ToString() + "]");
                }
                lock (m_ServerList.SyncRoot)
                {
                    m_IsSSL = value;
                }
            }
        }
        public SslProtocols SslProtocolType
        {
            get
            {
                if (m_Log != null)
                {
                    m_Log.Trace(m_HostIpAddr, "DevReqManager.SslProtocolType get [" + m_SslProtocolType.ToString() + "]");
                }
                return m_SslProtocolType;
            }
            set
            {
                lock (m_ServerList.SyncRoot)
                {
                    if (m_Log != null)
                    {
                        m_Log.Trace(m_HostIpAddr, "DevReqManager.SslProtocolType set [" + value.ToString() + "]");
                    }
                    m_SslProtocolType = value;
                }
            }
        }
        /// <summary>
        /// Not guarded by the lock. Servers that already exist keep the logger they were given when
        /// created.
        /// </summary>
        public LoggingAbstract Log
        {
            set { m_Log = value; }
            get { return m_Log; }
        }
        /// <summary>
        /// No range check is made. The value is stored and copied into each SoapServer created
        /// after this call.
        /// </summary>
        public void SetCallBackTimeout(int timeout)
        {
            if (m_Log != null) {
                m_Log.Trace(m_HostIpAddr, "-> public void SetCallBackTimeout(int timeout)");
                m_Log.Debug(m_HostIpAddr, "DevReqManager.SetCallBackTimeout set [" + timeout.ToString() + "]");
            }
            lock (m_ServerList.SyncRoot)
            {
                m_CallbackTimeout = timeout;
            }
            if (m_Log != null)
            {
                m_Log.Trace(m_HostIpAddr, "<- public void SetCallBackTimeout(int timeout)");
            }
        }
        public void SetKeepAliveTimeout(int timeout)
        {
        }
        /// <summary>
        /// The value is validated before it is stored. A null or unparsable string leaves
        /// m_HostIpAddr unchanged and surfaces as an SdkException wrapping the parse error.
        /// </summary>
        public void SetHostIpAddr(String ipaddr)
        {
            if (m_Log != null)
            {
                m_Log.Trace(m_HostIpAddr, "-> public void SetHostIpAddr(string ipaddr)");
                m_Log.Debug(m_HostIpAddr, "DevReqManager.SetHostIpAddr set " + ((ipaddr == null) ? "null" : "[" + ipaddr.ToString() + "]"));
            }
            lock (m_ServerList.SyncRoot) {
                try {
                    // The parsed result is discarded; the call serves only to reject text that is
                    // not an IPv4 or IPv6 address.
                    IPAddress.Parse(ipaddr);
                    m_HostIpAddr = ipaddr;
                } catch (Exception e) {
                    if (m_Log != null)
                    {
                        m_Log.Fatal(m_HostIpAddr, "DevReqManager.SetHostIpAddr() catch Exception", e);
                    }
                    throw new SdkException("DevReqManager.SetHostIpAddr() Catch Exception" , e);
                }
            }
            if (m_Log != null)
            {
                m_Log.Trace(m_HostIpAddr, "<- public void SetHostIpAddr(string ipaddr)");
            }
        }
        /// <summary>
        /// Registers a callback that is not tied to a device. It passes the marker address
        /// NOT_SELECT to the main overload.
        /// </summary>
        public void AddDevReqCallback(String messageName, Object callback, int listenPort)
        {
            if (m_Log != null)
            {
                m_Log.Trace(m_HostIpAddr, "-> public void AddDevReqCallback(string messageName, object callback, int listenPort)");
                m_Log.Debug(m_HostIpAddr, "DevReqManager.AddDevReqCallback() messageName " + ((messageName == null) ? "null" : "[" + messageName + "]"));
                m_Log.Debug(m_HostIpAddr, "DevReqManager.AddDevReqCallback() callback " + ((callback == null) ? "null" : "[not null]"));
                m_Log.Debug(m_HostIpAddr, "DevReqManager.AddDevReqCallback() listenPort [" + listenPort.ToString() + "]");
            }
            try
            {
                DeviceNetDescription deviceInfo = new DeviceNetDescription();
                // Every device-less registration uses this same address text. A message can
                // therefore be registered once per port this way, and the device-less
                // DelDevReqCallback finds it by the same text.
                deviceInfo.IPAddress = "NOT_SELECT";
                AddDevReqCallback(messageName, callback, deviceInfo, listenPort);
            }
            catch(SdkException) {
                throw;
            }
            catch (Exception e) {
                if (m_Log != null) {
                    m_Log.Fatal(m_HostIpAddr, "DevReqManager.AddDevReqCallback() catch Exception", e);
                }
                throw new SdkException("DevReqManager.AddDevReqCallback() Catch Exception", e);
            }
            finally
            {
                if (m_Log != null)
                {
                    m_Log.Trace(m_HostIpAddr, "<- public void AddDevReqCallback(string messageName, object callback, int listenPort)");
                }
            }
        }
        /// <summary>
        /// Adds a callback to the server already listening on listenPort, or creates that server
        /// first. A second registration with the same port, device address and message name is
        /// rejected with an SdkException.
        /// </summary>
        public void AddDevReqCallback(String messageName, Object callback, DeviceNetDescription deviceInfo, int listenPort)
        {
            if (m_Log != null) {
                m_Log.Trace(deviceInfo.IPAddress, "-> public void AddDevReqCallback(string messageName, object callback, DeviceNetDescription  deviceInfo, int listenPort)");
                m_Log.Debug(deviceInfo.IPAddress, "DevReqManager.AddDevReqCallback() messageName " + ((messageName == null) ? "null" : "[" + messageName + "]"));
                m_Log.Debug(deviceInfo.IPAddress, "DevReqManager.AddDevReqCallback() callback " + ((callback == null) ? "null" : "[not null]"));
                m_Log.Debug(deviceInfo.IPAddress, "DevReqManager.AddDevReqCallback() deviceInfo " + ((deviceInfo == null) ? "null" : "[" + deviceInfo.IPAddress + "]"));
                m_Log.Debug(deviceInfo.IPAddress, "DevReqManager.AddDevReqCallback() listenPort [" + listenPort.ToString() + "]");
            }
            try
            {
                // ScopeIDを除く
                int iScopeID = deviceInfo.IPAddress.IndexOf('%');
                // Example: "[fe80::1%4]" is cut at '%' to "[fe80::1", and the next step then drops
                // the leading bracket, giving "fe80::1". Addresses without '%' are kept as given,
                // brackets included.
                if (iScopeID != -1) {
                    deviceInfo.IPAddress = deviceInfo.IPAddress.Substring(0, iScopeID);
                    // Substring(1, Length-1) removes only the first character. A trailing ']'
                    // would already have been cut away with the scope ID.
                    if (deviceInfo.IPAddress[0] == '[') {
                        deviceInfo.IPAddress = deviceInfo.IPAddress.Substring(1, deviceInfo.IPAddress.Length-1);
                    }
                }
                // The search, the duplicate check and a possible server creation all happen under
                // one lock. Two callers cannot both create a server for the same port this way.
                lock (m_ServerList.SyncRoot)
                {
                    SoapServer SoapSvr;
                    foreach (Object o in m_ServerList)
                    {
                        SoapSvr = (SoapServer)o;
                        if (SoapSvr.ListeningPort == listenPort)
                        {
                            foreach (DevReqDat ExistCbDat in SoapSvr.DevReqList)
                            {
                                // Both the device address and the message name are compared with
                                // string equality. The comparison is case-sensitive, and the
                                // address is compared after the scope ID has been stripped.
                                if (ExistCbDat.DeviceInfo.IPAddress == deviceInfo.IPAddress && ExistCbDat.DevReqMessage == messageName)
                                {
                                    if (m_Log != null)
                                    {
                                        m_Log.Fatal(deviceInfo.IPAddress, "DevReqManager.AddDevReqCallback() Already Regist:" + ExistCbDat.DeviceInfo.IPAddress + ":" + ExistCbDat.ListeningPort.ToString());
                                    }
                                    throw new SdkException("DevReqManager.AddDevReqCallback() Already Regist:" + ExistCbDat.DeviceInfo.IPAddress + ":" + ExistCbDat.ListeningPort.ToString());
                                }
                            }
                            SoapSvr.DevReqList.Add(new DevReqDat(messageName, callback, deviceInfo, listenPort));
                            if (m_Log != null)
                            {
                                m_Log.Trace(deviceInfo.IPAddress, "DevReqList = " + SoapSvr.DevReqList.Count);
                            }
                            // Returning here skips the creation path below, so each port has at
                            // most one server in the list.
                            return;
                        }
                    }
                    if (m_Log != null)
                    {
                        m_Log.Trace(deviceInfo.IPAddress, "Create new DevReqServer");
                    }
                    // The server's threads are already started when it is added to the list. An
                    // exception here propagates, wrapped, before anything is added.
                    SoapSvr = CreateDevReqServer(listenPort);
                    m_WlistenPort = listenPort;
                    m_ServerList.Add(SoapSvr);
                        // The first registration goes onto the new server. Later registrations for
                        // this port take the branch above.
                        SoapSvr.DevReqList.Add(new DevReqDat(messageName, callback, deviceInfo, listenPort));
                }
            }
            catch(SdkException) {
                throw;
            }
            catch (Exception e)
            {
                if (m_Log != null)
                {
                    m_Log.Info(deviceInfo.IPAddress, e.StackTrace);
                    m_Log.Fatal(m_HostIpAddr, "DevReqManager.AddDevReqCallback() catch Exception", e);
                }
                throw new SdkException("DevReqManager.AddDevReqCallback() Catch Exception", e);
            }
            finally
            {
                if (m_Log != null)
                {
                    m_Log.Trace(deviceInfo.IPAddress, "<- public void AddDevReqCallback(string messageName, object callback, DeviceNetDescription  deviceInfo,int listenPort)");
                }
            }
        }
        /// <summary>
        /// Removes a device-less registration by using the same NOT_SELECT address as the matching
        /// AddDevReqCallback overload.
        /// </summary>
        public void DelDevReqCallback(String messageName, int listenPort)
        {
            if (m_Log != null)
            {
                m_Log.Trace(m_HostIpAddr, "-> public void DelDevReqCallback(string DevReqMessage, int listenPort)");
                m_Log.Debug(m_HostIpAddr, "DevReqManager.DelDevReqCallback() messageName " + ((messageName == null) ? "null" : "[" + messageName + "]"));
                m_Log.Debug(m_HostIpAddr, "DevReqManager.DelDevReqCallback() listenPort [" + listenPort.ToString() + "]");
            }
            try {
                DeviceNetDescription deviceInfo = new DeviceNetDescription();
                deviceInfo.IPAddress = "NOT_SELECT";
                DelDevReqCallback(messageName, deviceInfo, listenPort);
            }
            catch {
                throw;
            }
            finally {
                if (m_Log != null) {
                    m_Log.Trace(m_HostIpAddr, "<- public void DelDevReqCallback(string DevReqMessage, int listenPort)");
                }
            }
        }
        /// <summary>
        /// Removes the registration matching port, device address and message name. If nothing
        /// matches, the call does nothing. The address is compared as passed, without the scope-ID
        /// stripping done when adding.
        /// </summary>
        public void DelDevReqCallback(String messageName, DeviceNetDescription deviceInfo, int listenPort) {
            if (m_Log != null) {
                m_Log.Trace(deviceInfo.IPAddress, "-> public void DelDevReqCallback(string messageName, DeviceNetDescription  deviceInfo, int listenPort)");
                m_Log.Debug(deviceInfo.IPAddress, "DevReqManager.DelDevReqCallback() messageName " + ((messageName == null) ? "null" : "[" + messageName + "]"));
                m_Log.Debug(deviceInfo.IPAddress, "DevReqManager.DelDevReqCallback() deviceInfo " + ((deviceInfo == null) ? "null" : "[" + deviceInfo.ToString() + "]"));
                m_Log.Debug(deviceInfo.IPAddress, "DevReqManager.DelDevReqCallback() listenPort [" + listenPort.ToString() + "]");
            }
            try {
                lock (m_ServerList.SyncRoot) {
                    SoapServer SoapSvr;
                    foreach (Object o in m_ServerList) {
                        SoapSvr = (SoapServer)o;
                        if (SoapSvr.ListeningPort == listenPort) {
                            foreach (DevReqDat CbDat in SoapSvr.DevReqList) {
                                if (CbDat.DeviceInfo.IPAddress == deviceInfo.IPAddress && CbDat.DevReqMessage == messageName) {
                                    // The break right after Remove stops the enumeration at once.
                                    // Continuing to enumerate a list that was just modified would
                                    // throw.
                                    SoapSvr.DevReqList.Remove(CbDat);
                                    break;
                                }
                            }
                            if (m_Log != null) {
                                m_Log.Trace(deviceInfo.IPAddress, "DevReqList = " + SoapSvr.DevReqList.Count.ToString());
                            }
                            // A server with no callbacks left is disposed and removed from the
                            // list. The next registration on this port then builds a fresh server
                            // with the current settings.
                            if (SoapSvr.DevReqList.Count == 0) {
                                SoapSvr.Dispose();
                                m_ServerList.Remove(SoapSvr);
                            }
                            // Only one server can match a port, and m_ServerList may just have
                            // been modified. Leaving the loop here avoids moving on with a stale
                            // enumerator.
                            break;
                        }
                    }
                }
            }
            catch(SdkException) {
                throw;
            }
            catch(Exception e) {
                if (m_Log != null) {
                    m_Log.Fatal(m_HostIpAddr, "DevReqManager.DelDevReqCallback() catch Exception", e);
                }
                throw new SdkException("DevReqManager.DelDevReqCallback() Catch Exception", e);
            }
            finally {
                if (m_Log != null) {
                    m_Log.Trace(deviceInfo.IPAddress, "<- public void DelDevReqCallback(string messageName, DeviceNetDescription  deviceInfo,int listenPort)");
                }
            }
        }
        /// <summary>
        /// Builds a SoapServer for the port from the current settings and starts its listener
        /// threads. The calling thread is then held for about one second in total: 1000 ms, or 500
        /// + 500 ms on the dual-stack path. It is called only while the list lock is held.
        /// </summary>
        private SoapServer CreateDevReqServer(int listenPort)
        {
            if (m_Log != null)
            {
                m_Log.Trace(m_HostIpAddr, "-> private void CreateDevReqServer(int listenPort)");
                m_Log.Debug(m_HostIpAddr, "DevReqManager.CreateDevReqServer() listenPort [" + listenPort.ToString() + "]");
            }
            SoapServer SoapSvr = new SoapServer(listenPort);
            try
            {
                SoapSvr.Log = m_Log;
                SoapSvr.CallbackTimeout = m_CallbackTimeout;
                SoapSvr.KeepAliveTimeout = m_KeepAliveTimeout;
                SoapSvr.HostIpAddr = m_HostIpAddr;
                SoapSvr.ClientCertificateRequired = m_ClientCertificateRequired;
                // With SSL on, the certificate is loaded from m_CertificateFile and the protocol
                // set is applied. With SSL off, neither is set on the server.
                if (m_IsSSL)
                {
                    // For PEM files, the X509Certificate2 constructor reads the certificate and
                    // SSLCertificateUtility supplies the private key from the same file.
                    if (SSLCertificateUtility.IsPemFile(m_CertificateFile))
                    {
                        SoapSvr.Certificate = new X509Certificate2(m_CertificateFile);
                        SoapSvr.Certificate.PrivateKey = (System.Security.Cryptography.AsymmetricAlgorithm)SSLCertificateUtility.GeneratePrivateKey(m_CertificateFile, m_Log);
                    }
                    else
                    {
                        // Non-PEM files are opened with an empty password and MachineKeySet, so
                        // the key is stored in the machine key store rather than the user's.
                        SoapSvr.Certificate = new X509Certificate2(m_CertificateFile, "", X509KeyStorageFlags.MachineKeySet);
                    }
                    SoapSvr.SslProtocolType = m_SslProtocolType;
                }
                // With IPv6 available, the OS decides the thread layout. Linux and Darwin start
                // one IPv6 listener thread; other systems start an IPv4 thread and then an IPv6
                // thread.
                if (Socket.OSSupportsIPv6)
                {
                    if (OperatingSystemCheck.GetOS() == OperatingSystemCheck.EnumOperatingSystem.Linux || OperatingSystemCheck.GetOS() == OperatingSystemCheck.EnumOperatingSystem.Darwin)
                    {
                        if (m_Log != null)
                        {
                            m_Log.Debug(m_HostIpAddr, "DevReqManager.CreateDevReqServer() OperatingSystemCheck Linux or Darwin");
                        }
                        SoapSvr.ServerIPv6 = new Thread(new ThreadStart(SoapSvr.DevReqServerIPv6Thread));
                        // Background threads do not keep the process alive after the foreground
                        // threads end.
                        SoapSvr.ServerIPv6.IsBackground = true;
                        SoapSvr.ServerIPv6.Start();
                        Thread.Sleep(1000);
                        if (m_Log != null)
                        {
                            m_Log.Debug(m_HostIpAddr, "DevReqManager.CreateDevReqServer() IPv6thread started");
                        }
                    }
                    else
                    {
                        if (m_Log != null)
                        {
                            m_Log.Debug(m_HostIpAddr, "DevReqManager.CreateDevReqServer() OperatingSystemCheck Windows");
                        }
                        // The IPv4 thread is started first, and the 500 ms pause comes before the
                        // IPv6 thread on the same port is started.
                        SoapSvr.Server = new Thread(new ThreadStart(SoapSvr.DevReqServerThread));
                        SoapSvr.Server.IsBackground = true;
                        SoapSvr.Server.Start();
                        if (m_Log != null)
                        {
                            m_Log.Debug(m_HostIpAddr, "DevReqManager.CreateDevReqServer() IPv4thread started");
                        }
                        Thread.Sleep(500);
                        SoapSvr.ServerIPv6 = new Thread(new ThreadStart(SoapSvr.DevReqServerIPv6Thread));
                        SoapSvr.ServerIPv6.IsBackground = true;
                        SoapSvr.ServerIPv6.Start();
                        Thread.Sleep(500);
                        if (m_Log != null)
                        {
                            m_Log.Debug(m_HostIpAddr, "DevReqManager.CreateDevReqServer() IPv6thread started");
                        }
                    }
                }
                else
                {
                    if (m_Log != null)
                    {
                        m_Log.Debug(m_HostIpAddr, "DevReqManager.CreateDevReqServer() IPv6 is not supported");
                    }
                    // Without IPv6 support, only the IPv4 listener runs, followed by a 1000 ms
                    // pause.
                    SoapSvr.Server = new Thread(new ThreadStart(SoapSvr.DevReqServerThread));
                    SoapSvr.Server.IsBackground = true;
                    SoapSvr.Server.Start();
                    Thread.Sleep(1000);
                    if (m_Log != null)
                    {
                        m_Log.Debug(m_HostIpAddr, "DevReqManager.CreateDevReqServer() IPv4thread started");
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // A thread abort during setup is logged rather than propagated. The server is
                // still returned, with whatever settings and threads it got before the abort.
                if (m_Log != null)
                {
                    m_Log.Info(m_HostIpAddr, "DevReqServerThread() Aborted");
                }
            }
            finally
            {
                if (m_Log != null)
                {
                    m_Log.Trace(m_HostIpAddr, "<- private void CreateDevReqServer(int listenPort)");
                }
            }
            return SoapSvr;
        }

        /// <summary>
        /// Disposes each server under the list lock. The list itself is not cleared, so the
        /// SoapServer objects stay referenced by this manager.
        /// </summary>
        public void Dispose()
        {
            if (m_Log != null)
            {
                m_Log.Trace(m_HostIpAddr, "-> public void Dispose()");
            }
            lock (m_ServerList.SyncRoot)
            {
                foreach (SoapServer SoapSvr in m_ServerList)
                {
                    SoapSvr.Dispose();
                }
            }
            if (m_Log != null)
            {
                m_Log.Trace(m_HostIpAddr, "<- public void Dispose()");
            }
        }
    }
}
