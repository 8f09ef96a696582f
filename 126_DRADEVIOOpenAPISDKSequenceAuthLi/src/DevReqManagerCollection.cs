/*
 * Groups the DevReqManager objects (one per connected MFP, per the existing comments) so that
 * callers can treat them as one unit. Each public event here has no delegate field of its own. Its
 * add and remove accessors attach or detach the handler on every manager in the list at the moment
 * of the call. The start and stop methods for notification receiving are passed on to each manager
 * in list order. A shared MFPLogInfo value is kept here and pushed to members when they join the
 * list and whenever the value is set.
 */
using System;
using System.Collections;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;
using DRADEVIO.OpenAPISDK.CommonLibrary.Xmldocdata;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    /// <summary>
    /// The list holds DevReqManager items through the typed Add, Insert, IndexOf, Remove and
    /// Contains wrappers. Every loop casts each item to DevReqManager.
    /// </summary>
    internal class DevReqManagerCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// This is the log info handed to every manager. It starts as null from the constructor, so
        /// managers added before the setter runs get null. Managers added after a set receive the
        /// stored value in Add or Insert.
        /// </summary>
        private MFPLogInfo m_MFPLogInfo;
        /// <summary>
        /// Subscribing reaches only the managers already in the list, because nothing here records
        /// the handler. A manager added afterwards has no handler for this or any other event in
        /// this class, so managers must be added before callers subscribe. A manager removed later
        /// keeps the handlers it was given.
        /// </summary>
        public event AuthenticateEventHandler EventAuthenticate
        {
            add
            {
                // The loop walks the list as it is now. With an empty list, the subscription has
                // no effect and is lost.
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventAuthenticate += value;
                }
            }
            // Unsubscribing also reaches only the current members. A handler left on a manager
            // that was removed from the list earlier stays on that manager.
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventAuthenticate -= value;
                }
            }
        }
        /// <summary>
        /// This event follows the same fan-out pattern as EventAuthenticate. One handler subscribed
        /// here ends up attached once per manager, so with three managers it can be called three
        /// times, once per raising manager.
        /// </summary>
        public event GetScreenEventHandler EventGetScreen
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetScreen += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetScreen -= value;
                }
            }
        }
        public event GetDataEventHandler EventGetData
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetData += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetData -= value;
                }
            }
        }
        public event GetControlDataEventHandler EventGetControlData
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetControlData += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetControlData -= value;
                }
            }
        }
        public event ConfirmConnectEventHandler EventConfirmConnect
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventConfirmConnect += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventConfirmConnect -= value;
                }
            }
        }
        public event GetFunctionLimitationEventHandler EventGetFunctionLimitation
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetFunctionLimitation += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetFunctionLimitation -= value;
                }
            }  
        }

        /// <summary>
        /// The counter-ticket events, like all the others, forward the handler unchanged. The
        /// handler can tell which device raised the event only from the arguments the manager
        /// passes.
        /// </summary>
        public event GetCounterTicketEventHandler EventGetCounterTicket
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetCounterTicket += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetCounterTicket -= value;
                }
            }
        }

        public event ReturnCounterTicketEventHandler EventReturnCounterTicket
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventReturnCounterTicket += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventReturnCounterTicket -= value;
                }
            }
        }
        
        public event NotifyCounterEventHandler EventNotifyCounter
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventNotifyCounter += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventNotifyCounter -= value;
                }
            }
        }

        public event NotifyCloseScreenEventHandler EventNotifyCloseScreen
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventNotifyCloseScreen += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventNotifyCloseScreen -= value;
                }
            }
        }

        public event SetDefaultApplicationEventHandler EventSetDefaultApplication
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventSetDefaultApplication += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventSetDefaultApplication -= value;
                }
            }
        }

        public event GetUserConfigurationEventHandler EventGetUserConfiguration
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetUserConfiguration += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetUserConfiguration -= value;
                }
            }
        }

        public event SetMyPanelInfoEventHandler EventSetMyPanelInfo
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventSetMyPanelInfo += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventSetMyPanelInfo -= value;
                }
            }
        }

        /// <summary>
        /// The add loop has no try/catch. If one manager throws while a handler is attached, the
        /// managers after it in the list stay unsubscribed, and the ones before it stay subscribed.
        /// </summary>
        public event NotifyLogoutEventHandler EventNotifyLogout
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventNotifyLogout += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventNotifyLogout -= value;
                }
            }
        }

        public event GetAccountMapEventHandler EventGetAccountMap
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetAccountMap += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetAccountMap -= value;
                }
            }
        }

        public event GetCostCenterResetScreenEventHandler EventGetCostCenterResetScreen
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetCostCenterResetScreen += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventGetCostCenterResetScreen -= value;
                }
            }
        }

        /// <summary>
        /// This event follows the same pattern. Subscribing twice attaches the handler twice to
        /// every manager, and each removal detaches one copy per manager.
        /// </summary>
        public event NotifyScreenDataEventHandler EventNotifyScreenData 
        { 
            add 
            {
                foreach (DevReqManager DevReqManager in this.List) 
                { 
                    DevReqManager.EventNotifyScreenData += value; 
                } 
            } 
            remove 
            { 
                foreach (DevReqManager DevReqManager in this.List) 
                { 
                    DevReqManager.EventNotifyScreenData -= value; 
                } 
            } 
        }
       
        public event LogoutNotificationEventHandler EventLogoutNotification 
        { 
            add 
            { 
                foreach (DevReqManager DevReqManager in this.List) 
                { 
                    DevReqManager.EventLogoutNotification += value;                        
                } 
            } 
            remove 
            { 
                foreach (DevReqManager DevReqManager in this.List) 
                { 
                    DevReqManager.EventLogoutNotification -= value; 
                } 
            } 
        }

        public event NotifySMBFBInfoEventHandler EventNotifySMBFBInfo
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventNotifySMBFBInfo += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventNotifySMBFBInfo -= value;
                }
            }
        }

        public event ClearUserPropertiesResultEventHandler EventClearUserPropertiesResult
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventClearUserPropertiesResult += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventClearUserPropertiesResult -= value;
                }
            }
        }

        public event NotifyCostCenterResettingResultEventHandler EventNotifyCostCenterResettingResult
        {
            add
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventNotifyCostCenterResettingResult += value;
                }
            }
            remove
            {
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.EventNotifyCostCenterResettingResult -= value;
                }
            }
        }
        
        /// <summary>
        /// The collection starts empty with no log info. The MFPLogInfo setter must be called
        /// before managers are added, or they must be set afterwards through the setter, for them
        /// to receive log info.
        /// </summary>
        public DevReqManagerCollection()
        {
            m_MFPLogInfo = null;
        }

        /// <summary>
        /// 接続先MFP全てからMcpSocket通知受信キューを作成する。
        /// </summary>
        /// <param name="isCreateCache">接続確認実行後の通知受信制御の場合はtrue。</param>
        public void StartReceiveEventControl(bool isCreateCache)
        {
            // Each manager gets the same isCreateCache flag, in list order. An exception from one
            // manager stops the loop, so the managers after it are never started.
            foreach (DevReqManager DevReqManager in this.List)
            {
                DevReqManager.StartReceiveEventControl(isCreateCache);
            }
        }

        /// <summary>
        /// 接続先MFP全てからMcpSocket通知受信キューを解放する。
        /// </summary>
        public void StopReceiveEventControl()
        {
            // Managers are stopped in list order, the same order in which they were started. An
            // exception from one manager leaves the managers after it still receiving.
            foreach (DevReqManager DevReqManager in this.List)
            {
                DevReqManager.StopReceiveEventControl();
            }
        }
                
        /// <summary>
        /// The stored log info is assigned to the manager before it is added. For example, after
        /// setting MFPLogInfo to X and adding manager A, A.MFPLogInfo is X. The return value is the
        /// zero-based position given by List.Add.
        /// </summary>
        public int Add(DevReqManager value)
        {
            // A null value skips the log-info assignment and is passed to List.Add as it is.
            if (value != null)
            {
                value.MFPLogInfo = this.m_MFPLogInfo;
            }
            return (List.Add(value));
        }

        /// <summary>
        /// Items are matched by equality through List.IndexOf, which returns -1 when the manager is
        /// not in the list.
        /// </summary>
        public int IndexOf(DevReqManager value)
        {
            return (List.IndexOf(value));
        }

        /// <summary>
        /// This mirrors Add, giving the manager the shared log info before it is placed at index.
        /// An index below zero or above Count makes List.Insert throw.
        /// </summary>
        public void Insert(int index, DevReqManager value)
        {
            if (value != null)
            {
                value.MFPLogInfo = this.m_MFPLogInfo;
            }
            List.Insert(index, value);
        }

        /// <summary>
        /// Removal takes the manager out of the list only. Its event handlers and its log info stay
        /// set, and its notification receiving is not stopped here.
        /// </summary>
        public void Remove(DevReqManager value)
        {
            List.Remove(value);
        }

        public bool Contains(DevReqManager value)
        {
            return List.Contains(value);
        }
        /// <summary>
        /// The property is write-only, so the stored value cannot be read back through it.
        /// </summary>
        public MFPLogInfo MFPLogInfo
        {
            set
            {
                // The value is stored before the loop runs, so managers added later through Add or
                // Insert receive the same value as the current members. Setting null clears the
                // value on all members.
                this.m_MFPLogInfo = value;
                foreach (DevReqManager DevReqManager in this.List)
                {
                    DevReqManager.MFPLogInfo = value;
                }
            }
        }
    }
}
