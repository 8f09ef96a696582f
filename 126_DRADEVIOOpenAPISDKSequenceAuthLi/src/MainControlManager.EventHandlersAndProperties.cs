using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCostCenterResetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    /// <summary>
    /// Class that provides methods for controlling the behavior of the SDK
    /// </summary>
    public partial class MainControlManager : IDisposable
    {
        #region event handler

        /// <summary>
        /// SDK Internal interface : Event handler for Counting Ticket Positive Polling
        /// </summary>
        /// <param name="sender">
        /// A target who raised an event
        /// </param>
        /// <param name="e">
        /// Passed event data
        /// </param>
        protected virtual void OnEventReturnCounterTicket(object sender, ReturnCounterTicketEventArgs e)
        {
            SDKTrace.Trace("Call " + MethodInfo.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            // Every path through this try leaves e.Response non-null, so the XmlSerialize call in
            // the finally block has a response to log. An override must keep this rule.
            try
            {
                // m_EventReturnCounterTicket holds the application's subscribers for this request. With several
                // subscribers they share the same e, so the last one to set e.Response decides the
                // reply.
                if (m_EventReturnCounterTicket != null)
                {
                    //Indicate the event data to upper application
                    m_EventReturnCounterTicket.Invoke(this, e);

                    // The application answered nothing. Code "1" tells this case apart from "130"
                    // (no handler registered) and "129" (the handler threw).
                    if (e.Response == null)
                    {
                        //Create data since there is no response data from upper application
                        e.Response = new ResReturnCounterTicket();
                        e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: ReturnCounterTicket Event", "1");
                        SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    }
                }
                else
                {
                    //Create response data(NACK) because the event processing is not registered.
                    e.Response = new ResReturnCounterTicket();
                    // No handler is registered, so the device still gets a NACK instead of an
                    // empty reply.
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: ReturnCounterTicket Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                }
            }
            catch (Exception ex)
            {
                //Create response data(NACK) because application error has occurred.
                e.Response = new ResReturnCounterTicket();
                // This replaces any response the application had set before it threw, so a
                // half-built reply is never sent.
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ReturnCounterTicket Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                // This runs on every path, including the catch, so each reply sent back to the
                // device is traced.
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// SDK Internal interface : Event handler for Accounting Count Notify
        /// </summary>
        /// <param name="sender">
        /// A target who raised an event
        /// </param>
        /// <param name="e">
        /// Passed event data
        /// </param>
        protected virtual void OnEventNotifyCounter(object sender, NotifyCounterEventArgs e)
        {
            SDKTrace.Trace("Call " + MethodInfo.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            // This follows the same pattern as OnEventReturnCounterTicket: "1" when there is no
            // response, "130" when no handler is registered, "129" when the handler throws.
            try
            {
                // m_EventNotifyCounter holds the application's subscribers for the counter notification.
                if (m_EventNotifyCounter != null)
                {
                    //Indicate the event data to upper application
                    m_EventNotifyCounter.Invoke(this, e);

                    if (e.Response == null)
                    {
                        //Create data since there is no response data from upper application
                        e.Response = new ResNotifyCounter();
                        e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: NotifyCounter Event", "1");
                        SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    }
                }
                else
                {
                    //Create response data(NACK) because the event processing is not registered.
                    e.Response = new ResNotifyCounter();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: NotifyCounter Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                }
            }
            catch (Exception ex)
            {
                //Create response data(NACK) because application error  has occurred.
                e.Response = new ResNotifyCounter();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyCounter Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// SDK Internal interface : Event handler for Screen Exit Notification
        /// </summary>
        /// <param name="sender">
        /// A target who raised an event
        /// </param>
        /// <param name="e">
        /// Passed event data
        /// </param>
        protected virtual void OnEventNotifyCloseScreen(object sender, NotifyCloseScreenEventArgs e)
        {
            // This is a report, not a request: nothing is returned to the device. The outcome is
            // only written to the trace.
            SDKTrace.Trace("Call " + MethodInfo.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            SDKTrace.Trace(e.Report.XmlSerialize(), m_MFPLogInfo);

            String errorMessage = null;

            try
            {
                // No handler is registered. The return still passes through finally, so this
                // message is traced.
                if (m_EventNotifyCloseScreen == null)
                {
                    errorMessage = "The response processing is not registered. ";
                    return;
                }

                SDKTrace.Trace(e.Report.XmlSerialize(), m_MFPLogInfo);
                m_EventNotifyCloseScreen.Invoke(this, e);
                // This is set only after Invoke returns without throwing. If it throws, the catch
                // overwrites errorMessage instead.
                errorMessage = ACCEPT_REPORT_NORMALLY;
            }
            catch (Exception ex)
            {
                // The exception is caught and traced, not rethrown, so a failing report handler
                // does not reach the caller of this method.
                errorMessage = string.Format("Application exception occurred:\\" +
                    "Message: {0}\\" +
                    "Source : {1}\\" +
                    "Type   : {2}\\" +
                    "Name   : {3}", ex.Message, ex.Source,
                    ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name);
            }
            finally
            {
                // This traces the outcome on all three paths: not registered, accepted, or
                // application exception.
                SDKTrace.Trace(errorMessage, m_MFPLogInfo);
            }
        }

        /// <summary>
        /// SDK Internal interface : Event handler for Default Application Setting
        /// </summary>
        /// <param name="sender">
        /// A target who raised an event
        /// </param>
        /// <param name="e">
        /// Passed event data
        /// </param>
        protected virtual void OnEventSetDefaultApplication(object sender, SetDefaultApplicationEventArgs e)
        {
            SDKTrace.Trace("Call " + MethodInfo.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            // This follows the same request/response pattern as OnEventReturnCounterTicket, with
            // the same NACK codes.
            try
            {
                // m_EventSetDefaultApplication holds the application's subscribers for the default application setting
                // request.
                if (m_EventSetDefaultApplication != null)
                {
                    //Indicate the event data to upper application
                    m_EventSetDefaultApplication.Invoke(this, e);

                    if (e.Response == null)
                    {
                        //Create data since there is no response data from upper application
                        e.Response = new ResSetDefaultApplication();
                        e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: SetDefaultApplication Event", "1");
                        SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    }
                }
                else
                {
                    //Create response data(NACK) because the event processing is not registered.
                    e.Response = new ResSetDefaultApplication();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: SetDefaultApplication Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                }
            }
            catch (Exception ex)
            {
                //Create response data(NACK) because application error  has occurred.
                e.Response = new ResSetDefaultApplication();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetDefaultApplication Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// SDK Internal interface : Event handler for Get User Configuration
        /// </summary>
        /// <param name="sender">
        /// A target who raised an event
        /// </param>
        /// <param name="e">
        /// Passed event data
        /// </param>
        protected virtual void OnEventGetUserConfiguration(object sender, GetUserConfigurationEventArgs e)
        {
            SDKTrace.Trace("Call " + MethodInfo.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            // This follows the same request/response pattern, with NACK codes "1", "130" and
            // "129".
            try
            {
                // m_EventGetUserConfiguration holds the application's subscribers for the user configuration request.
                if (m_EventGetUserConfiguration != null)
                {
                    //Indicate the event data to upper application
                    m_EventGetUserConfiguration.Invoke(this, e);

                    if (e.Response == null)
                    {
                        //Create data since there is no response data from upper application
                        e.Response = new ResGetUserConfiguration();
                        e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: GetUserConfiguration Event", "1");
                        SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    }
                }
                else
                {
                    //Create response data(NACK) because the event processing is not registered.
                    e.Response = new ResGetUserConfiguration();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: GetUserConfiguration Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                }
            }
            catch (Exception ex)
            {
                //Create response data(NACK) because application error  has occurred.
                e.Response = new ResGetUserConfiguration();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetUserConfiguration Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// SDK Internal interface : Event handler for My Panel Information Setting.
        /// </summary>
        /// <param name="sender">
        /// A target who raised an event
        /// </param>
        /// <param name="e">
        /// Passed event data
        /// </param>
        protected virtual void OnEventSetMyPanelInfo(object sender, SetMyPanelInfoEventArgs e)
        {
            SDKTrace.Trace("Call " + MethodInfo.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            // This follows the same request/response pattern, with NACK codes "1", "130" and
            // "129".
            try
            {
                // m_EventSetMyPanelInfo holds the application's subscribers for the My Panel information request.
                if (m_EventSetMyPanelInfo != null)
                {
                    //Indicate the event data to upper application
                    m_EventSetMyPanelInfo.Invoke(this, e);

                    if (e.Response == null)
                    {
                        //Create data since there is no response data from upper application
                        e.Response = new ResSetMyPanelInfo();
                        e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: SetMyPanelInfo Event", "1");
                        SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    }
                }
                else
                {
                    //Create response data(NACK) because the event processing is not registered.
                    e.Response = new ResSetMyPanelInfo();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: SetMyPanelInfo Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                }
            }
            catch (Exception ex)
            {
                //Create response data(NACK) because application error  has occurred.
                e.Response = new ResSetMyPanelInfo();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:SetMyPanelInfo Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// SDK Internal interface : Event handler for Log-out Notification
        /// </summary>
        /// <param name="sender">
        /// A target who raised an event
        /// </param>
        /// <param name="e">
        /// Passed event data
        /// </param>
        protected virtual void OnEventNotifyLogout(object sender, NotifyLogoutEventArgs e)
        {
            SDKTrace.Trace("Call " + MethodInfo.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            // This follows the same request/response pattern. Even a logout notification must be
            // answered, so a NACK is built when the application gives nothing.
            try
            {
                // m_EventNotifyLogout holds the application's subscribers for the logout notification.
                if (m_EventNotifyLogout != null)
                {
                    //Indicate the event data to upper application
                    m_EventNotifyLogout.Invoke(this, e);

                    if (e.Response == null)
                    {
                        //Create data since there is no response data from upper application
                        e.Response = new ResNotifyLogout();
                        e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: NotifyLogout Event", "1");
                        SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    }
                }
                else
                {
                    //Create response data(NACK) because the event processing is not registered.
                    e.Response = new ResNotifyLogout();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: NotifyLogout Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                }
            }
            catch (Exception ex)
            {
                //Create response data(NACK) because application error  has occurred.
                e.Response = new ResNotifyLogout();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyLogout Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// SDK Internal interface : Event handler for Account List Information
        /// </summary>
        /// <param name="sender">
        /// A target who raised an event
        /// </param>
        /// <param name="e">
        /// Passed event data
        /// </param>
        protected virtual void OnEventGetAccountMap(object sender, GetAccountMapEventArgs e)
        {
            SDKTrace.Trace("Call " + MethodInfo.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            // This follows the same request/response pattern, with NACK codes "1", "130" and
            // "129".
            try
            {
                // m_EventGetAccountMap holds the application's subscribers for the account list request.
                if (m_EventGetAccountMap != null)
                {
                    //Indicate the event data to upper application
                    m_EventGetAccountMap.Invoke(this, e);

                    if (e.Response == null)
                    {
                        //Create data since there is no response data from upper application
                        e.Response = new ResGetAccountMap();
                        e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: GetAccountMap Event", "1");
                        SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    }
                }
                else
                {
                    //Create response data(NACK) because the event processing is not registered.
                    e.Response = new ResGetAccountMap();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: GetAccountMap Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                }
            }
            catch (Exception ex)
            {
                //Create response data(NACK) because application error  has occurred.
                e.Response = new ResGetAccountMap();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetAccountMap Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// SDK Internal interface : Event handler for Resetting Panel for Cost Center
        /// </summary>
        /// <param name="sender">
        /// A target who raised an event
        /// </param>
        /// <param name="e">
        /// Passed event data
        /// </param>
        protected virtual void OnEventGetCostCenterResetScreen(object sender, GetCostCenterResetScreenEventArgs e)
        {
            SDKTrace.Trace("Call " + MethodInfo.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            // This follows the same request/response pattern, with NACK codes "1", "130" and
            // "129".
            try
            {
                // m_EventGetCostCenterResetScreen holds the application's subscribers for the cost center reset screen request.
                if (m_EventGetCostCenterResetScreen != null)
                {
                    //Indicate the event data to upper application
                    m_EventGetCostCenterResetScreen.Invoke(this, e);

                    if (e.Response == null)
                    {
                        //Create data since there is no response data from upper application
                        e.Response = new ResGetCostCenterResetScreen();
                        e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: GetCostCenterResetScreen Event", "1");
                        SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    }
                }
                else
                {
                    //Create response data(NACK) because the event processing is not registered.
                    e.Response = new ResGetCostCenterResetScreen();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: GetCostCenterResetScreen Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                }
            }
            catch (Exception ex)
            {
                //Create response data(NACK) because application error  has occurred.
                e.Response = new ResGetCostCenterResetScreen();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetCostCenterResetScreen Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// SDK Internal interface : Event handler for Notifying if Application Panel Is Displayed
        /// </summary>
        /// <param name="sender">
        /// A target who raised an event
        /// </param>
        /// <param name="e">
        /// Passed event data
        /// </param>
        protected virtual void OnEventNotifyScreenData(object sender, NotifyScreenDataEventArgs e)
        {
            SDKTrace.Trace("Call " + MethodInfo.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            // This follows the same request/response pattern, with NACK codes "1", "130" and
            // "129".
            try
            {
                // m_EventNotifyScreenData holds the application's subscribers for the screen data notification.
                if (m_EventNotifyScreenData != null)
                {
                    //Indicate the event data to upper application
                    m_EventNotifyScreenData.Invoke(this, e);

                    if (e.Response == null)
                    {
                        //Create data since there is no response data from upper application
                        e.Response = new ResNotifyScreenData();
                        e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: NotifyScreenData Event", "1");
                        SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    }
                }
                else
                {
                    //Create response data(NACK) because the event processing is not registered.
                    e.Response = new ResNotifyScreenData();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: NotifyScreenData Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                }
            }
            catch (Exception ex)
            {
                //Create response data(NACK) because application error  has occurred.
                e.Response = new ResNotifyScreenData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyScreenData Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// SDK Internal interface : Event handler for Authentication device report about Authentication Device Log-out Notification
        /// </summary>
        /// <param name="sender">
        /// A target who raised an event
        /// </param>
        /// <param name="e">
        /// Passed event data
        /// </param>
        protected virtual void OnEventLogoutNotification(object sender, LogoutNotificationEventArgs e)
        {
            // This is a report handler like OnEventNotifyCloseScreen: no reply object is built,
            // and only the outcome is traced.
            SDKTrace.Trace("Call " + MethodInfo.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            SDKTrace.Trace(e.Report.XmlSerialize(), m_MFPLogInfo);

            String errorMessage = null;

            try
            {
                // No handler is registered. The return still runs finally, so this message is
                // logged.
                if (m_EventLogoutNotification == null)
                {
                    errorMessage = "The report processing is not registered. ";
                    return;
                }

                SDKTrace.Trace(e.Report.XmlSerialize(), m_MFPLogInfo);
                m_EventLogoutNotification.Invoke(this, e);
                errorMessage = ACCEPT_REPORT_NORMALLY;
            }
            catch (Exception ex)
            {
                // The application's exception is traced and swallowed here.
                errorMessage = string.Format("Application exception occurred:\\" +
                    "Message: {0}\\" +
                    "Source : {1}\\" +
                    "Type   : {2}\\" +
                    "Name   : {3}", ex.Message, ex.Source,
                    ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name);
            }
            finally
            {
                SDKTrace.Trace(errorMessage, m_MFPLogInfo);
            }
        }

        /// <summary>
        /// SDK Internal interface : Event handler for Notifying SMBFB Information
        /// </summary>
        /// <param name="sender">
        /// A target who raised an event
        /// </param>
        /// <param name="e">
        /// Passed event data
        /// </param>
        protected virtual void OnEventNotifySMBFBInfo(object sender, NotifySMBFBInfoEventArgs e)
        {
            SDKTrace.Trace("Call " + MethodInfo.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            SDKTrace.Trace(e.Report.XmlSerialize(), m_MFPLogInfo);

            String errorMessage = null;

            // This is a report handler: the outcome is traced and nothing is sent back.
            try
            {
                // m_EventNotifySMBFBInfo holds the application's subscribers for this report. Without one, only the
                // message below is traced.
                if (m_EventNotifySMBFBInfo == null)
                {
                    errorMessage = "The report processing is not registered. ";
                    return;
                }

                SDKTrace.Trace(e.Report.XmlSerialize(), m_MFPLogInfo);
                m_EventNotifySMBFBInfo.Invoke(this, e);
                errorMessage = ACCEPT_REPORT_NORMALLY;
            }
            catch (Exception ex)
            {
                errorMessage = string.Format("Application exception occurred:\\" +
                    "Message: {0}\\" +
                    "Source : {1}\\" +
                    "Type   : {2}\\" +
                    "Name   : {3}", ex.Message, ex.Source,
                    ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name);
            }
            finally
            {
                SDKTrace.Trace(errorMessage, m_MFPLogInfo);
            }
        }

        /// <summary>
        /// SDK Internal interface : Event handler for Clearing User Attribute Information When Turning Power OFF
        /// </summary>
        /// <param name="sender">
        /// A target who raised an event
        /// </param>
        /// <param name="e">
        /// Passed event data
        /// </param>
        protected virtual void OnEventClearUserPropertiesResult(object sender, ClearUserPropertiesResultEventArgs e)
        {
            SDKTrace.Trace("Call " + MethodInfo.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            SDKTrace.Trace(e.Report.XmlSerialize(), m_MFPLogInfo);

            String errorMessage = null;

            // This is a report handler: the outcome is traced and nothing is sent back.
            try
            {
                // m_EventClearUserPropertiesResult holds the application's subscribers for this report. Without one, only the
                // message below is traced.
                if (m_EventClearUserPropertiesResult == null)
                {
                    errorMessage = "The report processing is not registered. ";
                    return;
                }

                SDKTrace.Trace(e.Report.XmlSerialize(), m_MFPLogInfo);
                m_EventClearUserPropertiesResult.Invoke(this, e);
                errorMessage = ACCEPT_REPORT_NORMALLY;
            }
            catch (Exception ex)
            {
                errorMessage = string.Format("Application exception occurred:\\" +
                    "Message: {0}\\" +
                    "Source : {1}\\" +
                    "Type   : {2}\\" +
                    "Name   : {3}", ex.Message, ex.Source,
                    ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name);
            }
            finally
            {
                SDKTrace.Trace(errorMessage, m_MFPLogInfo);
            }
        }

        /// <summary>
        /// SDK Internal interface : Event handler for Notifying about Reset Value set in Easy Settings for Cost Center
        /// </summary>
        /// <param name="sender">
        /// A target who raised an event
        /// </param>
        /// <param name="e">
        /// Passed event data
        /// </param>
        protected virtual void OnEventNotifyCostCenterResettingResult(object sender, NotifyCostCenterResettingResultEventArgs e)
        {
            SDKTrace.Trace("Call " + MethodInfo.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            SDKTrace.Trace(e.Report.XmlSerialize(), m_MFPLogInfo);

            String errorMessage = null;

            // This is a report handler: the outcome is traced and nothing is sent back.
            try
            {
                // m_EventNotifyCostCenterResettingResult holds the application's subscribers for this report. Without one, only the
                // message below is traced.
                if (m_EventNotifyCostCenterResettingResult == null)
                {
                    errorMessage = "The report processing is not registered. ";
                    return;
                }

                SDKTrace.Trace(e.Report.XmlSerialize(), m_MFPLogInfo);
                m_EventNotifyCostCenterResettingResult.Invoke(this, e);
                errorMessage = ACCEPT_REPORT_NORMALLY;
            }
            catch (Exception ex)
            {
                errorMessage = string.Format("Application exception occurred:\\" +
                    "Message: {0}\\" +
                    "Source : {1}\\" +
                    "Type   : {2}\\" +
                    "Name   : {3}", ex.Message, ex.Source,
                    ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name);
            }
            finally
            {
                SDKTrace.Trace(errorMessage, m_MFPLogInfo);
            }
        }

        #endregion

        #region ~ private function ~

        /// <summary>
        /// This builds the error Result used for every NACK in this file. errorCode is passed as a
        /// string, for example "130" when no handler is registered. The fixed text is placed in
        /// front of the detail.
        /// </summary>
        private Result GetNackResultByApplicationError(string description, string errorCode)
        {

            Result res = new Result();
            // "2" is the ResultInfo value every NACK built here carries. Success results are not
            // built in this method.
            res.ResultInfo = "2";
            // A new ErrorInfo is created each time, so no two responses share an error object.
            res.ErrorInfo = new ErrorInfo();
            res.ErrorInfo.Code = errorCode;
            // Each "\\" in these C# literals becomes one backslash character in the text sent to
            // the device. The caller's description is appended after "[Detail]".
            res.ErrorInfo.Description = "Application Error\\\\Please try again later,\\or contact a system administrator.\\\\[Detail]\\" + description;

            return res;
        }
        #endregion

        #region properties which starting with SDK

        /// <summary>
        /// AddressInformation to value edit，a clone for acquiring.
        /// </summary>
        public AddressInfo AddressInfo
        {
            // This returns a clone so callers can edit the copy without changing m_Configuration.
            // It returns null when no address information is set.
            get
            {
                if (m_Configuration.AddressInfo != null)
                {
                    return m_Configuration.AddressInfo.Clone();

                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Common setting value of Libraries
        /// </summary>
        public CommonLibrarySetting CommonLibrarySetting
        {

            // This returns a clone, so changes made by the caller do not reach the stored
            // configuration. It returns null when the setting is absent.
            get
            {
                if (m_Configuration.CommonLibrarySetting != null)
                {
                    return m_Configuration.CommonLibrarySetting.Clone();
                }
                else
                {

                    return null;
                }
            }
        }

        /// <summary>
        /// Communication setting
        /// </summary>
        public DeviceCommunicationSetting DeviceCommunicationSetting
        {

            // This returns a clone, or null when no communication setting is configured.
            get
            {
                if (m_Configuration.DeviceCommunicationSetting != null)
                {
                    return m_Configuration.DeviceCommunicationSetting.Clone();
                }
                else
                {

                    return null;
                }
            }
        }

        /// <summary>
        /// MFPinformation to value edit，a clone for acquiring.
        /// </summary>
        public DeviceInfo DeviceInfo
        {
            // This returns a clone so the caller can edit it freely. It returns null when
            // m_Configuration holds no DeviceInfo.
            get
            {
                if (m_Configuration.DeviceInfo != null)
                {
                    return m_Configuration.DeviceInfo.Clone();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Return whether the event receiving process of the authentication <br/>
        /// device has been started.
        /// </summary>
        public bool IsStartingReceiveEvent
        {
            // This reads the flag directly. It is not a copy, and it reflects the current state
            // each time it is read.
            get
            {
                return m_IsStartingReceiveEvent;
            }
        }
        /// <summary>
        /// Acteristics:Receive Function version infomation edit, a clone for acquiring
        /// </summary>
        public ReceiveFunctionVersionList ReceiveFunctionVersionList
        {
            // This returns a clone, or null when no version list is configured.
            get
            {
                if (m_Configuration.ReceiveFunctionVersionList != null)
                {
                    return m_Configuration.ReceiveFunctionVersionList.Clone();
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Return whether login has finished.<br/>
        /// Refer to it for acquiring API processing of authentication device which a user login is needed.
        ///   true ：logged in（Can perform API processing of authentication device）<br/> 
        ///   false：Sin Log in（Can not perform API processing）<br/>
        /// </summary>
        public bool IsLogin
        {
            get
            {
                // Before a sequence manager exists, this reports not logged in instead of
                // throwing.
                if (m_SequenceManager == null)
                {
                    return false;
                }
                return m_SequenceManager.IsLogin;
            }
        }
        #endregion
    }
}
