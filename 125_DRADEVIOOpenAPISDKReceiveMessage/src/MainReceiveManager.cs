/*
 * Keeps one DevReqManager per listen port and routes registration and removal calls to the manager
 * for receiveSetting.Port. The singleton wrapper creates a single MainReceiveManager when its type
 * is initialised, and GetInstance returns that same object on every call. A manager is created on
 * the first registration for its port and stays in the dictionary; removal calls never create one.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;
using DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.IF.DeviceCommunicationSettingNS;

namespace DRADEVIO.OpenAPISDK.ReceiveMessageLibrary
{
    public class MainReceiveManagerSingleton
    {
        public MainReceiveManagerSingleton() { }
        public static MainReceiveManager GetInstance()
        {
            return singleton;
        }

        private static MainReceiveManager singleton = new MainReceiveManager();
    }

    public class MainReceiveManager : IDisposable
    {
        /// <summary>
        /// Keyed by listen port; the ushort Port from ReceiveSetting widens to int.
        /// </summary>
        private Dictionary<int, DevReqManager> m_DevReqManagers;
        private ReceiveEventInfoList m_ReceiveEventInfoList;
        /// <summary>
        /// Passed to each DevReqManager only when that manager is created, so setting Logger later
        /// does not reach managers that already exist.
        /// </summary>
        private Logger m_Logger;
        
        public MainReceiveManager()
        {
            m_DevReqManagers = new System.Collections.Generic.Dictionary<int, DevReqManager>();
            m_ReceiveEventInfoList = ReceiveEventInfoList.GetInstance();
        }

        /// <summary>
        /// Validates the arguments, gets or creates the manager for the port under the dictionary
        /// lock, then delegates to it. A null argument throws ArgumentNullException.
        /// </summary>
        public void SetDevReqCallBack(string ipAddress, ReceiveSetting receiveSetting, MessageInfo[] messageInfoList, string macAddress)
        {
            if (null == ipAddress)
            {
                throw new ArgumentNullException("ipAddress");
            }
            if (null == receiveSetting)
            {
                throw new ArgumentNullException("receiveSetting");
            }
            if (null == messageInfoList)
            {
                throw new ArgumentNullException("messageInfoList");
            }

            DevReqManager devReqManager;
            lock (((System.Collections.ICollection)m_DevReqManagers).SyncRoot)
            {
                if (!m_DevReqManagers.TryGetValue(receiveSetting.Port, out devReqManager))
                {
                    devReqManager = new DevReqManager(receiveSetting.Port);
                    devReqManager.Logger = m_Logger;
                    m_DevReqManagers.Add(receiveSetting.Port, devReqManager);
                }
            }

            m_DevReqManagers[receiveSetting.Port].SetDevReqCallBack(ipAddress, receiveSetting, messageInfoList, macAddress);
        }

        public void DeleteDevReqCallBack(string ipAddress, ReceiveSetting receiveSetting, MessageInfo[] messageInfoList)
        {
            if (null == ipAddress)
            {
                // Here a null argument throws SDKLibraryArgumentNullException, unlike
                // SetDevReqCallBack. A port with no manager is ignored.
                throw new SDKLibraryArgumentNullException("ipAddress");
            }
            if (null == receiveSetting)
            {
                throw new SDKLibraryArgumentNullException("receiveSetting");
            }
            if (null == messageInfoList)
            {
                throw new SDKLibraryArgumentNullException("messageInfoList");
            }

            lock (((System.Collections.ICollection)m_DevReqManagers).SyncRoot)
            {
                if (m_DevReqManagers.ContainsKey(receiveSetting.Port))
                {
                    // The per-port removal runs while the dictionary lock is held.
                    m_DevReqManagers[receiveSetting.Port].DeleteDevReqCallBack(ipAddress, receiveSetting, messageInfoList);
                }
            }
        }

        public ReceiveEventInfoList ReceiveEventInfoList
        {
            get { return m_ReceiveEventInfoList; }
        }
        public Logger Logger
        {
            set { m_Logger = value; }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Disposes each per-port manager; the entries remain in the dictionary.
            foreach(DevReqManager devReqManager in m_DevReqManagers.Values)
            {
                devReqManager.Dispose();
            }
        }

        #endregion
    }
}
