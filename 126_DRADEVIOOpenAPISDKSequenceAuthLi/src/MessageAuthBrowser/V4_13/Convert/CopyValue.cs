/*
 * Copies values between objects of two parallel class libraries, SequenceAuthLibrary and
 * MessageAuthBrowser4_13Library, by matching property names through reflection and building a
 * counterpart object for each value. CopyTo drives the work: for each row of a two-column path
 * table it reads a value from the input with GetTargetObject, converts it with AToB and writes the
 * result into the output with SetValue. AToB recurses through properties and array elements, and
 * InstanceObject creates each counterpart from a name converted by ConvertFullName, which swaps
 * the library segment and the namespace segment of a type's full name. Arrays are split by
 * SeparateObject and rebuilt as typed arrays by ToArrayObject. The only shared state is the
 * namespace pair list, filled in the constructor and afterwards only read by ConvertFullName.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// Keeps no per-call state: once the constructor has filled the namespace pair list, no shown
    /// method adds to it, so one instance can serve repeated CopyTo calls.
    /// </summary>
    class CopyValue
    {
        /// <summary>
        /// Message names whose namespaces take the AppReqExt and AppResExt prefixes on the
        /// MessageAuthBrowser4_13Library side; each name yields one request pair and one response
        /// pair. "ChangeScreen" is listed twice, so its two pairs are added twice; ConvertFullName
        /// stops at the first match, so the repeated pairs change no result.
        /// </summary>
        private string[] AppListReq = new string[]{
            "UserLogout",
            "NotifyAuthenticate",
            "ChangeScreen",
            "Confirm",
            "ChangeAuthenticationSetting",
            "ClearUserProperties",
            "GetUserProperties",
            "SetDeviceSetting",
            "GetDeviceSetting",
            "Reboot",
            "SetAccountMapConfiguration",
            "GetAccountMapConfiguration",
            "CloseCostCenterResetScreen",
            "ResetCostCenter",
            "ChangeScreen",
            "CloseApplication",
            "SetJobReceiptState",
        };

        /// <summary>
        /// Message names whose namespaces take the DevReqExt and DevResExt prefixes. The
        /// SequenceAuthLibrary side uses the same Req and Res prefixes as for AppListReq, so the
        /// list a name sits in is the only thing that decides whether it maps to an App or a Dev
        /// namespace. A name placed in both lists would map through the AppListReq pair, because
        /// that list is added first.
        /// </summary>
        private string[] DevListReq = new string[]{
            "Authenticate",
            "GetControlData",
            "GetApplicationConfiguration",
            "GetData",
            "GetScreen",
            "ConfirmSetting",
            "StartJob",
            "SetPrintLimitation",
            "DeleteObject",
            "ConfirmConnect",
            "GetFunctionLimitation",
            "GetCounterTicket",
            "ReturnCounterTicket",
            "NotifyCounter",
            "Connect",
            "SetDefaultApplication",
            "GetUserConfiguration",
            "SetMyPanelInfo",
            "NotifyLogout",
            "GetAccountMap",
            "CloseScreen",
            "ConfirmStartJob",
            "NotifyCustomData",
            "GetCostCenterResetScreen",
        };

        /// <summary>
        /// Report names; each yields a single pair between Rpt{name}NS and DevRptExt{name}NS, with
        /// no response pair.
        /// </summary>
        private string[] DevListRpt = new string[]{
            "Disconnect",
            "JobStatus",
            "NotifyCloseScreen",
            "AuthenticationStatus",
            "LogoutNotification",
            "NotifySMBFBInfo",
            "NotifyCostCenterResettingResult",
            "ClearUserPropertiesResult",
        };
        
        /// <summary>
        /// The two library names that ConvertFullName swaps in segment 2 of a dot-separated full
        /// name; the comparison uses Equals, so the text must match that segment exactly, including
        /// case.
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuthBrowser4_13Library";
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        /// <summary>
        /// Holds KeyPair entries with the SequenceAuthLibrary namespace name in Key1 and the
        /// MessageAuthBrowser4_13Library namespace name in Key2, in the order the constructor adds
        /// them; ConvertFullName searches it from front to back in both directions.
        /// </summary>
        private System.Collections.ArrayList m_NameSpaceKeyList = new System.Collections.ArrayList();

        /// <summary>
        /// Fills the namespace pair list from the three name lists, then adds the one pair that
        /// does not follow the prefix pattern. For "Authenticate" in DevListReq this adds
        /// ReqAuthenticateNS with DevReqExtAuthenticateNS and ResAuthenticateNS with
        /// DevResExtAuthenticateNS. The list has to be complete before the first conversion, and
        /// the constructor is the only place in this class that adds to it.
        /// </summary>
        public CopyValue()
        {
            // The 17 entries here give 34 pairs, the 24 in DevListReq give 48, the 8 reports give
            // 8, and with the DeviceInfoNS pair the list holds 91 entries, searched linearly for
            // every name that ConvertFullName handles.
            foreach (string s in AppListReq)
            {
                AddAppReqNameSpaceKey(s);
            }

            foreach (string s in DevListReq)
            {
                AddDevReqNameSpaceKey(s);
            }

            foreach (string s in DevListRpt)
            {
                AddDevRptNameSpaceKey(s);
            }

            // Maps DeviceInfoNS, which carries no Req, Res or Rpt prefix, to
            // AppResExtGetDeviceInfoNS; the prefix helpers cannot build this pair. Being added
            // last, it is reached only after every other pair has failed to match.
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }

        /// <summary>
        /// フルネームを変更します
        /// </summary>
        /// <param name="s">変更するフルネーム</param>
        /// <returns>変更したフルネーム</returns>
        private string ConvertFullName(string s)
        {
            // Swaps a type's full name between the two libraries so a matching object can be built
            // on the other side. Segment 2 holds the library name and segment 4 the namespace. For
            // example, "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination"
            // becomes
            // "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.Destination",
            // and converting that result again gives back the first name.
            string[] strArray = s.Split('.');

            // Names with three or fewer segments, such as "System.String" or
            // "System.Net.NetworkCredential", skip the library swap and keep their text.
            if (strArray.Length > 3)
            {
                // The swap works in both directions, so the same method serves conversions either
                // way. A segment 2 that matches neither library name, as in a System type with
                // four or more segments, is left unchanged.
                if (strArray[2].Equals(MESSAGE_HEADER))
                {
                    strArray[2] = SEQUENCE_HEADER;
                }
                else if (strArray[2].Equals(SEQUENCE_HEADER))
                {
                    strArray[2] = MESSAGE_HEADER;
                }
            }

            // The namespace swap needs at least six segments: the namespace at index 4 plus a type
            // name after it. In
            // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton" index 4
            // is "Common", which matches no pair, so only the library segment changes. The last
            // segment is never altered, so both sides keep the same simple type name.
            if (strArray.Length > 5)
            {
                // Searches for the first pair whose either side equals the segment. ResGetDataNS
                // matches Key1 of the GetData pair and becomes DevResExtGetDataNS, and
                // DevResExtGetDataNS matches Key2 of the same pair and turns back. The Key1 names
                // carry the Req, Res or Rpt prefix or equal DeviceInfoNS, so no Key1 equals any
                // Key2 and the direction is never ambiguous.
                foreach (KeyPair key in m_NameSpaceKeyList)
                {
                    if (key.Key1.Equals(strArray[4]))
                    {
                        strArray[4] = key.Key2;
                        break;
                    }
                    else if (key.Key2.Equals(strArray[4]))
                    {
                        strArray[4] = key.Key1;
                        break;
                    }
                }
            }

            // Rejoins the segments with dots. Empty segments from leading, trailing or doubled
            // dots are kept as well, so the output has the same segment count and positions as the
            // input.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            for (int i = 0; i < strArray.Length; i++)
            {
                if (i != 0)
                {
                    sb.Append(".");
                }
                sb.Append(strArray[i]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Adds the request and response pairs for an application-side message. For example,
        /// "Reboot" gives ReqRebootNS with AppReqExtRebootNS and ResRebootNS with
        /// AppResExtRebootNS.
        /// </summary>
        private void AddAppReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// Same shape as AddAppReqNameSpaceKey, but with the DevReqExt and DevResExt prefixes. For
        /// example, "GetData" gives ReqGetDataNS with DevReqExtGetDataNS and ResGetDataNS with
        /// DevResExtGetDataNS, which are the namespaces of the two MessageButton types handled in
        /// ToArrayObject.
        /// </summary>
        private void AddDevReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// Reports get one pair only. For example, "JobStatus" gives RptJobStatusNS with
        /// DevRptExtJobStatusNS.
        /// </summary>
        private void AddDevRptNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        /// <summary>
        /// System.Collections.ArrayListを配列型に変更します
        /// </summary>
        /// <param name="ar">変更するArray</param>
        /// <returns>変換したオブジェクト</returns>
        private object ToArrayObject(System.Collections.ArrayList ar)
        {
            // Called by AToB after the elements of an array have been converted. The result must
            // be an array of the element's exact type, because PropertyInfo.SetValue rejects an
            // object[] for a property declared as, say, LinkButton[]. A null list returns null at
            // once.
            if (ar == null)
                return null;

            // An empty list skips to the final null. An empty source array therefore makes AToB
            // report failure, and the destination keeps its current value.
            if (0 < ar.Count)
            {
                object obj = null;

                // The element type comes from the first non-null entry, because null placeholders
                // stand for elements that failed to convert and carry no type. For the entries
                // null, LinkButton, LinkButton the type is taken from index 1.
                for (int i = 0; i < ar.Count; i++)
                {
                    if (ar[i] != null)
                    {
                        obj = ar[i];
                        break;
                    }
                }

                // When every entry is null, no type can be chosen, so null is returned and the
                // whole array copy counts as failed.
                if (obj == null)
                    return null;

                // The match is on the full name, so the same class name in the two libraries, such
                // as the two StatusErrorInfo types, gets its own case. A type without a case falls
                // through to the null return, so a new array element type needs a case here before
                // arrays of it can be copied.
                switch (obj.GetType().FullName)
                {
                    case "System.String":
                        {
                            // Each case casts every entry to the chosen type. Null entries stay
                            // null in the typed array, and an entry of a different type makes the
                            // cast throw InvalidCastException.
                            string[] strArray = new string[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                strArray[i] = (System.String)ar[i];
                            return strArray;
                        }
                    // The MessageAuthBrowser4_13Library and SequenceAuthLibrary variants of a type
                    // are separate cases, because the converted elements belong to whichever
                    // library is the destination of the copy.
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.LinkButtonNS.LinkButton":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.LinkButtonNS.LinkButton[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.SelectionDataNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.SelectionDataNS.Selection[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.SelectionDataNS.Selection)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.ValueListListNS.ValueList":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.ValueListListNS.ValueList[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.ValueListListNS.ValueList)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.StatusInfoNS.StatusErrorInfo[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.Queue[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.Operation[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.ShortCutListNS.ShortCut":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.ShortCutListNS.ShortCut[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.DocumentChargeListNS.DocumentCharge[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.Destination":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.Destination[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtGetDataNS.MessageButton":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtGetDataNS.MessageButton[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AccountMapNS.ScanDocumentAccount[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.DocumentAccountListNS.DocumentAccount[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AccountMapNS.FaxMap":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AccountMapNS.FaxMap[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AccountMapNS.FaxDocumentAccount[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.MediaInfoNS.MediaInfo[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtClearUserPropertiesNS.User":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtClearUserPropertiesNS.User[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtClearUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtClearUserPropertiesNS.User)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtGetUserPropertiesNS.User":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtGetUserPropertiesNS.User[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtGetUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtGetUserPropertiesNS.User)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation[] objArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation)ar[i];
                            return objArray;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation[] objArray = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                objArray[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation)ar[i];
                            return objArray;
                        }
                }
            }

            // Reached for an empty list or for an element type with no case above.
            return null;
        }

        /// <summary>
        /// 指定したオブジェクトのプロパティからオブジェクトを返す
        /// </summary>
        /// <param name="sTarget">プロパティ名(先頭がルート)</param>
        /// <param name="oInput">オブジェクト</param>
        private object GetTargetObject(string sTarget, object oInput)
        {
            // Walks a dot-separated path from oInput. Segment 0 names the root and is not read
            // here, because CopyTo checks it against the output type; each later segment is a
            // public property read by reflection on the previous value. For "Root.A.B" the method
            // returns oInput.A.B, and for a one-segment path it returns oInput itself.
            System.Collections.ArrayList arObject = new System.Collections.ArrayList();
            string[] strArray = sTarget.Split('.');

            // The input is entry 0, so entry i - 1 is the object that owns the property named by
            // segment i.
            arObject.Add(oInput);

            for (int i = 1; i < strArray.Length; i++)
            {
                // The property is looked up on the runtime type of each value, so a property
                // declared only on a derived class is still found.
                System.Reflection.PropertyInfo pinfo = arObject[i - 1].GetType().GetProperty(strArray[i]);

                // A property name missing on the current object ends the walk with null, and a
                // null value does the same a few lines below. CopyTo then passes null to AToB,
                // which copies nothing for that row.
                if (pinfo == null)
                {
                    return null;
                }

                object obj = pinfo.GetValue(arObject[i - 1], null);

                if (obj == null)
                {
                    return null;
                }

                arObject.Add(obj);
            }

            // The list holds every object along the path; only the last one, the value at the end
            // of the path, is returned.
            return arObject[arObject.Count - 1];
        }

        /// <summary>
        /// 指定名称のオブジェクトを作成する
        /// </summary>
        /// <param name="typeName">オブジェクト名</param>
        private object InstanceObject(string typeName)
        {
            // Creates an empty object of the counterpart type for AToB to fill. Strings and
            // NetworkCredential are built directly. Any other name is converted by ConvertFullName
            // and handed to a factory chosen by the source library: a name containing the
            // MessageAuthBrowser4_13Library text goes to the Instance visible in this namespace,
            // and anything else goes to MessageAuthBrowser4_13Library.Instance.
            if (typeName == "System.String")
            {
                // The empty string serves only as a marker. AToB sees the matching String type
                // name and the "System." prefix, and replaces it with the source string itself.
                return "";
            }
            else if (typeName == "System.Net.NetworkCredential")
            {
                // AToB also finds the "System." prefix on this type and stores the source
                // credential object itself, so this new instance only has to pass the null check
                // and the type name comparison.
                return new System.Net.NetworkCredential();
            }
            else
            {
                // Because IndexOf finds the library text anywhere in the name, any type from that
                // library counts as a source from it, and its counterpart name from
                // ConvertFullName carries the SequenceAuthLibrary segment.
                if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library"))
                {
                    Instance ins = new Instance();
                    return ins.Create(ConvertFullName(typeName));
                }
                else
                {
                    // Every other name goes to this factory, including System types other than the
                    // two handled above. ConvertFullName changes only the two library names and
                    // the listed namespaces, so such System names keep their text.
                    DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.Instance ins = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.Instance();
                    return ins.Create(ConvertFullName(typeName));
                }
            }
        }

        /// <summary>
        /// 配列のオブジェクトを一つ一つに変換する
        /// </summary>
        /// <param name="obj">配列のオブジェクト</param>
        private object[] SeparateObject(object obj)
        {
            // Splits an array into its elements for AToB. Arrays whose type name starts with
            // "System.", such as System.String[], are cast straight to object[]. Library arrays go
            // to the Separate method of the factory chosen by the same library test that
            // InstanceObject uses.
            if (obj == null)
            {
                return null;
            }
            else if (7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                // The cast works through array covariance, so the elements must be of a reference
                // type such as string.
                return (object[])obj;
            }
            else
            {
                Instance ins;
                if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library"))
                {
                    ins = new Instance();
                    return ins.Separate(obj);
                }
                else
                {
                    DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.Instance instInstance= new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.Instance();
                    return instInstance.Separate(obj);
                }
            }
        }

        /// <summary>
        /// プロパティに値を設定する
        /// </summary>
        /// <param name="obj">指定するプロパティが含まれているオブジェクト</param>
        /// <param name="str">対象のプロパティ</param>
        /// <param name="Value">設定する値</param>
        /// <returns>true 正常に処理終了　false 指定のプロパティが無い</returns>
        private bool SetValue(object obj, string[] str, object Value)
        {
            // Writes Value at the end of a dot-separated path already split into str, using the
            // same layout as GetTargetObject: str[0] is the root name and is skipped. The
            // intermediate objects must already exist, because none is created along the way. For
            // { "Root", "A", "B" } the method reads obj.A and sets its B property to Value.
            System.Collections.ArrayList arObject = new System.Collections.ArrayList();
            arObject.Add(obj);

            System.Reflection.PropertyInfo pinfo = null;

            for (int i = 1; i < str.Length; i++)
            {
                pinfo = arObject[i - 1].GetType().GetProperty(str[i]);

                if (pinfo == null)
                {
                    return false;
                }

                // Only the last segment is assigned; the earlier segments are read to reach the
                // object that owns it. The intermediate objects are changed in place, and none of
                // them is written back to its parent.
                if (i + 1 == str.Length)
                {
                    // arObject[arObject.Count - 1] is the same object as arObject[i - 1], because
                    // one object is added for each earlier segment. Reflection's SetValue throws
                    // if Value does not fit the property type, which is why ToArrayObject builds
                    // typed arrays.
                    pinfo.SetValue(arObject[arObject.Count - 1], Value, null);
                }
                else
                {
                    object o = pinfo.GetValue(arObject[i - 1], null);
                    if (o == null)
                    {
                        // A null intermediate stops the write and returns false, without creating
                        // the missing object. CopyTo ignores this result, so such a row is skipped
                        // silently.
                        return false;
                    }
                    arObject.Add(o);
                }
            }
            // A one-segment path runs no loop step and also returns true, although nothing is set.
            return true;
        }

        /// <summary>
        /// 同じオブジェクト内へ同名プロパティの値を転記します
        /// </summary>
        /// <param name="bTo">転記先フラグ(=0:出力側 >=1:入力側)</param>
        /// <param name="table">転記テーブル</param>
        /// <param name="input">入力パラメータデータクラス</param>
        /// <param name="output">出力パラメータデータクラス</param>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            // Copies values row by row through a table of n rows and two columns of paths. bTo
            // picks the direction: false reads column 0 from input and writes column 1 into
            // output, and true reads column 1 and writes column 0. A row is applied only when the
            // first segment of its destination path equals the simple type name of output, so one
            // table can describe several message types and each call uses just its own rows.
            if (input == null)
                throw new ArgumentNullException("input");
            if (output == null)
                throw new ArgumentNullException("output");

            // For example, with bTo false a row { "A.X", "B.Y" } reads input.X and, when the
            // output type is named B, stores the converted value in output.Y. With bTo true the
            // same row reads input.Y and writes output.X when the output type is named A.
            int ifrom = 0;
            int ito = 0;
            if (bTo)
                ifrom = 1;
            else
                ito = 1;
            
            // The Length of a two-dimensional array counts every cell, so dividing by two gives
            // the row count: a 5-by-2 table has Length 10 and runs five rows.
            for (int i = 0; i < table.Length / 2; i++)
            {
                // The first segment of the source path is not compared with the type of input. A
                // source row yields nothing only when a property on its path is missing or null.
                object objInput = GetTargetObject(table[i, ifrom], input);              // 入力側から入力側情報取得
                object objOutput = null;

                // Type.Name has no namespace, so the root segment of a destination path must be
                // the bare class name.
                if (output.GetType().Name == table[i, ito].Split('.')[0])
                {
                    // This value is passed to AToB by reference but is replaced there before it is
                    // used, so the current destination value has no effect on the result.
                    objOutput = GetTargetObject(table[i, ito], output);                 // 入力先情報取得

                    // Only a successful conversion is written. When the source is null or an array
                    // cannot be rebuilt, the destination keeps its current value.
                    if (AToB(objInput, ref objOutput))          // コピー
                    {
                        // The full destination path is walked again from the root of output, and
                        // the converted object is set on the property at its end.
                        SetValue(output, table[i, ito].Split('.'), objOutput);
                    }
                }
            }
        }

        /// <summary>
        /// Converts objA into a new object of its counterpart type, returns it through objB and
        /// reports success with true. Arrays are converted element by element and rebuilt as typed
        /// arrays. System types are passed through by reference. Library objects are created empty
        /// by InstanceObject and filled by recursing into each public property that exists by name
        /// on both types. False means no usable result: a null source, an array with no typed
        /// result, or a null from InstanceObject.
        /// </summary>
        public bool AToB(object objA, ref object objB)
        {
            if (objA == null)
            {
                return false;
            }

            // The array branch returns on its own and never reaches the property copy below.
            if (objA.GetType().IsArray)
            {
                System.Collections.ArrayList ar = new System.Collections.ArrayList();

                // Each element is converted by the same method, so arrays of library objects,
                // strings or nested arrays are all handled through the recursion.
                object[] objArray = SeparateObject(objA);

                foreach (object o in objArray)
                {
                    object obj = null;
                    if (AToB(o, ref obj))
                    {
                        ar.Add(obj);
                    }
                    else
                    {
                        // A failed element is kept as null instead of being dropped, so the result
                        // keeps the source length and positions. A source of three elements whose
                        // second is null gives { converted, null, converted }.
                        ar.Add(null);
                    }
                }

                // ToArrayObject decides the element type of the rebuilt array from the first
                // converted element. If every element failed, or the type has no case there, the
                // array copy reports failure.
                objB = ToArrayObject(ar);

                if (objB == null)
                    return false;

                return true;
            }
            else
            {
                // The counterpart instance is created from the full name of the source, so a
                // SequenceAuthLibrary type yields the MessageAuthBrowser4_13Library type with the
                // swapped name, and the reverse.
                objB = InstanceObject(objA.GetType().FullName);
            }

            if (objB == null)
            {
                return false;
            }

            if (objA.GetType() == null || objB.GetType() == null)
            {
                return false;
            }

            // Members are copied only when the simple type names agree. They agree for counterpart
            // types whenever the factory returns the named type, because ConvertFullName leaves
            // the last segment alone. If the names differ, objB stays as created and true is still
            // returned.
            if (objA.GetType().Name == objB.GetType().Name)
            {
                // System types such as strings are not rebuilt: the source object itself is
                // stored, so both sides share one reference. For the string "abc", InstanceObject
                // first gives "", the names match as String, and objB becomes "abc".
                if (7 < objA.GetType().FullName.Length && objA.GetType().FullName.Substring(0, 7) == "System.")
                {
                    objB = objA;
                    return true;
                }

                // Each public property of the runtime type of the source is matched by name on the
                // destination. Source properties missing on the destination are skipped, and
                // destination properties missing on the source keep the values set when the object
                // was created.
                foreach (System.Reflection.PropertyInfo pinfoA in objA.GetType().GetProperties())
                {
                    System.Reflection.PropertyInfo pinfoB = objB.GetType().GetProperty(pinfoA.Name);

                    if (pinfoB != null)
                    {
                        object o = pinfoB.GetValue(objB, null);
                        // The recursion converts nested objects and arrays into their counterpart
                        // types, so a property typed in one library receives an object from the
                        // other. A null source property returns false, and the destination
                        // property is left as it was created.
                        if (AToB(pinfoA.GetValue(objA, null), ref o))
                            pinfoB.SetValue(objB, o, null);
                    }
                }
            }

            // True is also returned when the type names differed and no property was copied.
            return true;
        }
    }
}
