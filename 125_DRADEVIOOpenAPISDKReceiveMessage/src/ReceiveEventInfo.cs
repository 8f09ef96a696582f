/*
 * Describes one receive registration or lookup: address, listen port, message name, function
 * version and handler object. DevReqManager compares records by message name, address and port,
 * and passes records that carry a function version to ReceiveEventInfoList.GetEvent to find the
 * handler.
 */
namespace DRADEVIO.OpenAPISDK.ReceiveMessageLibrary
{
    public class ReceiveEventInfo
    {
        private string m_Address;
        private int m_ListenPort;
        private string m_MessageName;
        private IF.Common.FunctionVersionNS.FunctionVersion m_FunctionVersion;
        /// <summary>
        /// Public field behind the Event property; both read and write the same value.
        /// </summary>
        public object m_Event;

        /// <summary>
        /// FunctionVersion is copied through its own Clone, while Event keeps a reference to the
        /// same handler object.
        /// </summary>
        public ReceiveEventInfo Clone()
        {
            ReceiveEventInfo Clone = new ReceiveEventInfo();
            if (null != m_Address) Clone.Address = m_Address;
            Clone.ListenPort = m_ListenPort;
            if (null != m_MessageName) Clone.MessageName = m_MessageName;
            if (null != FunctionVersion) Clone.FunctionVersion = m_FunctionVersion.Clone();
            if (null != m_Event) Clone.Event = m_Event;
            return Clone;
        }

        public string Address
        {
            get { return m_Address; }
            set { m_Address = value; }
        }
        public int ListenPort
        {
            get { return m_ListenPort; }
            set { m_ListenPort = value; }
        }
        public string MessageName
        {
            get { return m_MessageName; }
            set { m_MessageName = value; }
        }
        public IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion
        {
            get { return m_FunctionVersion; }
            set { m_FunctionVersion = value; }
        }
        public object Event
        {
            get { return m_Event; }
            set { m_Event = value; }
        }
    }
}
