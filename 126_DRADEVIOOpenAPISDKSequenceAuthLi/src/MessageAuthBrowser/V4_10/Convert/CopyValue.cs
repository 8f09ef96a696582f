/*
 * Copies values between two parallel families of types, one under "SequenceAuthLibrary" and one
 * under "MessageAuthBrowser4_10Library", whose full names ConvertFullName maps onto each other by
 * swapping the library segment and the message namespace segment. CopyTo walks a two-column table
 * of dotted property paths, reads each source value with GetTargetObject, converts it with AToB
 * and writes the result with SetValue. AToB builds the counterpart through InstanceObject, then
 * copies same-named public properties recursively. Arrays are split by SeparateObject, converted
 * element by element and rebuilt as typed arrays by ToArrayObject.
 */
using System;
using System.Text;
using System.Collections;
using System.Reflection;
using System.Net;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /// <summary>
    /// Its only state is the key table, which the constructor fills once and which only
    /// ConvertFullName reads afterwards, so one instance can serve many CopyTo calls.
    /// </summary>
    internal class CopyValue
    {
        /// <summary>
        /// Library header expected at dot-separated segment index 2 of a full name; ConvertFullName
        /// swaps it with SEQUENCE_HEADER and back again.
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuthBrowser4_10Library";
        /// <summary>
        /// Counterpart header. A segment 2 equal to neither constant is kept, so names outside both
        /// libraries pass ConvertFullName unchanged at that position.
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";
        /// <summary>
        /// KeyPair entries whose Key1 is the SequenceAuthLibrary namespace segment and whose Key2
        /// is the MessageAuthBrowser4_10Library one, e.g. "ReqGetDataNS" and "DevReqExtGetDataNS".
        /// ConvertFullName scans them in insertion order and stops at the first match, so order
        /// decides the result if two pairs ever share a string.
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        /// <summary>
        /// Fills the namespace key table; every pair is added here and nothing later adds or
        /// removes entries. The helper chosen for a name decides the prefix on the
        /// MessageAuthBrowser4_10Library side: AppReqExt/AppResExt, DevReqExt/DevResExt or
        /// DevRptExt.
        /// </summary>
        public CopyValue()
        {
            // Each call adds a request and a response pair, so "UserLogout" yields
            // "ReqUserLogoutNS" to "AppReqExtUserLogoutNS" and "ResUserLogoutNS" to
            // "AppResExtUserLogoutNS".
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

            // Same request/response pairing with the DevReqExt and DevResExt prefixes, e.g.
            // "GetData" gives "ReqGetDataNS" to "DevReqExtGetDataNS" and "ResGetDataNS" to
            // "DevResExtGetDataNS".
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

            // Each of these names adds a single Rpt pair and no response pair, e.g. "JobStatus"
            // gives "RptJobStatusNS" to "DevRptExtJobStatusNS".
            AddDevRptNameSpaceKey("Disconnect");
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");
            AddDevRptNameSpaceKey("LogoutNotification");
            AddDevRptNameSpaceKey("NotifySMBFBInfo");

            // This pair follows none of the Req/Res/Rpt patterns, so it is added directly; being
            // added last, it is also checked last.
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }

        /// <summary>
        /// Turns a full type name from one library into the matching name in the other library.
        /// Segment 2 swaps the library header, and segment 4 swaps the message namespace through
        /// the key table. For example,
        /// "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination" becomes
        /// "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.Destination".
        /// Names under "IF.Common" have "Common" at segment 4, which matches no pair, so only the
        /// header changes.
        /// </summary>
        private string ConvertFullName(string s)
        {
            // Segment index 0 and 1 hold the root prefix, 2 the library header, 3 the interface
            // folder and 4 the message namespace.
            string[] splitString = s.Split('.');
            // Only names of four or more segments have their header considered; "System.Int32" or
            // "System.Net.NetworkCredential" keep every segment and come back unchanged.
            if (3 < splitString.Length)
            {
                // The swap works in either direction, so the same method serves conversions from
                // and to either library.
                if (splitString[2].Equals(MESSAGE_HEADER))
                {
                    splitString[2] = SEQUENCE_HEADER;
                }
                else if (splitString[2].Equals(SEQUENCE_HEADER))
                {
                    splitString[2] = MESSAGE_HEADER;
                }
            }

            // Segment 4 is only looked up when at least six segments exist, which keeps a final
            // type name out of the lookup; a five-segment name such as
            // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Type" gets only the header swap.
            if(5 < splitString.Length)
            {
                // Each pair is tested in both directions so one table serves both libraries; the
                // first matching pair ends the scan, and a segment found in no pair is kept as it
                // is.
                foreach (KeyPair pair in m_NameSpaceKeyList)
                {
                    if(pair.Key1.Equals(splitString[4]))
                    {
                        splitString[4] = pair.Key2;
                        break;
                    }
                    if (pair.Key2.Equals(splitString[4]))
                    {
                        splitString[4] = pair.Key1;
                        break;
                    }
                }
            }

            // Rejoins the segments with dots in their original order; every segment other than 2
            // and 4 is copied unchanged.
            StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < splitString.Length; i++)
            {
                if (i != 0)
                {
                    strBuilder.Append(".");
                }
                strBuilder.Append(splitString[i]);
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Registers the two pairs for the AppReqExt/AppResExt prefixes; they go to the end of the
        /// list, after every pair added before.
        /// </summary>
        private void AddAppReqNameSpaceKey(string name)
        {
            // E.g. "Reboot" gives Key1 "ReqRebootNS" with Key2 "AppReqExtRebootNS", and the next
            // line adds "ResRebootNS" with "AppResExtRebootNS".
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// Same shape as AddAppReqNameSpaceKey, with the DevReqExt and DevResExt prefixes on the
        /// Key2 side.
        /// </summary>
        private void AddDevReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// Adds one pair only, with the Rpt prefix on Key1 and DevRptExt on Key2.
        /// </summary>
        private void AddDevRptNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        /// <summary>
        /// Turns the untyped list built in AToB into a strongly typed array, such as Destination[],
        /// so that PropertyInfo.SetValue can assign it to a property declared with that array type.
        /// The element type is taken from the first non-null entry. Returns null for a null or
        /// empty list, a list of only nulls, or an element type with no case below.
        /// </summary>
        private object ToArrayObject(ArrayList ar)
        {
            // A null list gives null, which AToB reports as a failed conversion.
            if (null == ar)
            {
                return null;
            }
            if (0 < ar.Count)
            {
                object firstObj = null;
                // Entries may be null where AToB failed for an element, so the first non-null one
                // decides the type. For [null, Destination, Destination] the type comes from index
                // 1 and the result still has three slots.
                for (int i = 0; i < ar.Count; i++)
                {
                    if (null != ar[i])
                    {
                        firstObj = ar[i];
                        break;
                    }
                }
                if (null == firstObj)
                {
                    return null;
                }
                // Exact, case-sensitive match on the runtime type's full name; a subclass of a
                // listed type has another full name and falls through to the final null.
                switch (firstObj.GetType().FullName)
                {
                    // Strings are the only System type handled here; every other case names a type
                    // from one of the two libraries.
                    case "System.String":
                        {
                            string[] arObj = new string[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                // Casting a null entry yields null, so failed elements stay as
                                // null gaps at their original indices; an entry of some other type
                                // would make the cast throw InvalidCastException.
                                arObj[i] = (string)ar[i];
                            }
                            return arObj;
                        }
                    // From here on each case names one element type; most appear twice, once with
                    // the MessageAuthBrowser4_10Library full name and once with the
                    // SequenceAuthLibrary one, so the method works whichever library the converted
                    // elements belong to.
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.LinkButtonNS.LinkButton":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.LinkButtonNS.LinkButton[] arObj = new MessageAuthBrowser4_10Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.SelectionDataNS.Selection":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.SelectionDataNS.Selection[] arObj = new MessageAuthBrowser4_10Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.ValueListListNS.ValueList":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.ValueListListNS.ValueList[] arObj = new MessageAuthBrowser4_10Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return arObj;
                        }
                    // SequenceAuthLibrary has two Selection types, under ControlNS and
                    // SelectionDataNS; matching on the full name keeps them apart.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            MessageAuthBrowser4_10Library.IF.StatusInfoNS.StatusErrorInfo[] arObj = new MessageAuthBrowser4_10Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] arObj = new MessageAuthBrowser4_10Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] arObj = new MessageAuthBrowser4_10Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] arObj = new MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] arObj = new MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.Queue[] arObj = new MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] arObj = new MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.Operation[] arObj = new MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.ShortCutListNS.ShortCut":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.ShortCutListNS.ShortCut[] arObj = new MessageAuthBrowser4_10Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.DocumentChargeListNS.DocumentCharge[] arObj = new MessageAuthBrowser4_10Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] arObj = new MessageAuthBrowser4_10Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            }
                            return arObj;
                        }
                    // Message-specific types live outside IF.Common, so their two full names
                    // differ in segment 4 as well as in the library header.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] arObj = new MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.Destination":
                        {
                            MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.Destination[] arObj = new MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                            }
                            return arObj;
                        }
                    // MessageButton comes from a response namespace; its counterpart sits under
                    // DevResExtGetDataNS, the response pair the constructor adds for "GetData".
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtGetDataNS.MessageButton":
                        {
                            MessageAuthBrowser4_10Library.IF.DevResExtGetDataNS.MessageButton[] arObj = new MessageAuthBrowser4_10Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.AccountMapNS.ScanDocumentAccount[] arObj = new MessageAuthBrowser4_10Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.DocumentAccountListNS.DocumentAccount[] arObj = new MessageAuthBrowser4_10Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        {
                            MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] arObj = new MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.AccountMapNS.FaxMap":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.AccountMapNS.FaxMap[] arObj = new MessageAuthBrowser4_10Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.AccountMapNS.FaxDocumentAccount[] arObj = new MessageAuthBrowser4_10Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        {
                            MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] arObj = new MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.MediaInfoNS.MediaInfo[] arObj = new MessageAuthBrowser4_10Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] arObj = new OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return arObj;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            MessageAuthBrowser4_10Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] arObj = new MessageAuthBrowser4_10Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                arObj[i] = (MessageAuthBrowser4_10Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return arObj;
                        }
                }
            }
            // Reached for an empty list or for a first element type named in no case; AToB treats
            // null as failure and the target property is not written.
            return null;
        }

        /// <summary>
        /// Follows a dotted property path from obj and returns the value at its end, or null if any
        /// property is missing or any value on the way is null. Segment 0 names the root type and
        /// is never looked up. For "Root.Info.Name" it reads obj.Info, then Info.Name; a
        /// one-segment path returns obj itself.
        /// </summary>
        private object GetTargetObject(string target, object obj)
        {
            // objList holds the chain of visited objects, so index i - 1 is always the owner of
            // the property named by segment i.
            ArrayList objList = new ArrayList();
            String[] propertyNames = target.Split('.');
            objList.Add(obj);

            for (int i = 1; i < propertyNames.Length; i++)
            {
                // GetProperty looks up a public property by exact name on the runtime type of the
                // current object.
                PropertyInfo pi = objList[(i - 1)].GetType().GetProperty(propertyNames[i]);
                if(null == pi)
                {
                    return null;
                }
                object inner = pi.GetValue(objList[(i - 1)], null);
                // A null anywhere on the path ends the walk, including at the last segment, so
                // CopyTo then hands AToB a null source and the row is not written.
                if(null == inner)
                {
                    return null;
                }
                objList.Add(inner);
            }

            return objList[(objList.Count - 1)];
        }

        /// <summary>
        /// Creates an empty object of the counterpart type for a source type's full name. For
        /// MessageAuthBrowser4_10Library names the translated name is handed to the unqualified
        /// Instance resolved from this namespace; every other name, SequenceAuthLibrary ones
        /// included, goes to MessageAuthBrowser4_10Library.Instance.
        /// </summary>
        private object InstanceObject(string typeName)
        {
            // An empty string is a non-null placeholder so AToB's null check passes; AToB then
            // swaps in the source string itself.
            if(typeName == "System.String")
            {
                return "";
            }
            else if(typeName == "System.Net.NetworkCredential")
            {
                return new NetworkCredential();
            }
            else if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library"))
            {
                Instance intance = new Instance();
                return intance.Create(ConvertFullName(typeName));
            }

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.Instance intanceMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.Instance();
            // Also reached by names from neither library, such as "System.Int32"; ConvertFullName
            // leaves those unchanged, so Create receives the original name.
            return intanceMessage.Create(ConvertFullName(typeName));
        }

        /// <summary>
        /// Splits an array into its elements as object[] for AToB. Arrays whose runtime type name
        /// starts with "System." are cast directly; arrays of library types go to Separate. Null
        /// gives null.
        /// </summary>
        private object[] SeparateObject(object obj)
        {
            if(null == obj)
            {
                return null;
            }
            else if (7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                return (object[])obj;
            }

            // A MessageAuthBrowser4_10Library array is separated by the unqualified Instance and
            // anything else by the MessageAuthBrowser4_10Library one, the same split
            // InstanceObject uses.
            if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library"))
            {
                Instance sep = new Instance();
                return sep.Separate(obj);
            }

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.Instance sepMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.Instance();
            return sepMessage.Separate(obj);
        }

        /// <summary>
        /// Walks the path in str from obj and assigns Value to the property named by the last
        /// segment, on the object reached just before it. Returns false when a property is missing
        /// or an intermediate value is null, and then nothing is written. For {"Root", "Info",
        /// "Name"} it sets obj.Info.Name. A one-segment path skips the loop and returns true
        /// without writing.
        /// </summary>
        private bool SetValue(object obj, string[] str, object Value)
        {
            ArrayList objList = new ArrayList();
            objList.Add(obj);
            PropertyInfo pi = null;

            for (int i = 1; i < str.Length; i++)
            {
                // Segment 0 is the root type name, so the lookup starts at segment 1 on obj
                // itself.
                pi = objList[i - 1].GetType().GetProperty(str[i]);
                if (null==pi)
                {
                    return false;
                }
                // At this point objList.Count - 1 equals i - 1, so the value is set on the same
                // object the property was looked up on.
                if (i + 1 == str.Length)
                {
                    pi.SetValue(objList[objList.Count - 1], Value, null);
                    return true;
                }
                // Intermediate objects must already exist and are never created here, so a null
                // Info in the example above ends the walk with false.
                object inner = pi.GetValue(objList[i - 1], null);
                if (null == inner)
                {
                    return false;
                }
                objList.Add(inner);

            }

            return true;
        }

        /// <summary>
        /// Copies every applicable row of table from input to output. table is an n-by-2 array of
        /// dotted paths, and bTo picks which column is read from input and which is written on
        /// output. Null input or output throws ArgumentNullException before any row is handled.
        /// </summary>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            if (null == input)
            {
                throw new ArgumentNullException("input");
            }
            if (null == output)
            {
                throw new ArgumentNullException("output");
            }

            // With bTo true, paths are read from column 1 of input and written to column 0 of
            // output; with bTo false the columns swap.
            int iNoA = 0;
            int iNoB = 0;
            if (bTo)
            {
                iNoA = 1;
            }
            else
            {
                iNoB = 1;
            }
 
            // Length of a two-dimensional array counts all its elements, so half of it is the row
            // count; a 5-by-2 table gives 10 / 2 = 5 rows.
            for (int i = 0; i < table.Length / 2; i++)
            {
                // Segment 0 of the source path is never compared with input's type;
                // GetTargetObject skips it.
                object a = GetTargetObject(table[i, iNoA], input);
                object b = null;
                
                // A row is applied only when the first segment of its destination path equals the
                // short type name of output, so rows written for other root types are skipped and
                // one table can hold rows for several.
                if (output.GetType().Name == table[i, iNoB].Split('.')[0])
                {
                    b = GetTargetObject(table[i, iNoB], output);
                    // AToB assigns a newly built value to b; when it returns false, for example
                    // because the source path gave null, the destination keeps its current value.
                    // SetValue's result is not checked, so a destination path that cannot be
                    // walked is passed over without error.
                    if (AToB(a, ref b))
                    {
                        SetValue(output, table[i, iNoB].Split('.'), b);
                    }
                }
            }
        }

        /// <summary>
        /// Builds in objB a counterpart of objA and reports whether it succeeded. Arrays are
        /// converted element by element, System types are passed through, and library objects are
        /// created by InstanceObject and filled by recursing into each public property both types
        /// share by name. The value objB holds on entry is replaced, or left alone when objA is
        /// null.
        /// </summary>
        public bool AToB(object objA, ref object objB)
        {
            // A null source means nothing to copy; objB stays as passed in and the caller does not
            // write it.
            if(null == objA)
            {
                return false;
            }

            // Array branch: each element is converted on its own and the results are rebuilt as
            // one typed array.
            if(objA.GetType().IsArray)
            {
                ArrayList listB = new ArrayList();
                object[] obj = SeparateObject(objA);
                foreach (object item in obj)
                {
                    object itemB = null;
                    // A failed element is stored as null rather than dropped, so indices line up
                    // with the source: [a, null, c] becomes [a', null, c'].
                    if (AToB(item, ref itemB))
                    {
                        listB.Add(itemB);
                    }
                    else
                    {
                        listB.Add(null);
                    }
                }

                // ToArrayObject takes the element type from the first converted element, so an
                // empty array, an array whose elements all failed, or an element type with no case
                // there gives null and false.
                objB = ToArrayObject(listB);
                if(null == objB)
                {
                    return false;
                }
                return true;
            }

            // Creates the counterpart instance from the translated type name; a null from the
            // factory ends the conversion with false.
            objB = InstanceObject(objA.GetType().FullName);
            if (null == objB)
            {
                return false;
            }
            if (objA.GetType() == null || objB.GetType() == null)
            {
                return false;
            }
            // ConvertFullName never changes the last segment, so a counterpart created from the
            // translated name carries the same short name. When the names differ, no properties
            // are copied and the empty instance is still returned with true.
            if (objA.GetType().Name == objB.GetType().Name)
            {
                // System types such as string and NetworkCredential are not rebuilt: the
                // placeholder is dropped and objB becomes the source object itself, so both sides
                // share the same instance.
                if (7 < objA.GetType().FullName.Length && objA.GetType().FullName.Substring(0, 7) == "System.")
                {
                    objB = objA;
                    return true;
                }

                // Public properties of the source type are matched to the destination by name
                // only; a property present on just one side is skipped.
                PropertyInfo[] propertyListA = objA.GetType().GetProperties();

                foreach (PropertyInfo propertyA in propertyListA)
                {
                    PropertyInfo propertyB = objB.GetType().GetProperty(propertyA.Name);
                    if (propertyB != null)
                    {
                        // The current destination value is read to fill the ref argument and is
                        // replaced by the recursive call. If that call fails, for example because
                        // the source property is null, the destination property keeps whatever the
                        // new instance holds.
                        object propObjB = propertyB.GetValue(objB, null);
                        if (AToB(propertyA.GetValue(objA, null), ref propObjB))
                        {
                            propertyB.SetValue(objB, propObjB, null);
                        }
                    }
               }
            }

            // True covers both a filled counterpart and the case where the short names differ.
            return true;
        }
    }
}
