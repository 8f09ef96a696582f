/*
 * Connects the base-layer request manager for one listen port to the application's registered
 * handlers. SetDevReqCallBack applies the SSL and timeout settings, then registers a base-layer
 * callback for each new (message name, address, port) entry and records it in a local list.
 * DeleteDevReqCallBack finds the matching records and unregisters them. When a device message
 * arrives, OnDevReqExt or OnDevRptExt builds a lookup key, asks the shared ReceiveEventInfoList
 * for the application handler and passes the message to it through EventNotify. Requests always
 * get a response message back, either from the handler or an error response built here; reports
 * get nothing back.
 */
using System;
using DRADEVIO.OpenAPISDK.BaseLayer.DevRequest;
using DRADEVIO.OpenAPISDK.BaseLayer.DataModels;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.IF.DeviceCommunicationSettingNS;
using System.Security.Authentication;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.ReceiveMessageLibrary
{
    internal class DevReqManager : IDisposable
    {
        /// <summary>
        /// Address value that is registered through the overload taking no DeviceNetDescription, so
        /// no device filter is applied; it is matched by exact string equality.
        /// </summary>
        public const string ANY_DEVICE = "_@_ANY_DEVICE_@_";

        /// <summary>
        /// Base-layer manager that holds the listening endpoint and the callback table; Dispose
        /// disposes it.
        /// </summary>
        private BaseLayer.DevRequest.DevReqManager m_DevReqManager;
        /// <summary>
        /// Handler table the callbacks query; it comes from ReceiveEventInfoList.GetInstance()
        /// unless the property setter replaces it.
        /// </summary>
        private ReceiveEventInfoList m_ReceiveEventInfoList;
        /// <summary>
        /// Synchronized list of the ReceiveEventInfo records already registered with
        /// m_DevReqManager, matched on message name, address and port. It prevents double
        /// registration and supplies the exact record to remove on delete.
        /// </summary>
        private System.Collections.ArrayList m_DevReqManagerEventListCopy;
        /// <summary>
        /// Port given at construction; the callbacks put it into the lookup key.
        /// </summary>
        private int m_ListenPort;

        public DevReqManager(int listenPort)
        {
            m_ListenPort = listenPort;
            m_DevReqManager = new BaseLayer.DevRequest.DevReqManager();
            m_ReceiveEventInfoList = ReceiveEventInfoList.GetInstance();
            m_DevReqManagerEventListCopy = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList());
        }

        public ReceiveEventInfoList ReceiveEventInfoList
        {
            get { return m_ReceiveEventInfoList; }
            // Replacing the table changes where both callbacks look up handlers from then on.
            set { m_ReceiveEventInfoList = value; }
        }

        public CommonLibrary.Logging.Logger Logger
        {
            // Write-only. The value is cast to the base layer's LoggingAbstract, so a Logger of
            // any other runtime type throws InvalidCastException here, while null passes through.
            set { m_DevReqManager.Log = (DRADEVIO.OpenAPISDK.Common.Logging.LoggingAbstract)value; }
        }

        /// <summary>
        /// Applies receiveSetting to the base manager and registers callbacks for each message that
        /// has no record yet. The SSL, certificate and timeout values are written to the single
        /// base manager shared by every address on this port, so the values from the most recent
        /// call are the ones in effect.
        /// </summary>
        public void SetDevReqCallBack(string ipAddress, ReceiveSetting receiveSetting, MessageInfo[] messageInfoList, string macAddress)
        {
            m_DevReqManager.CertificateFile = receiveSetting.CertificateFilePath;
            m_DevReqManager.ClientCertificateRequired = receiveSetting.ClientCertificateRequired;
            m_DevReqManager.IsSSL = receiveSetting.Ssl;

            // Kept so the previous protocol set can be restored if the requested flags map to
            // nothing.
            var bkSslProtocol = m_DevReqManager.SslProtocolType;  // Backup
            // Cleared so that only the flags requested below are OR-ed in.
            m_DevReqManager.SslProtocolType = SslProtocols.None;

            // Walks every SslProtocolType value and translates each flag set in the setting to the
            // matching System.Security.Authentication flag. Example: a setting of Tls | Tls12
            // gives SslProtocols.Tls | SslProtocols.Tls12.
            foreach (var prot in Enum.GetValues(typeof(SslProtocolType)))
            {
                if ((receiveSetting.SslProtocolType.HasFlag((SslProtocolType)prot)))
                {
                    switch ((SslProtocolType)prot)
                    {
                        // Default adds no flag, so a setting that holds only Default leaves the
                        // set empty.
                        case SslProtocolType.Default:
                            break;
                        case SslProtocolType.Ssl3:
                            m_DevReqManager.SslProtocolType |= SslProtocols.Ssl3;
                            break;
                        case SslProtocolType.Tls:
                            m_DevReqManager.SslProtocolType |= SslProtocols.Tls;
                            break;
                        case SslProtocolType.Tls11:
                            m_DevReqManager.SslProtocolType |= SslProtocols.Tls11;
                            break;
                        case SslProtocolType.Tls12:
                            m_DevReqManager.SslProtocolType |= SslProtocols.Tls12;
                            break;
                    }
                }
            }
            // Nothing was mapped, so the protocol set that was active before this call stays in
            // place instead of None.
            if (m_DevReqManager.SslProtocolType == SslProtocols.None)
            {
                m_DevReqManager.SslProtocolType = bkSslProtocol;
            }
            // Both timeouts are passed to the base manager unchanged.
            m_DevReqManager.SetCallBackTimeout(receiveSetting.Timeout);
            m_DevReqManager.SetKeepAliveTimeout(receiveSetting.KeepAliveTimeout);

            {
                // Device filter for address-specific registrations; it carries both the IP and the
                // MAC address.
                DeviceNetDescription reqDevNetPar = new DeviceNetDescription();
                reqDevNetPar.IPAddress = ipAddress;
                reqDevNetPar.MacAddress = macAddress;
                {
                    // The lock is held across the search and the add, so two concurrent calls
                    // cannot both miss the same entry and register it twice.
                    lock (m_DevReqManagerEventListCopy.SyncRoot)
                    {
                        foreach (MessageInfo messageInfo in messageInfoList)
                        {
                            bool bIsFound = false;
                            // Candidate record. FunctionVersion stays null because the duplicate
                            // check uses only message name, address and port.
                            ReceiveEventInfo info = new ReceiveEventInfo();
                            info.Address = ipAddress;
                            info.ListenPort = receiveSetting.Port;
                            info.MessageName = messageInfo.MessageName;
                            // Linear scan. An existing record with the same name, address and port
                            // means the base callback is already in place, and nothing more is
                            // done for this message.
                            foreach (ReceiveEventInfo eventInfo in m_DevReqManagerEventListCopy)
                            {
                                if (info.MessageName.Equals(eventInfo.MessageName) && info.Address.Equals(eventInfo.Address))
                                {
                                    if (info.ListenPort.Equals(eventInfo.ListenPort))
                                    {
                                        bIsFound = true;
                                        break;
                                    }
                                }
                            }
                            if (!bIsFound)
                            {
                                m_DevReqManagerEventListCopy.Add(info);
                            }

                            // Only new entries reach the base layer. DevReq registrations get a
                            // handler that returns a response, and DevRpt registrations get one
                            // that returns nothing. Any other enum value is recorded in the list
                            // but registers no callback.
                            if (!bIsFound)
                            {
                                if (messageInfo.MessageType == MessageInfo.enumMessageType.DevReq)
                                {
                                    DevReqHandler handler = new DevReqHandler(OnDevReqExt);
                                    // ANY_DEVICE uses the overload without a device filter; every
                                    // other address passes reqDevNetPar.
                                    if (info.Address.Equals(ANY_DEVICE))
                                    {
                                        m_DevReqManager.AddDevReqCallback(info.MessageName, handler, info.ListenPort);
                                    }
                                    else
                                    {
                                        m_DevReqManager.AddDevReqCallback(info.MessageName, handler, reqDevNetPar, info.ListenPort);
                                    }
                                }
                                else if (messageInfo.MessageType == MessageInfo.enumMessageType.DevRpt)
                                {
                                    DevRptHandler handler = new DevRptHandler(OnDevRptExt);
                                    if (info.Address.Equals(ANY_DEVICE))
                                    {
                                        m_DevReqManager.AddDevReqCallback(info.MessageName, handler, info.ListenPort);
                                    }
                                    else
                                    {
                                        m_DevReqManager.AddDevReqCallback(info.MessageName, handler, reqDevNetPar, info.ListenPort);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unregisters each listed message for ipAddress on this port and removes its record.
        /// Messages with no matching record are skipped, so repeating a delete has no further
        /// effect.
        /// </summary>
        public void DeleteDevReqCallBack(string ipAddress, ReceiveSetting receiveSetting, MessageInfo[] messageInfoList)
        {
            // A single record is reused as the search key; only MessageName changes from one
            // message to the next.
            ReceiveEventInfo info = new ReceiveEventInfo();
            info.Address = ipAddress;
            info.ListenPort = receiveSetting.Port;
            ReceiveEventInfo foundEventInfo = null;
            // Device filter for address-specific removals; only the IP address is set here.
            DeviceNetDescription reqDevNetPar = new DeviceNetDescription();
            reqDevNetPar.IPAddress = ipAddress;

            foreach (MessageInfo messageInfo in messageInfoList)
            {
                info.MessageName = messageInfo.MessageName;
                foundEventInfo = null;

                // Uses the same name, address and port match as registration.
                foreach (ReceiveEventInfo eventInfo in m_DevReqManagerEventListCopy)
                {
                    if (info.MessageName.Equals(eventInfo.MessageName) && info.Address.Equals(eventInfo.Address))
                    {
                        if (info.ListenPort.Equals(eventInfo.ListenPort))
                        {
                            foundEventInfo = eventInfo;
                            break;
                        }
                    }
                }

                if (foundEventInfo != null)
                {
                    // The base callback is removed before the record, under the same lock that
                    // SetDevReqCallBack holds while adding.
                    lock (m_DevReqManagerEventListCopy.SyncRoot)
                    {
                        if (info.Address.Equals(ANY_DEVICE))
                        {
                            m_DevReqManager.DelDevReqCallback(info.MessageName, info.ListenPort);
                        }
                        else
                        {
                            m_DevReqManager.DelDevReqCallback(info.MessageName, reqDevNetPar, info.ListenPort);
                        }
                        // Remove works on the exact instance found above.
                        m_DevReqManagerEventListCopy.Remove(foundEventInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Base-layer callback for report messages. It builds a lookup key from the sender's IP
        /// address, this manager's port, the message name and the function version, then asks the
        /// handler table for a match. If a handler is found, it receives the IP address and the raw
        /// message string. A report with no handler is dropped.
        /// </summary>
        private void OnDevRptExt(object sender, DevReqCallbackArg e)
        {
            ReceiveEventInfo info = new ReceiveEventInfo();
            info.Address = e.DeviceInfo.IPAddress;
            info.ListenPort = m_ListenPort;
            info.MessageName = e.OpenAPIMsgName;
            // Version parts are stored as strings because FunctionVersion holds strings; Major and
            // Minor are read through a cast to the base-layer Version type.
            info.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            {
                info.FunctionVersion.ApplicationType = e.FunctionVersion.ApplicationType.ToString();
                info.FunctionVersion.Major = ((BaseLayer.DataModels.Version)e.FunctionVersion).Major.ToString();
                info.FunctionVersion.Minor = ((BaseLayer.DataModels.Version)e.FunctionVersion).Minor.ToString();
                info.FunctionVersion.Special = e.FunctionVersion.Special.ToString();
            }
            // Null means no handler matches. Otherwise the object is the handler that EventNotify
            // casts to DevRptMessageEventHandler.
            object reqEventObject = m_ReceiveEventInfoList.GetEvent(info);
            if (reqEventObject != null)
            {
                EventNotify eventHandle = new EventNotify();

                DevReportEventArgs eArg = new DevReportEventArgs();
                eArg.IPAddress = e.DeviceInfo.IPAddress;
                eArg.Report.Message = e.OpenAPIMessageString;
                eventHandle.DevReportNotify(reqEventObject, eArg);
            }
        }

        /// <summary>
        /// Base-layer callback for request messages; it always returns a response. With a matching
        /// handler, the handler runs synchronously, and whatever it writes into eArg.Response
        /// (message, stream, content ID) becomes the response. If the handler throws, or no handler
        /// matches, an error response is built from the request's own root tag instead.
        /// </summary>
        private BaseLayer.DevRequest.DevResponse OnDevReqExt(object sender, DevReqCallbackArg e)
        {
            BaseLayer.DevRequest.DevResponse res = new BaseLayer.DevRequest.DevResponse();

            ReceiveEventInfo info = new ReceiveEventInfo();
            info.Address = e.DeviceInfo.IPAddress;
            info.ListenPort = m_ListenPort;
            info.MessageName = e.OpenAPIMsgName;
            info.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
            {
                info.FunctionVersion.ApplicationType = e.FunctionVersion.ApplicationType.ToString();
                info.FunctionVersion.Major = ((BaseLayer.DataModels.Version)e.FunctionVersion).Major.ToString();
                info.FunctionVersion.Minor = ((BaseLayer.DataModels.Version)e.FunctionVersion).Minor.ToString();
                info.FunctionVersion.Special = e.FunctionVersion.Special.ToString();
            }

            object reqEventObject = m_ReceiveEventInfoList.GetEvent(info);
            if (reqEventObject != null)
            {
                try
                {
                    EventNotify eventHandle = new EventNotify();

                    DevRequestEventArgs eArg = new DevRequestEventArgs();
                    eArg.IPAddress = e.DeviceInfo.IPAddress;
                    eArg.Request.Message = e.OpenAPIMessageString;
                    // The request's attachment stream is handed to the handler as is.
                    eArg.Request.FileStream = e.AttachmentStream;
                    eventHandle.DevRequestNotify(reqEventObject, eArg);

                    // These are copied after the handler returns, so a handler that leaves
                    // Response untouched yields a response with a null message, stream and content
                    // ID.
                    res.OpenAPIMessageString = eArg.Response.Message;
                    res.AttachStream = eArg.Response.FileStream;
                    res.ContentID = eArg.Response.ContentID;
                }
                catch (Exception exception)
                {
                    // Opening tag used when the request has no "<m:DevReq" element.
                    string devRes = "<DevResExtxxxx xmlns=\"http://www.dradevio.com/service/ExtOpenAPI\">";
                    #region GET AP Res element
                    // Derives the response root from the request root: the text from "<m:DevReq"
                    // to the next ">" has "Req" replaced by "Res" and the "m:" prefix removed.
                    // Example: "<m:DevReqSample>" becomes "<DevResSample>". Every "Req" and "m:"
                    // inside that tag is replaced, attributes included.
                    int startIndex = e.OpenAPIMessageString.IndexOf("<m:DevReq");
                    if (startIndex > -1)
                    {
                        int endIndex = e.OpenAPIMessageString.IndexOf(">", startIndex);
                        if (endIndex > -1)
                        {
                            devRes = e.OpenAPIMessageString.Substring(startIndex, endIndex - startIndex + 1).Replace("Req", "Res").Replace("m:", "");
                        }
                    }
                    string devResEnd = "</DevResExtxxxx>";
                    // The closing tag is derived the same way: "</m:DevReqSample>" becomes
                    // "</DevResSample>".
                    startIndex = e.OpenAPIMessageString.IndexOf("</m:DevReq");
                    if (startIndex > -1)
                    {
                        int endIndex = e.OpenAPIMessageString.IndexOf(">", startIndex);
                        if (endIndex > -1)
                        {
                            devResEnd = e.OpenAPIMessageString.Substring(startIndex, endIndex - startIndex + 1).Replace("Req", "Res").Replace("m:", "");
                        }
                    }
                    #endregion GET AP Res element

                    // The description joins the exception message, source, declaring type and
                    // method name, separated by single backslash characters.
                    string msg = String.Format("Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}"
                       , exception.Message, exception.Source, exception.TargetSite.DeclaringType.FullName, exception.TargetSite.Name);
                    // Error body: the request's function version echoed back, ResultInfo 2, error
                    // code 1 and the description built above.
                    string functionVersion = String.Format("<FunctionVersion><ApplicationType>{0}</ApplicationType><Major>{1}</Major><Minor>{2}</Minor><Special>{3}</Special></FunctionVersion><Result><ResultInfo>2</ResultInfo><ErrorInfo><Code>1</Code><Description>{4}</Description></ErrorInfo></Result>"
                        , info.FunctionVersion.ApplicationType, info.FunctionVersion.Major, info.FunctionVersion.Minor, info.FunctionVersion.Special, msg);

                    // Opening tag, body and closing tag are concatenated into the response string.
                    res.OpenAPIMessageString = devRes + functionVersion + devResEnd;
                }
            }
            else
            {
                // No handler matches this message, so the same response layout is built with the
                // description "UnknownMessage".
                string devRes = "<DevResExtxxxx xmlns=\"http://www.dradevio.com/service/ExtOpenAPI\">";
                #region GET AP Res element
                int startIndex = e.OpenAPIMessageString.IndexOf("<m:DevReq");
                if (startIndex > -1)
                {
                    int endIndex = e.OpenAPIMessageString.IndexOf(">", startIndex);
                    if (endIndex > -1)
                    {
                        devRes = e.OpenAPIMessageString.Substring(startIndex, endIndex - startIndex + 1).Replace("Req", "Res").Replace("m:", "");
                    }
                }
                string devResEnd = "</DevResExtxxxx>";
                startIndex = e.OpenAPIMessageString.IndexOf("</m:DevReq");
                if (startIndex > -1)
                {
                    int endIndex = e.OpenAPIMessageString.IndexOf(">", startIndex);
                    if (endIndex > -1)
                    {
                        devResEnd = e.OpenAPIMessageString.Substring(startIndex, endIndex - startIndex + 1).Replace("Req", "Res").Replace("m:", "");
                    }
                }
                #endregion GET AP Res element

                string msg = "UnknownMessage";
                string functionVersion = String.Format("<FunctionVersion><ApplicationType>{0}</ApplicationType><Major>{1}</Major><Minor>{2}</Minor><Special>{3}</Special></FunctionVersion><Result><ResultInfo>2</ResultInfo><ErrorInfo><Code>1</Code><Description>{4}</Description></ErrorInfo></Result>"
                    , info.FunctionVersion.ApplicationType, info.FunctionVersion.Major, info.FunctionVersion.Minor, info.FunctionVersion.Special, msg);

                res.OpenAPIMessageString = devRes + functionVersion + devResEnd;
            }
            return res;
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes only the base-layer manager; the handler table is left as it is.
        /// </summary>
        public void Dispose()
        {
            m_DevReqManager.Dispose();
        }

        #endregion
    }
}
