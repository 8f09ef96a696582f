/*
 * Keeps one process-wide registry of event-notification entries, grouped by listening port.
 * Callers add, look up, test for and remove entries through the shared instance, and every method
 * except EventExist holds the dictionary lock and then the port list's lock. Entries within a port
 * are identified by address, message name and function version. GetEvent prefers an exact address
 * match and falls back to a wildcard-address entry.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace DRADEVIO.OpenAPISDK.ReceiveMessageLibrary
{

    // イベント通知情報リストクラス
    public class ReceiveEventInfoList
    {
        /// <summary>
        /// Created eagerly when the type is first used, so every caller of GetInstance gets this
        /// same registry.
        /// </summary>
        private static ReceiveEventInfoList singleton = new ReceiveEventInfoList();
        /// <summary>
        /// Maps a listen port to a synchronized ArrayList holding that port's ReceiveEventInfo
        /// entries.
        /// </summary>
        private Dictionary<int, ArrayList> m_List;

        public static ReceiveEventInfoList GetInstance()
        {
            return singleton;
        }

        private ReceiveEventInfoList()
        {
            m_List = new Dictionary<int, ArrayList>();
        }

        /// <summary>
        /// Compares only port, message name and address, not FunctionVersion, so it returns true
        /// even when the stored entry has a different version.
        /// </summary>
        public bool EventExist(ReceiveEventInfo info)
        {
            if (!m_List.ContainsKey(info.ListenPort))
            {
                return false;
            }

            ArrayList list = m_List[info.ListenPort];
            lock (list.SyncRoot)
            {
                foreach (ReceiveEventInfo item in list)
                {
                    if (item.ListenPort == info.ListenPort && item.MessageName == info.MessageName &&
                        item.Address == info.Address)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Creates the port's list on first use, then rejects a duplicate. For example, a second
        /// entry with the same port, address, message name and version returns false and is not
        /// added.
        /// </summary>
        public bool SetEvent(ReceiveEventInfo info)
        {
            lock (((ICollection)m_List).SyncRoot)
            {
                if (!m_List.ContainsKey(info.ListenPort))
                {
                    m_List.Add(info.ListenPort, ArrayList.Synchronized(new ArrayList()));
                }

                ArrayList list = m_List[info.ListenPort];

                lock (list.SyncRoot)
                {
                    foreach (ReceiveEventInfo item in list)
                    {
                        if (item.Address == info.Address && item.MessageName == info.MessageName &&
                            item.FunctionVersion.Equals(info.FunctionVersion))
                        {
                            return false;
                        }
                    }

                    list.Add(info);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the stored Event as a plain object, or null when the port or a match is absent;
        /// callers must cast it.
        /// </summary>
        public object GetEvent(ReceiveEventInfo info)
        {
            lock (((ICollection)m_List).SyncRoot)
            {
                if (!m_List.ContainsKey(info.ListenPort))
                {
                    return null;
                }

                ArrayList list = m_List[info.ListenPort];
                lock (list.SyncRoot)
                {
                    foreach (ReceiveEventInfo item in list)
                    {
                        if (item.Address == info.Address && item.MessageName == info.MessageName &&
                            item.FunctionVersion.Equals(info.FunctionVersion))
                        {
                            return item.Event;
                        }
                    }

                    // This pass runs only after no exact address matched. An entry registered for
                    // a specific address therefore wins over a wildcard entry with the same name
                    // and version.
                    foreach (ReceiveEventInfo item in list)
                    {
                        if (item.Address == "_@_ANY_DEVICE_@_" && item.MessageName == info.MessageName &&
                            item.FunctionVersion.Equals(info.FunctionVersion))
                        {
                            return item.Event;
                        }
                    }
                }
            }

            return null;
        }

        public void RemoveEvent(ReceiveEventInfo info)
        {
            lock (((ICollection)m_List).SyncRoot)
            {
                if (!m_List.ContainsKey(info.ListenPort))
                {
                    return;
                }

                ArrayList list = m_List[info.ListenPort];

                lock (list.SyncRoot)
                {
                    foreach (ReceiveEventInfo item in list)
                    {
                        if (item.Address == info.Address && item.MessageName == info.MessageName &&
                            item.FunctionVersion.Equals(info.FunctionVersion))
                        {
                            list.Remove(item);
                            // Leaving the loop right after Remove avoids continuing to enumerate a
                            // list that was just changed, which would throw; only the first match
                            // is removed.
                            break;
                        }
                    }

                    // Dropping an emptied port list makes Exists return false for that port after
                    // its last entry is removed.
                    if (list.Count == 0)
                    {
                        m_List.Remove(info.ListenPort);
                    }
                }
            }
        }

        public bool Exists(int port)
        {
            lock (((ICollection)m_List).SyncRoot)
            {
                if (m_List.ContainsKey(port) && m_List.Count > 0)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
