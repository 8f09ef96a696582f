using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// Notification settings for the process result; host, SSL, URI and proxy values are only sent
    /// when notification is enabled.
    /// </summary>
    public class NotifyProcessResultInfo
    {
        private bool m_EnableNotificationSetting;
        private string m_HostNotificationAddress;
        /// <summary>
        /// Not set in the constructor, so the port defaults to 0 until assigned or parsed.
        /// </summary>
        private int m_HostNotificationPortno;
        private bool m_HostNotificationSSL;
        private string m_NotificationURIAddress;
        private bool m_NotificationProxySetting;

        public  NotifyProcessResultInfo()
        {
            m_EnableNotificationSetting = false;
            m_HostNotificationAddress = string.Empty;
            m_HostNotificationSSL = false;
            m_NotificationURIAddress = string.Empty;
            m_NotificationProxySetting = false;
        }

        public ProcessResultNotifyInformation ToProcessResultNotifyInformation()
        {
            ProcessResultNotifyInformation baseObject = new ProcessResultNotifyInformation();

            baseObject.NotificationSetting = OAPConvert.OFFON(m_EnableNotificationSetting);
            // The host details are only written when the converted on/off value equals "2"; for
            // any other value the element carries just NotificationSetting.
            if (baseObject.NotificationSetting == "2")
            {
                baseObject.NotificationAddress = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.NotificationAddress();
                baseObject.NotificationAddress.HostSpecification = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.HostSpecification();
                baseObject.NotificationAddress.HostSpecification.PortNo = m_HostNotificationPortno.ToString();
                baseObject.NotificationAddress.HostSpecification.Address = m_HostNotificationAddress;
                baseObject.NotificationAddress.HostSpecification.SslSetting = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SslSettingNS.SslSetting();
                baseObject.NotificationAddress.HostSpecification.SslSetting.Enable = OAPConvert.OFFON(m_HostNotificationSSL);
                // A null or empty URI omits the ConnectionDestinationURI element.
                if( !string.IsNullOrEmpty( m_NotificationURIAddress ) )
                {
                    baseObject.NotificationAddress.ConnectionDestinationURI = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ConnectionDestinationURI();
                    baseObject.NotificationAddress.ConnectionDestinationURI.Address = m_NotificationURIAddress;
                }
                baseObject.NotificationAddress.ProxySetting = OAPConvert.OFFON(m_NotificationProxySetting);
            }
            return baseObject;
        }

        /// <summary>
        /// A null source leaves every field untouched; each field is only overwritten when its
        /// element is present.
        /// </summary>
        public void Parse( ProcessResultNotifyInformation source )
        {
            if(null == source)
            {
                new SDKLibraryArgumentNullException("source");
            }

            if( source != null )
            {
                if( source.NotificationSetting != null )
                {
                    m_EnableNotificationSetting = OAPConvert.OFFON(source.NotificationSetting);
                }
                if( source.NotificationAddress != null )
                {
                    if( source.NotificationAddress.HostSpecification != null )
                    {
                        if( source.NotificationAddress.HostSpecification.PortNo != null )
                        {
                            // int.Parse throws FormatException or OverflowException on a
                            // non-numeric or out-of-range port string.
                            m_HostNotificationPortno = int.Parse(source.NotificationAddress.HostSpecification.PortNo);
                        }
                        if( source.NotificationAddress.HostSpecification.Address != null )
                        {
                            m_HostNotificationAddress = source.NotificationAddress.HostSpecification.Address;
                        }
                        if( source.NotificationAddress.HostSpecification.SslSetting != null )
                        {
                            m_HostNotificationSSL = OAPConvert.OFFON(source.NotificationAddress.HostSpecification.SslSetting.Enable);
                        }
                    }
                    if( source.NotificationAddress.ConnectionDestinationURI != null )
                    {
                        m_NotificationURIAddress = source.NotificationAddress.ConnectionDestinationURI.Address;
                    }
                    if( source.NotificationAddress.ProxySetting != null )
                    {
                        m_NotificationProxySetting = OAPConvert.OFFON(source.NotificationAddress.ProxySetting);
                    }
                }
            }
        }

        public bool EnableNotificationSetting
        {
            get
            {
                return m_EnableNotificationSetting;
            }
            set
            {
                m_EnableNotificationSetting = value;
            }
        }
        public string HostNotificationAddress
        {
            get
            {
                return m_HostNotificationAddress;
            }
            set
            {
                m_HostNotificationAddress = value;
            }
        }
        public int HostNotificationPortno
        {
            get
            {
                return m_HostNotificationPortno;
            }
            set
            {
                m_HostNotificationPortno = value;
            }
        }
        public bool HostNotificationSSL
        {
            get
            {
                return m_HostNotificationSSL;
            }
            set
            {
                m_HostNotificationSSL = value;
            }
        }
        public string NotificationURIAddress
        {
            get
            {
                return m_NotificationURIAddress;
            }
            set
            {
                m_NotificationURIAddress = value;
            }
        }
        public bool NotificationProxySetting
        {
            get
            {
                return m_NotificationProxySetting;
            }
            set
            {
                m_NotificationProxySetting = value;
            }
        }
    }
}
