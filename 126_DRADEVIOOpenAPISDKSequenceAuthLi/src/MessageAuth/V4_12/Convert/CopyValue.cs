/*
 * Deep-copies data between two parallel sets of types, one under the SequenceAuthLibrary namespace
 * and one under MessageAuth4_12Library, whose full names differ in the library segment and often
 * in one namespace segment. CopyTo walks a two-column table of dotted property paths. For each
 * row, GetTargetObject reads the source value, AToB rebuilds it as the counterpart type, and
 * SetValue stores it in the output. AToB creates each blank object from the source type's
 * converted name (ConvertFullName, then an Instance factory) and recurses property by property,
 * with SeparateObject and ToArrayObject handling arrays. The only shared state is the name pair
 * list that the constructor fills.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    class CopyValue
    {
        /// <summary>
        /// Third dot segment (index 2) of every MessageAuth4_12Library type name handled here;
        /// ConvertFullName swaps it with SEQUENCE_HEADER in either direction.
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuth4_12Library";
        /// <summary>
        /// Third dot segment of every SequenceAuthLibrary type name, the other side of the library
        /// swap in ConvertFullName.
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        /// <summary>
        /// Pairs of namespace segments that ConvertFullName treats as equivalent. Key1 holds the
        /// short Req, Res or Rpt form used by SequenceAuthLibrary names, and Key2 holds the
        /// matching MessageAuth4_12Library form, as the paired cases in ToArrayObject show
        /// (ReqNotifyCounterNS against DevReqExtNotifyCounterNS). The list is filled once in the
        /// constructor and only read afterwards.
        /// </summary>
        private System.Collections.ArrayList m_NameSpaceKeyList = new System.Collections.ArrayList();

        /// <summary>
        /// Fills m_NameSpaceKeyList before any conversion can run, so every CopyTo or AToB call on
        /// an instance sees the complete table. Entry order matters only when a segment appears in
        /// more than one pair, because ConvertFullName stops at the first pair that matches in
        /// either column.
        /// </summary>
        public CopyValue()
        {
            // Each operation named here gets App-side pairs. For example, "UserLogout" adds
            // ReqUserLogoutNS with AppReqExtUserLogoutNS and ResUserLogoutNS with
            // AppResExtUserLogoutNS.
            AddAppReqNameSpaceKey("UserLogout");
            AddAppReqNameSpaceKey("NotifyAuthenticate");
            AddAppReqNameSpaceKey("ChangeScreen");
            AddAppReqNameSpaceKey("Confirm");
            AddAppReqNameSpaceKey("ChangeAuthenticationSetting");
            AddAppReqNameSpaceKey("ClearUserProperties");
            AddAppReqNameSpaceKey("SetDeviceSetting");
            AddAppReqNameSpaceKey("GetDeviceSetting");
            AddAppReqNameSpaceKey("Reboot");
            AddAppReqNameSpaceKey("SetAccountMapConfiguration");
            AddAppReqNameSpaceKey("GetAccountMapConfiguration");
            AddAppReqNameSpaceKey("ChangeScreen");
            AddAppReqNameSpaceKey("CloseApplication");
            AddAppReqNameSpaceKey("SetJobReceiptState");

            // Each operation named here gets Dev-side pairs. For example, "NotifyCounter" adds
            // ReqNotifyCounterNS with DevReqExtNotifyCounterNS, the pair behind the NotifyCounter
            // cases in ToArrayObject, and ResNotifyCounterNS with DevResExtNotifyCounterNS.
            AddDevReqNameSpaceKey("Authenticate");
            AddDevReqNameSpaceKey("GetControlData");
            AddDevReqNameSpaceKey("GetApplicationConfiguration");
            AddDevReqNameSpaceKey("GetData");
            AddDevReqNameSpaceKey("GetScreen");
            AddDevReqNameSpaceKey("ConfirmSetting");
            AddDevReqNameSpaceKey("StartJob");
            AddDevReqNameSpaceKey("SetPrintLimitation");
            AddDevReqNameSpaceKey("DeleteObject");
            AddDevReqNameSpaceKey("ConfirmConnect");
            AddDevReqNameSpaceKey("GetFunctionLimitation");
            AddDevReqNameSpaceKey("GetCounterTicket");
            AddDevReqNameSpaceKey("ReturnCounterTicket");
            AddDevReqNameSpaceKey("NotifyCounter");
            AddDevReqNameSpaceKey("Connect");
            AddDevReqNameSpaceKey("SetDefaultApplication");
            AddDevReqNameSpaceKey("GetUserConfiguration");
            AddDevReqNameSpaceKey("SetMyPanelInfo");
            AddDevReqNameSpaceKey("NotifyLogout");
            AddDevReqNameSpaceKey("GetAccountMap");
            AddDevReqNameSpaceKey("CloseScreen");
            AddDevReqNameSpaceKey("ConfirmStartJob");
            AddDevReqNameSpaceKey("NotifyCustomData");
            AddDevReqNameSpaceKey("NotifyScreenData");

            // Report operations get a single pair and no response pair. For example, "JobStatus"
            // adds RptJobStatusNS with DevRptExtJobStatusNS.
            AddDevRptNameSpaceKey("Disconnect");
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");
            AddDevRptNameSpaceKey("LogoutNotification");
            AddDevRptNameSpaceKey("NotifySMBFBInfo");

            // Added by hand because these names do not follow the Req/Res prefix pattern:
            // DeviceInfoNS on the short side maps to AppResExtGetDeviceInfoNS on the extended
            // side.
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }

        /// <summary>
        /// Turns a full type name from one library into the matching name in the other by swapping
        /// only segments 2 and 4; every other segment stays as it is. Example:
        /// "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination" has 6
        /// segments and becomes
        /// "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.Destination".
        /// Types under IF.Common have "Common" at segment 4, which matches no pair, so only the
        /// library segment changes.
        /// </summary>
        private string ConvertFullName(string s)
        {
            // Splitting on '.' keeps an empty entry for each doubled or trailing dot, so the
            // segment indexes checked below count every dot in the name.
            string[] istrBuf = s.Split('.');

            // Only names with at least four segments get the library segment swapped. A name whose
            // segment 2 matches neither header keeps that segment as it is, for example a deeper
            // System name.
            if (istrBuf.Length > 3)
            {
                if (istrBuf[2].Equals(MESSAGE_HEADER))
                {
                    istrBuf[2] = SEQUENCE_HEADER;
                }
                else if (istrBuf[2].Equals(SEQUENCE_HEADER))
                {
                    istrBuf[2] = MESSAGE_HEADER;
                }
            }
            // Segment 4 is treated as a namespace only when a sixth segment follows it. In a
            // five-segment name it is the last one, the type's own name, so it is left alone.
            if (istrBuf.Length > 5)
            {
                // Each pair is checked in both columns, so the same list converts Sequence names
                // to Message names and back. The first pair that matches wins and the loop breaks;
                // a segment matching no pair stays unchanged.
                foreach (KeyPair kp in m_NameSpaceKeyList)
                {
                    if (kp.Key1.Equals(istrBuf[4]))
                    {
                        istrBuf[4] = kp.Key2;
                        break;
                    }
                    else if (kp.Key2.Equals(istrBuf[4]))
                    {
                        istrBuf[4] = kp.Key1;
                        break;
                    }

                }
            }
            // Rejoins the segments with dots in their original order. The result has the same
            // segment count as the input and equals the input when nothing matched.
            StringBuilder status = new StringBuilder();
            for (int x = 0; x < istrBuf.Length; x++)
            {
                if (x != 0)
                {
                    status.Append(".");
                }
                status.Append(istrBuf[x]);
            }
            return status.ToString();
        }

        /// <summary>
        /// Adds a request pair and a response pair for an operation whose extended names carry the
        /// App prefix; the short side wraps the name as Req...NS or Res...NS.
        /// </summary>
        private void AddAppReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// Works like AddAppReqNameSpaceKey but puts the Dev prefix on the extended side, giving
        /// DevReqExt...NS and DevResExt...NS.
        /// </summary>
        private void AddDevReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// Adds only the report pair, Rpt...NS against DevRptExt...NS.
        /// </summary>
        private void AddDevRptNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        /// <summary>
        /// Turns the untyped list of converted elements built by AToB into a typed array, keeping
        /// null entries in place, so the array has the same length and order as the list. It
        /// returns null when the list is null, is empty, holds only nulls, or has an element type
        /// that no case lists. AToB treats that null as a failed array conversion.
        /// </summary>
        private object ToArrayObject(System.Collections.ArrayList ar)
        {
            if (ar == null)
            {
                return null;
            }
            // An empty list skips the type switch and falls through to the final return of null,
            // because there is no element to take a type from.
            if (0 < ar.Count)
            {
                object obj = null;
                // The element type comes from the first non-null entry, because null entries,
                // which AToB adds for elements it could not convert, carry no type. Example: the
                // list {null, "a"} picks System.String from index 1.
                for (int i = 0; i < ar.Count; i++)
                {
                    if (ar[i] != null)
                    {
                        obj = ar[i];
                        break;
                    }
                }
                // In an all-null list no type can be chosen, so null is returned and AToB counts
                // the whole array as failed, even though the list had entries.
                if (obj == null)
                {
                    return null;
                }

                // Every element is cast to this one type, so the list may hold only that type or
                // null; any other type in a later slot makes the cast throw InvalidCastException.
                // Each case allocates the full list length, so null slots stay null in the typed
                // array.
                switch (obj.GetType().FullName)
                {
                    // The result is a string[]. AToB puts the source strings themselves in the
                    // list, so this step changes only the array's static type.
                    case "System.String":
                        string[] lst0 = new string[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            lst0[i] = (string)ar[i];
                        }
                        return lst0;
                    // Most element types appear twice, once per library, because the elements
                    // arrive already converted into whichever library is the target of the current
                    // copy.
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ControlNS.Selection":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ControlNS.Selection[] lst1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ControlNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            lst1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ControlNS.Selection)ar[i];
                        }
                        return lst1;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.LinkButtonNS.LinkButton":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.LinkButtonNS.LinkButton[] lst2 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            lst2[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return lst2;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.SelectionDataNS.Selection[] lst3 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            lst3[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return lst3;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ValueListListNS.ValueList":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ValueListListNS.ValueList[] lst4 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            lst4[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return lst4;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] lst5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            lst5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                        }
                        return lst5;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] lst6 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            lst6[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return lst6;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] lst7 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            lst7[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return lst7;
                    // StatusErrorInfo sits directly under IF rather than IF.Common.
                    // ConvertFullName still maps it by swapping only the library segment, because
                    // StatusInfoNS matches no pair.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] lst8 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for(int i=0; i<ar.Count; i++)
                        {
                            lst8[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return lst8;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] lst9 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            lst9[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return lst9;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] ctr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                        for(int i=0; i<ar.Count; i++)
                        {
                            ctr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                        }
                        return ctr;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ControlNS.Control":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ControlNS.Control[] ctr1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ControlNS.Control[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ctr1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ControlNS.Control)ar[i];
                        }
                        return ctr1;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.StatusInfoNS.StatusErrorInfo[] stts = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for(int i = 0; i < ar.Count; i++)
                        {
                            stts[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return stts;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] aut = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for(int i=0; i<ar.Count; i++)
                        {
                            aut[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return aut;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] aut1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for(int i=0; i<ar.Count; i++)
                        {
                            aut1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return aut1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] svr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for(int i=0; i<ar.Count; i++)
                        {
                            svr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return svr;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] svr1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for(int i=0; i<ar.Count; i++)
                        {
                            svr1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return svr1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] lit = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for(int i=0; i<ar.Count; i++)
                        {
                            lit[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return lit;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] lit2 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for(int i=0; i<ar.Count; i++)
                        {
                            lit2[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return lit2;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] rpi = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for(int i=0; i<ar.Count; i++)
                        {
                            rpi[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return rpi;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] rpi1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for(int i=0; i<ar.Count; i++)
                        {
                            rpi1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return rpi1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] que = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            que[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return que;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.Queue[] que1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            que1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return que1;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] pua = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            pua[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return pua;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] pua2 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            pua2[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return pua2;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] opr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            opr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return opr;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.Operation[] opr1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            opr1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return opr1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] sct = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for(int i=0; i<ar.Count; i++)
                        {
                            sct[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return sct;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ShortCutListNS.ShortCut[] sct1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            sct1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return sct1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] dcl = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            dcl[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return dcl;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.DocumentChargeListNS.DocumentCharge[] dcl1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            dcl1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return dcl1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] spa = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            spa[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return spa;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] spa1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            spa1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return spa1;
                    // NotifyCounter element types live under the request namespace, whose segment
                    // differs between the libraries (ReqNotifyCounterNS against
                    // DevReqExtNotifyCounterNS), so both full names are listed.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] sca = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            sca[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return sca;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] sca1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            sca1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return sca1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[] spc = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            spc[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                        }
                        return spc;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[] spc1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            spc1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                        }
                        return spc1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] dst = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            dst[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                        }
                        return dst;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.Destination[] dst1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            dst1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                        }
                        return dst1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] msb = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            msb[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                        }
                        return msb;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetDataNS.MessageButton[] msb1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            msb1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                        }
                        return msb1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] sua = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            sua[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return sua;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AccountMapNS.ScanDocumentAccount[] sua1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            sua1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return sua1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] ist = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            ist[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return ist;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.DocumentAccountListNS.DocumentAccount[] ist1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            ist1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return ist1;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] fxd = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            fxd[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return fxd;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] fxd2 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            fxd2[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return fxd2;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] med = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            med[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return med;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.MediaInfoNS.MediaInfo[] med1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            med1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return med1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] fps = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            fps[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return fps;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AccountMapNS.FaxMap[] fps1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            fps1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return fps1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] frd = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            frd[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return frd;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AccountMapNS.FaxDocumentAccount[] frd1 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for(int i=0; i< ar.Count; i++)
                        {
                            frd1[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return frd1;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] sdc = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sdc[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return sdc;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] sdc2 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sdc2[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return sdc2;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] gdc = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            gdc[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return gdc;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] gdc2 = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            gdc2[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return gdc2;
                }
            }

            // Reached for an empty list and for any first element type that matches no case above.
            // AToB then reports failure and CopyTo leaves the corresponding output property
            // untouched.
            return null;
        }

        /// <summary>
        /// Follows a dotted path from obj through public properties by reflection and returns the
        /// value at the end. It returns null if a property is missing or any value along the way is
        /// null. Example: "Root.A.B" returns obj.A.B, and a path of just "Root" returns obj itself.
        /// </summary>
        private object GetTargetObject(string target, object obj)
        {
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            // Segment 0 names the root type and is never looked up as a property; CopyTo compares
            // it only on the output side.
            string[] strBuf = target.Split('.');
            ar.Add(obj);

            // ar keeps every object visited, so ar[i - 1] is always the value reached by the
            // previous segment.
            for (int i = 1; i < strBuf.Length; i++)
            {
                // Type.GetProperty(string) matches a public property by exact, case-sensitive name
                // on the runtime type of the current object, not on a declared type.
                System.Reflection.PropertyInfo pi = ar[i - 1].GetType().GetProperty(strBuf[i]);

                if (pi == null)
                {
                    return null;
                }
                // The getter runs on the previous object; any exception it throws propagates out
                // of this method and out of CopyTo.
                object objBuf = pi.GetValue(ar[i - 1], null);

                // A null value stops the walk because there is no object to read the next property
                // from. The caller gets the same null as for a missing property and cannot tell
                // the two apart.
                if (objBuf == null)
                {
                    return null;
                }
                ar.Add(objBuf);
            }
            // The last entry is the value reached by the final segment, or obj itself when the
            // path had no segment after the root.
            return ar[ar.Count - 1];
        }

        /// <summary>
        /// Creates a blank object of the counterpart type for AToB to fill; the type is chosen by
        /// running the source type name through ConvertFullName.
        /// </summary>
        private object InstanceObject(string typeName)
        {
            // The empty string is only a placeholder. AToB sees the matching short name and the
            // System prefix and replaces it with the source string itself.
            if("System.String" == typeName)
            {
                return "";
            }
            else if("System.Net.NetworkCredential" == typeName)
            {
                // Like the string case, this new credential only passes AToB's null and name
                // checks. AToB then returns the source credential object in its place.
                return new System.Net.NetworkCredential();
            }
            else if(0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_12Library"))
            {
                Instance inst = new Instance();
                return inst.Create(ConvertFullName(typeName));
            }
            else
            {
                // Every other name is converted toward MessageAuth4_12Library and created by that
                // library's Instance. A System name such as System.Int32 has only two segments, so
                // ConvertFullName passes it on unchanged.
                DRADEVIO.OpenAPISDK.MessageAuth4_12Library.Instance instB = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.Instance();
                return instB.Create(ConvertFullName(typeName));
            }
        }

        /// <summary>
        /// Breaks an array into its elements for AToB and returns null for null input; the result
        /// follows the source array's index order.
        /// </summary>
        private object[] SeparateObject(object obj)
        {
            if (obj == null)
            {
                return null;
            }
            // An array whose type name begins with "System.", such as System.String[], is cast
            // straight to object[]. The length check keeps Substring from running on names too
            // short to hold the prefix.
            if (7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                return (object[])obj;
            }
            // Arrays of library types go to the Separate method of an Instance, chosen by the same
            // namespace substring test that InstanceObject uses.
            if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_12Library"))
            {
                Instance inst = new Instance();
                return inst.Separate(obj);
            }
            else
            {
                DRADEVIO.OpenAPISDK.MessageAuth4_12Library.Instance instB = new DRADEVIO.OpenAPISDK.MessageAuth4_12Library.Instance();
                return instB.Separate(obj);
            }
        }

        /// <summary>
        /// Walks the dotted path str from obj like GetTargetObject, skipping segment 0, and assigns
        /// Value to the property named by the last segment. It returns false if a property is
        /// missing or an intermediate value is null. A one-segment path runs no loop and returns
        /// true without assigning anything. Example: {"Root", "A", "B"} sets obj.A.B to Value.
        /// </summary>
        private bool SetValue(object obj, string[] str, object Value)
        {
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            ar.Add(obj);
            System.Reflection.PropertyInfo pi = null;
            // The loop starts at 1 because str[0] is the root type name, which CopyTo has already
            // matched against obj's type.
            for (int i = 1; i < str.Length; i++)
            {
                pi = ar[i - 1].GetType().GetProperty(str[i]);

                if (pi == null)
                {
                    return false;
                }
                // On the last segment the property is set on the newest object in ar. At that
                // point ar.Count equals i, so ar[ar.Count - 1] is the same object as ar[i - 1].
                if (i + 1 == str.Length)
                {
                    // PropertyInfo.SetValue throws ArgumentException if the property has no setter
                    // or Value cannot be assigned to its type, so a table row must point at a
                    // writable property whose type matches the converted value.
                    pi.SetValue(ar[ar.Count - 1], Value, null);
                }
                else
                {
                    // Intermediate segments must already hold an object, since nothing is created
                    // along the way; a null parent makes the assignment fail with false.
                    object objBuf = pi.GetValue(ar[i - 1], null);
                    if (objBuf == null)
                    {
                        return false;
                    }
                    ar.Add(objBuf);
                }
            }
            // True means either the value was assigned or the path had only the root segment and
            // nothing was done.
            return true;
        }

        /// <summary>
        /// Copies values from input to output according to table, an n-by-2 array of dotted paths
        /// whose first segment names a root type. bTo picks the direction. Rows whose write path
        /// does not start with the output's type name are skipped, so one table can serve both
        /// directions and several message types.
        /// </summary>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            // Both objects are required; table itself is not checked, and a null table throws at
            // table.Length.
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            // targetNum is the column read from input and comparisonNum the column written to
            // output; they always hold opposite values.
            int targetNum = 0;
            int comparisonNum = 0;

            // Example: with row {"A.X", "B.Y"}, bTo true reads input.Y and writes output.X when
            // output's type is named A. bTo false reads input.X and writes output.Y when output's
            // type is named B.
            if (bTo == true)
            {
                targetNum = 1;
            }
            else
            {
                comparisonNum = 1;
            }

            // Length of a two-dimensional array counts every cell, so halving it gives the row
            // count of a two-column table; 5 rows give Length 10 and five passes.
            for (int count = 0; count < table.Length / 2; count++)
            {
                // The read side ignores the root segment of its path, so input's type is never
                // compared with the table. A missing property or a null value gives objIn as null.
                object objIn = GetTargetObject(table[count, targetNum], input);
                object objOut = null;

                // Only the short type name (Type.Name, no namespace) is compared with segment 0 of
                // the write path. Example: an output of type Foo matches rows whose write path
                // starts with "Foo.".
                if (output.GetType().Name == table[count, comparisonNum].Split('.')[0])
                {
                    objOut = GetTargetObject(table[count, comparisonNum], output);
                    // AToB builds a fresh counterpart of objIn in objOut. It returns false for a
                    // null objIn or a failed conversion, and then the output property keeps its
                    // previous value.
                    if (AToB(objIn, ref objOut))
                    {
                        // The value is written through the full path, so every object along it
                        // except the last must already exist in output.
                        SetValue(output, table[count, comparisonNum].Split('.'), objOut);
                    }
                }
            }
        }

        /// <summary>
        /// Recursively converts objA into objB, an object of the counterpart type, and returns
        /// whether objB holds a result to store. Arrays are converted element by element. Other
        /// objects are created through InstanceObject and filled property by property under the
        /// same rules. Values of System types are passed through as the same instance. The incoming
        /// objB is never read before it is replaced.
        /// </summary>
        public bool AToB(object objA, ref object objB)
        {
            // A null source means there is nothing to copy: objB is left as it was, and callers do
            // not store it.
            if (objA == null)
            {
                return false;
            }

            // Example: string[] {"a", null} is viewed as object[]. "a" converts to itself, null
            // fails and is stored as null, and ToArrayObject returns string[] {"a", null}.
            if (objA.GetType().IsArray)
            {
                System.Collections.ArrayList ar = new System.Collections.ArrayList();
                // SeparateObject supplies the elements in index order, so the list built below
                // follows the source order.
                object[] O = SeparateObject(objA);
                foreach (object element in O)
                {
                    object objBuf = null;
                    // A failed element keeps its slot as null, so the resulting array lines up
                    // index for index with the source array.
                    if (AToB(element, ref objBuf))
                    {
                        ar.Add(objBuf);
                    }
                    else
                    {
                        ar.Add(null);
                    }
                }
                // A null from ToArrayObject (empty array, all elements null, or an element type
                // with no case) makes the whole array count as failed, with objB set to null.
                objB = ToArrayObject(ar);
                if (objB == null)
                {
                    return false;
                }
            }
            else
            {
                // objB becomes a blank instance of the counterpart type, found by converting
                // objA's full type name.
                objB = InstanceObject(objA.GetType().FullName);
                if (objB == null)
                {
                    return false;
                }
                if (objA.GetType() != null && objB.GetType() != null)
                {
                    // Only short names are compared, so a MessageAuth4_12Library type and its
                    // SequenceAuthLibrary counterpart match despite their different namespaces. On
                    // a mismatch nothing is copied, but objB still holds the blank object and true
                    // is returned.
                    if (objA.GetType().Name == objB.GetType().Name)
                    {
                        // Types in the System namespace are not rebuilt. The blank object from
                        // InstanceObject is dropped and objB becomes objA itself, so strings and
                        // credentials are shared rather than copied.
                        if (7 < objA.GetType().FullName.Length && objA.GetType().FullName.Substring(0, 7) == "System.")
                        {
                            objB = objA;
                            return true;
                        }
                        // Copies each public property of objA that the counterpart type also
                        // declares under the same name; properties with no match on objB's type
                        // are skipped.
                        foreach (System.Reflection.PropertyInfo pi in objA.GetType().GetProperties())
                        {
                            System.Reflection.PropertyInfo pi2 = objB.GetType().GetProperty(pi.Name);
                            if (pi2 != null)
                            {
                                // The target property's current value is passed in, but AToB
                                // replaces it when it succeeds. The value therefore survives only
                                // when the source property is null or its conversion fails.
                                object objBuf = pi2.GetValue(objB, null);
                                // The recursion follows the object graph, so nested objects and
                                // arrays are rebuilt as counterpart types before they are assigned
                                // to the parent.
                                if (AToB(pi.GetValue(objA, null), ref objBuf))
                                {
                                    // The value is assigned only on success, so a null source
                                    // property leaves whatever default the blank object was
                                    // created with.
                                    pi2.SetValue(objB, objBuf, null);
                                }
                            }
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            // Reached after a successful array conversion, after the blank object has been filled,
            // or when the short names differed.
            return true;
        }

    }
}
