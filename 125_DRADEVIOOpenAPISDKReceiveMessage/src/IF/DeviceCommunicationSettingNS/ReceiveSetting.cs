/*
 * Holds the listen port, SSL, certificate and timeout options used when registering receive
 * callbacks, with copy and comparison helpers. DevReqManager reads Port, Ssl, CertificateFilePath,
 * ClientCertificateRequired, SslProtocolType, Timeout and KeepAliveTimeout from it.
 * MainReceiveManager uses Port to pick the per-port manager.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.IF.DeviceCommunicationSettingNS
{
    public class ReceiveSetting
    {
        private ushort m_Port;
        private bool m_Ssl;
        private string m_CertificateFilePath;
        private bool m_ClientCertificateRequired;
        private string m_SslDllFolderPath;
        private int m_Timeout;
        private int m_KeepAliveTimeout;
        /// <summary>
        /// Flag set; DevReqManager maps each set flag to a
        /// System.Security.Authentication.SslProtocols flag.
        /// </summary>
        private SslProtocolType m_SslProtocolType;
        public ReceiveSetting()
        {
            // New settings allow Tls, Tls11 and Tls12. Every other field keeps its type default:
            // port 0, no SSL, null paths and zero timeouts.
            m_SslProtocolType = SslProtocolType.Tls | SslProtocolType.Tls11 | SslProtocolType.Tls12;
        }

        /// <summary>
        /// Copies all eight fields; the strings are copied by reference, and strings are immutable.
        /// </summary>
        public ReceiveSetting Clone()
        {
            ReceiveSetting copyTarget = new ReceiveSetting();
            copyTarget.Port = m_Port;
            copyTarget.Ssl = m_Ssl;
            copyTarget.CertificateFilePath = m_CertificateFilePath;
            copyTarget.m_ClientCertificateRequired = m_ClientCertificateRequired;
            copyTarget.SslDllFolderPath = m_SslDllFolderPath;
            copyTarget.Timeout = m_Timeout;
            copyTarget.KeepAliveTimeout = m_KeepAliveTimeout;
            copyTarget.SslProtocolType = m_SslProtocolType;
            return copyTarget;
        }

        /// <summary>
        /// Compares field by field with a one-sided rule: a null CertificateFilePath or
        /// SslDllFolderPath on obj matches any value here, while every other field must be equal.
        /// SslProtocolType is compared as a whole value, so Tls | Tls12 does not equal Tls12. A
        /// null obj returns false.
        /// </summary>
        public bool Equals(ReceiveSetting obj)
        {
            if (null != obj)
            {
                if (!obj.Port.Equals(m_Port)) return false;
                if (!obj.Ssl.Equals(m_Ssl)) return false;
                if (null != obj.CertificateFilePath && !obj.CertificateFilePath.Equals(m_CertificateFilePath)) return false;
                if (!obj.ClientCertificateRequired.Equals(m_ClientCertificateRequired)) return false;
                if (null != obj.SslDllFolderPath && !obj.SslDllFolderPath.Equals(m_SslDllFolderPath)) return false;
                if (!obj.Timeout.Equals(m_Timeout)) return false;
                if (!obj.KeepAliveTimeout.Equals(m_KeepAliveTimeout)) return false;
                if (!obj.SslProtocolType.Equals(m_SslProtocolType)) return false;
                return true;
            }
            return false;
        }

        public ushort Port
        {
            get { return m_Port; }
            set { m_Port = value; }
        }
        public bool Ssl
        {
            get { return m_Ssl; }
            set { m_Ssl = value; }
        }
        public string CertificateFilePath
        {
            get { return m_CertificateFilePath; }
            set { m_CertificateFilePath = value; }
        }
        public bool ClientCertificateRequired
        {
            get { return m_ClientCertificateRequired; }
            set { m_ClientCertificateRequired = value; }
        }
        public string SslDllFolderPath
        {
            get { return m_SslDllFolderPath; }
            set { m_SslDllFolderPath = value; }
        }
        public int Timeout
        {
            get { return m_Timeout; }
            set { m_Timeout = value; }
        }
        public int KeepAliveTimeout
        {
            get { return m_KeepAliveTimeout; }
            set { m_KeepAliveTimeout = value; }
        }
        public SslProtocolType SslProtocolType
        {
            get { return m_SslProtocolType; }
            set { m_SslProtocolType = value; }
        }
    }
}
