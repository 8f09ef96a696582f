/*
 * Copies values between object graphs of two parallel type families, one under
 * MessageAuth4_9Library and one under SequenceAuthLibrary, by mapping each type's full name to its
 * counterpart's. CopyTo walks a two-column table of dotted property paths: GetTargetObject reads
 * the source value, AToB converts it, and SetValue writes the result into the output. AToB
 * recurses through public properties and arrays. It builds counterpart instances with
 * InstanceObject, which renames types through ConvertFullName and the namespace pairs the
 * constructor collects. It splits arrays with SeparateObject and rebuilds typed arrays with
 * ToArrayObject. The pair list is filled once in the constructor and afterwards is only read.
 */
using System;
using System.Collections;
using System.Text;
using System.Reflection;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// Its only state is the namespace pair list, which nothing changes after construction, so one
    /// instance can serve any number of CopyTo or AToB calls.
    /// </summary>
    internal class CopyValue
    {
        /// <summary>
        /// Ordered KeyPair entries that link a short namespace segment (Key1) to its extended
        /// counterpart (Key2). ConvertFullName scans them front to back and stops at the first
        /// entry that matches in either direction, so order decides which pair wins when a segment
        /// appears more than once.
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();
        /// <summary>
        /// Library segment of MessageAuth4_9Library full names. ConvertFullName compares segment
        /// index 2 against it for exact equality and swaps it with SEQUENCE_HEADER.
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuth4_9Library";
        /// <summary>
        /// Library segment of SequenceAuthLibrary full names, the swap partner of MESSAGE_HEADER. A
        /// name whose segment 2 equals neither keeps that segment unchanged.
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        /// <summary>
        /// Fills m_NameSpaceKeyList with every namespace pair ConvertFullName knows. A type whose
        /// namespace segment isn't listed, such as one under IF.Common, only has its library
        /// segment swapped.
        /// </summary>
        public CopyValue()
        {
            // Each application request name adds two pairs. For example, "UserLogout" yields
            // ReqUserLogoutNS↔AppReqExtUserLogoutNS and ResUserLogoutNS↔AppResExtUserLogoutNS.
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
            // "ChangeScreen" is added a second time here, which appends two pairs identical to the
            // earlier ones. ConvertFullName breaks at the first match, so these later copies are
            // never the ones that match.
            AddAppReqNameSpaceKey("ChangeScreen");
            AddAppReqNameSpaceKey("CloseApplication");
            AddAppReqNameSpaceKey("SetJobReceiptState");
 
            // Device request names follow the same two-pair pattern with DevReqExt and DevResExt.
            // "NotifyCounter" maps ReqNotifyCounterNS to DevReqExtNotifyCounterNS, and the
            // NotifyCounter element types in ToArrayObject live in exactly those two namespaces.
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
 
            // Device report names add one pair each, RptXxxNS↔DevRptExtXxxNS, with no Res entry.
            AddDevRptNameSpaceKey("Disconnect");
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");
            AddDevRptNameSpaceKey("LogoutNotification");
            AddDevRptNameSpaceKey("NotifySMBFBInfo");

            // Added directly rather than through a helper because DeviceInfoNS has none of the
            // Req, Res or Rpt prefixes the helpers build.
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }

        /// <summary>
        /// MessageAuthのフルネーム変換
        /// </summary>
        /// <param name="s">変換するフルネーム</param>
        /// <returns>変換後のフルネーム</returns>
        private string ConvertFullName(string s)
        {
            // The full name is split on '.'. Segment 2 is the library name and segment 4 is the
            // message namespace, as in DRADEVIO.OpenAPISDK.<library>.IF.<namespace>.<type>.
            string[] strFullName = s.Split('.');

            // Needs at least four segments before the library segment at index 2 is touched. A
            // two-segment name such as "System.String" skips both rewrites and is returned
            // unchanged. Applying the method twice to a listed name returns the original name.
            if (3 < strFullName.Length)
            {
                //MessageAuthライブラリ名の変換
                if (strFullName[2].Equals(MESSAGE_HEADER))
                {
                    //バージョン文字列の前までをSequenceAuthLibrary固定
                    strFullName[2] = SEQUENCE_HEADER;
                }else if(strFullName[2].Equals(SEQUENCE_HEADER))
                {
                    //バージョン文字列の前までをMessageAuthLibrary固定
                    strFullName[2] = MESSAGE_HEADER;
                }
            }
            // The namespace rewrite needs at least six segments, i.e. a type name after segment 4.
            // Example: the name ending in
            // MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.Destination becomes the one ending
            // in SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination.
            if(5 < strFullName.Length)
            {
                //名前空間の変換
                foreach( KeyPair key in m_NameSpaceKeyList )
                {
                    // Each pair is tested in both directions, so the same list serves conversions
                    // from either library.
                    if( strFullName[4].Equals(key.Key1) )
                    {
                        // The Key1→Key2 direction turns a short namespace into its extended form,
                        // e.g. ResGetDataNS into DevResExtGetDataNS.
                        strFullName[4] = key.Key2;
                        // This break matters because of the duplicate ChangeScreen pairs. Without
                        // it, ReqChangeScreenNS would become AppReqExtChangeScreenNS at the first
                        // pair, and the repeated pair's Key2 test would then turn it back.
                        break;
                    }else if (strFullName[4].Equals(key.Key2))
                    {
                        // The Key2→Key1 direction turns an extended namespace back into its short
                        // form, e.g. DevRptExtJobStatusNS into RptJobStatusNS.
                        strFullName[4] = key.Key1;
                        // Stops here for the same reason as above: a later duplicate pair would
                        // reverse this swap.
                        break;
                    }
                }
            }

            // Rejoins the segments with '.' in their original order, so the segment count never
            // changes. A name without any dot comes back as it was.
            StringBuilder sb = new StringBuilder();
            for (int ix = 0; ix < strFullName.Length; ix++)
            {
                if (ix != 0)
                {
                    sb.Append(".");
                }
                sb.Append(strFullName[ix]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// AppReqExt〜の名前空間キーを追加する
        /// </summary>
        private void AddAppReqNameSpaceKey(string name)
        {
            // Pairs are built by string concatenation, so the name argument must be the bare
            // message name without prefixes or the NS suffix. "Confirm" gives
            // ReqConfirmNS↔AppReqExtConfirmNS.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name +"NS", "AppReqExt" + name + "NS"));
            // The response pair is added right after its request pair, so the list keeps each
            // Req/Res couple adjacent.
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt"+ name + "NS"));
        }

        /// <summary>
        /// DevReqExt〜の名前空間キーを追加する
        /// </summary>
        private void AddDevReqNameSpaceKey(string name)
        {
            // Same shape as the application helper but with device prefixes. "GetData" gives
            // ReqGetDataNS↔DevReqExtGetDataNS, then ResGetDataNS↔DevResExtGetDataNS.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// DevRptExt〜の名前空間キーを追加する
        /// </summary>
        private void AddDevRptNameSpaceKey(string name)
        {
            // Reports get a single pair. "JobStatus" gives RptJobStatusNS↔DevRptExtJobStatusNS.
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        /// <summary>
        /// ArrayListを配列に変換する
        /// </summary>
        /// <param name="ar">対象のArrayList</param>
        /// <returns>配列オブジェクト</returns>
        private object ToArrayObject(ArrayList ar)
        {
            // Turns the list of converted elements that AToB collects back into a strongly typed
            // array. It returns null for a null list, an empty list, a list of nothing but nulls,
            // or an element type missing from the switch, and AToB reports every such null as
            // failure.
            if (ar == null)
            {
                return null;
            }
            // An empty list falls through to the final return null, so a source array with zero
            // elements is never copied to the output.
            if (0 < ar.Count)
            {
                // The element type is taken from the first non-null entry, because null slots
                // carry no type information.
                object obj = null;
                for (int ix = 0; ix < ar.Count; ix++)
                {
                    // Null entries stand for elements whose conversion failed; they are skipped
                    // here but kept in place in the result.
                    if (ar[ix] != null)
                    {
                        //nullでない要素を探す
                        obj = ar[ix];
                        break;
                    }
                }
                // Every entry is null, so there is no type to build an array of.
                if (obj == null)
                {
                    return null;
                }

                // The switch compares exact full names. A subclass of a listed type, or any
                // unlisted type, reaches no case and leads to null. Most types have a case for
                // each library, because AToB can convert in either direction.
                switch (obj.GetType().FullName)
                {
                    // String arrays come out of AToB holding the source strings themselves, since
                    // AToB passes System values through by reference.
                    case "System.String":
                        {
                            // The array has ar.Count slots including nulls, so positions line up
                            // with the source: [a, null, b] becomes string[3] {a, null, b}. An
                            // element whose type can't be cast to string makes the cast throw
                            // InvalidCastException.
                            string[] items = new string[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (string)ar[ix];
                            }
                            return items;
                        }
                    // ControlNS.Selection and SelectionDataNS.Selection share the short name
                    // Selection, so only the full name tells them apart.
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.ControlNS.Selection":
                        {
                            // Sized from ar.Count like every case below, so index i of the result
                            // matches index i of the source array.
                            MessageAuth4_9Library.IF.Common.ControlNS.Selection[] items = new MessageAuth4_9Library.IF.Common.ControlNS.Selection[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.ControlNS.Selection)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.LinkButtonNS.LinkButton":
                        {
                            MessageAuth4_9Library.IF.Common.LinkButtonNS.LinkButton[] items = new MessageAuth4_9Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.LinkButtonNS.LinkButton)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.SelectionDataNS.Selection":
                        {
                            MessageAuth4_9Library.IF.Common.SelectionDataNS.Selection[] items = new MessageAuth4_9Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.SelectionDataNS.Selection)ar[ix];
                            }
                            return items;
                        }
                    // The namespace segment here is Common, which has no pair, so ConvertFullName
                    // only swaps the library segment for this type and its counterpart.
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.ValueListListNS.ValueList":
                        {
                            MessageAuth4_9Library.IF.Common.ValueListListNS.ValueList[] items = new MessageAuth4_9Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.ValueListListNS.ValueList)ar[ix];
                            }
                            return items;
                        }
                    // SequenceAuthLibrary counterpart of the MessageAuth4_9Library Selection case
                    // above, reached when converting in the other direction.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        {
                            SequenceAuthLibrary.IF.Common.ControlNS.Selection[] items = new SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        {
                            SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] items = new SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        {
                            SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] items = new SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[ix];
                            }
                            return items;
                        }
                    // StatusErrorInfo sits directly under IF.StatusInfoNS rather than IF.Common.
                    // StatusInfoNS has no pair, so both variants differ only in the library
                    // segment.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] items = new SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        {
                            SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] items = new SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[ix];
                            }
                            return items;
                        }
                    // Control and Selection both live in ControlNS but are separate cases, because
                    // the first non-null element decides the array type.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        {
                            SequenceAuthLibrary.IF.Common.ControlNS.Control[] items = new SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.ControlNS.Control":
                        {
                            MessageAuth4_9Library.IF.Common.ControlNS.Control[] items = new MessageAuth4_9Library.IF.Common.ControlNS.Control[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.ControlNS.Control)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            MessageAuth4_9Library.IF.StatusInfoNS.StatusErrorInfo[] items = new MessageAuth4_9Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.StatusInfoNS.StatusErrorInfo)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] items = new SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            MessageAuth4_9Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] items = new MessageAuth4_9Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] items = new SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            MessageAuth4_9Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] items = new MessageAuth4_9Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] items = new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] items = new MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] items = new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] items = new MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] items = new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.Queue[] items = new MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.Queue)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] items = new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] items = new MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] items = new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.Operation[] items = new MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.PrintFunctionInformationNS.Operation)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        {
                            SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] items = new SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.ShortCutListNS.ShortCut":
                        {
                            MessageAuth4_9Library.IF.Common.ShortCutListNS.ShortCut[] items = new MessageAuth4_9Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.ShortCutListNS.ShortCut)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] items = new SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            MessageAuth4_9Library.IF.Common.DocumentChargeListNS.DocumentCharge[] items = new MessageAuth4_9Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] items = new SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            MessageAuth4_9Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] items = new MessageAuth4_9Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[ix];
                            }
                            return items;
                        }
                    // The SequenceAuthLibrary side of the NotifyCounter types is in
                    // ReqNotifyCounterNS, and the MessageAuth4_9Library side is in
                    // DevReqExtNotifyCounterNS. This matches the pair that ConvertFullName swaps.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] items = new SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[ix];
                            }
                            return items;
                        }
                    // Counterpart of the case above, reached when the source array held
                    // SequenceAuthLibrary elements and InstanceObject created
                    // MessageAuth4_9Library ones.
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] items = new MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge":
                        {
                            SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[] items = new SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge":
                        {
                            MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[] items = new MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        {
                            SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] items = new SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.Destination":
                        {
                            MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.Destination[] items = new MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.Destination)ar[ix];
                            }
                            return items;
                        }
                    // The GetData types follow the response pair: ResGetDataNS on the
                    // SequenceAuthLibrary side and DevResExtGetDataNS on the MessageAuth4_9Library
                    // side.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        {
                            SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] items = new SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtGetDataNS.MessageButton":
                        {
                            MessageAuth4_9Library.IF.DevResExtGetDataNS.MessageButton[] items = new MessageAuth4_9Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.DevResExtGetDataNS.MessageButton)ar[ix];
                            }
                            return items;
                        }
                    // ScanDocumentAccount, FaxMap and FaxDocumentAccount all live in
                    // Common.AccountMapNS and keep that segment unchanged across libraries.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] items = new SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            MessageAuth4_9Library.IF.Common.AccountMapNS.ScanDocumentAccount[] items = new MessageAuth4_9Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] items = new SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            MessageAuth4_9Library.IF.Common.DocumentAccountListNS.DocumentAccount[] items = new MessageAuth4_9Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        {
                            SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] items = new SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        {
                            MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] items = new MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] items = new SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            MessageAuth4_9Library.IF.Common.MediaInfoNS.MediaInfo[] items = new MessageAuth4_9Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.MediaInfoNS.MediaInfo)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        {
                            SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] items = new SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.AccountMapNS.FaxMap":
                        {
                            MessageAuth4_9Library.IF.Common.AccountMapNS.FaxMap[] items = new MessageAuth4_9Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.AccountMapNS.FaxMap)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] items = new SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            MessageAuth4_9Library.IF.Common.AccountMapNS.FaxDocumentAccount[] items = new MessageAuth4_9Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        {
                            SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] items = new SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        {
                            MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] items = new MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] items = new SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[ix];
                            }
                            return items;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            MessageAuth4_9Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] items = new MessageAuth4_9Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int ix = 0; ix < ar.Count; ix++)
                            {
                                items[ix] = (MessageAuth4_9Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[ix];
                            }
                            return items;
                        }
                }
            }
            // Reached for an empty list; all non-empty paths return inside the block above.
            return null;
        }

        /// <summary>
        /// TypeとMemberの文字列からObjectを取得する
        /// </summary>
        /// <param name="target">取得したい項目</param>
        /// <param name="obj">取得先のオブジェクト</param>
        /// <returns>取得したオブジェクト</returns>
        private object GetTargetObject(string target, object obj)
        {
            // The first path segment names the root object and is skipped. Each later segment is
            // read as a public property of the previous value: "X.A.B" returns obj.A.B. A
            // one-segment path returns obj itself.
            ArrayList ar = new ArrayList();
            // Splitting on '.' means property names in a path can't contain dots; indexers can't
            // be addressed.
            string[] strName = target.Split('.');
            ar.Add(obj);
            // ar keeps every intermediate value, and ar[ix - 1] is always the value reached at the
            // previous step.
            for (int ix = 1; ix < strName.Length; ix++)
            {
                // GetProperty with only a name looks up public properties by exact, case-sensitive
                // name on the runtime type of the current value.
                PropertyInfo propInfo = ar[ix - 1].GetType().GetProperty(strName[ix]);
                if (propInfo == null)
                {
                    // A missing property and a null value both give null, so callers can't tell
                    // them apart. AToB treats either as nothing to copy.
                    return null;
                }
                object o = propInfo.GetValue(ar[ix - 1], null);
                if (o == null)
                {
                    return null;
                }
                ar.Add(o);
            }
            // The last element is the value at the end of the path, or obj when the path had one
            // segment.
            return ar[ar.Count - 1];
        }

        /// <summary>
        /// Objectの生成
        /// </summary>
        /// <param name="typeName">生成するオブジェクトの型名</param>
        /// <returns>生成したオブジェクト</returns>
        private object InstanceObject(string typeName)
        {
            // Creates an empty object of the counterpart type of typeName. A string becomes "" and
            // a NetworkCredential a new instance without going through either Instance factory.
            if (typeName == "System.String")
            {
                return "";
            }
            if (typeName == "System.Net.NetworkCredential")
            {
                return new System.Net.NetworkCredential();
            }
            // A name containing the MessageAuth4_9Library namespace is converted and created
            // through the Instance class resolved from this namespace. Every other name, including
            // other System types, is converted and created through MessageAuth4_9Library.Instance.
            // ConvertFullName leaves a two-segment name like "System.Int32" unchanged.
            if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_9Library"))
            {
                Instance instance = new Instance();
                // The converted name is what is created, so a MessageAuth4_9Library type name
                // produces an object of its SequenceAuthLibrary counterpart, if the factory knows
                // it.
                return instance.Create(ConvertFullName(typeName));
            }else
            {
                MessageAuth4_9Library.Instance instance = new MessageAuth4_9Library.Instance();
                // Here the name is converted the other way, from SequenceAuthLibrary to
                // MessageAuth4_9Library, before creation.
                return instance.Create(ConvertFullName(typeName));
            }
        }

        /// <summary>
        /// 配列オブジェクトを要素ごとのオブジェクトに変換する
        /// </summary>
        /// <param name="obj">配列のオブジェクト</param>
        /// <returns>配列の冗長オブジェクト</returns>
        private object[] SeparateObject(object obj)
        {
            // Splits an array into its elements as object[]. AToB calls it only for values whose
            // type reports IsArray.
            if( obj == null )
            {
                return null;
            }
            // The length check guards the Substring(0, 7) below, which would throw on a name
            // shorter than seven characters.
            if (7 < obj.GetType().FullName.Length)
            {
                //物によっては配列でもIndexerまわりでエラーが発生する。
                //なのでSystem.から始まるArray、ArrayList、Hashtableには、直接キャストして処理する様にする。
                if (obj.GetType().FullName.Substring(0, 7) == "System.")
                {
                    // The direct cast relies on array covariance, which holds for arrays of
                    // reference types such as string[] (full name "System.String[]").
                    return (object[])obj;
                }
            }
            // The same dispatch as InstanceObject: arrays whose type name contains
            // MessageAuth4_9Library go to the unqualified Instance, and all others go to
            // MessageAuth4_9Library.Instance.
            if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_9Library"))
            {
                Instance instance = new Instance();
                return instance.Separate( obj );
            }else
            {
                MessageAuth4_9Library.Instance instance = new MessageAuth4_9Library.Instance();
                return instance.Separate( obj );
            }
        }

        /// <summary>
        /// プロパティのメンバを階層順に探し、値を設定する
        /// </summary>
        /// <param name="obj">内包するメンバをもつオブジェクト</param>
        /// <param name="str">探したいメンバの列</param>
        /// <param name="Value">設定する値</param>
        /// <returns>メンバが見つからない場合はfalseを返す</returns>
        private bool SetValue(object obj, string[] str, object Value)
        {                        
            // Walks the path like GetTargetObject, skipping the first segment, and assigns Value
            // to the property named by the last segment. A one-segment path assigns nothing and
            // still returns true.
            ArrayList listResult = new ArrayList();
            listResult.Add(obj);
            // listResult grows by one element per intermediate step, so listResult[ix - 1] and
            // listResult[listResult.Count - 1] are the same object at every step.
            PropertyInfo prop = null;
            for( int ix = 1; ix < str.Length; ix++ )
	        {
		            // Lookup is by exact, case-sensitive public property name on the runtime type
		            // of the current object.
		            prop = listResult[ix-1].GetType().GetProperty(str[ix]);
                    if (prop == null)
                    {
                        // A missing property stops the walk before anything is assigned. CopyTo
                        // ignores this result, so such a row is skipped silently.
                        return false;
                    }
                    // Only the last segment is assigned; every earlier segment is read to move one
                    // level down.
                    if (ix + 1 == str.Length)
                    {
                        // The assignment goes to the object reached at the previous step, and that
                        // object is shared with the root through reference properties, so the
                        // change shows up when reading from obj.
                        prop.SetValue(listResult[listResult.Count - 1], Value, null);
                    }
                    else
                    {
                        object o = prop.GetValue(listResult[ix - 1], null);
                        if (o == null)
                        {
                            // A null intermediate value means there is no object to assign into,
                            // and nothing is created for it.
                            return false;
                        }
                        listResult.Add(o);
                    }
	        }
            // True means the path resolved and the value was assigned, or the path had only one
            // segment.
            return true;
        }

        /// <summary>
        /// 指定されたオブジェクトに対して、テーブルを元に各値のコピーを行います。
        /// </summary>
        /// <param name="bTo">trueの場合はプロパティAからプロパティBにコピー</param>
        /// <param name="table">変換用のテーブル</param>
        /// <param name="input">入力するオブジェクト</param>
        /// <param name="output">出力するオブジェクト</param>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            if (input == null)
            {
                // Both objects are required. The table itself is used without a check, so a null
                // table fails at table.Length.
                throw new ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }
            // Column choice: bTo true reads source paths from column 1 and writes to paths in
            // column 0; false does the reverse, so one table serves both directions.
            int inIndex = 0;
            int outIndex = 0;
            if (bTo)
            {
                inIndex = 1;
            }
            else
            {
                outIndex = 1;
            }
            // table.Length counts every cell, so for a two-column table half of it is the row
            // count: 5 rows × 2 columns = 10 cells, giving 5 iterations.
            for (int ix = 0; ix < (table.Length / 2); ix++)
            {                
                // The first segment of the input path isn't compared with the input's type; only
                // the output path is checked below.
                object objA = GetTargetObject(table[ix, inIndex], input);
                object objB = null;
                // Rows whose output path starts with a different short type name are skipped, so
                // one table can hold rows for several message types. Type.Name has no namespace,
                // e.g. "Foo" for A.B.Foo.
                if (output.GetType().Name == table[ix, outIndex].Split('.')[0])
                {
                    // The current value at the output path is handed to AToB, but AToB replaces it
                    // for any non-null source. Existing content at that path is therefore
                    // overwritten, not merged.
                    objB = GetTargetObject(table[ix, outIndex], output);
                    // When the source value is null or conversion fails, the output property keeps
                    // its current value.
                    if (AToB(objA, ref objB))
                    {
                        // The full output path is passed, including the type-name segment that
                        // SetValue skips.
                        SetValue(output, table[ix, outIndex].Split('.'), objB);
                    }
                }
            }
        }

        /// <summary>
        /// 指定されたオブジェクトAのプロパティをオブジェクトBにコピーする。
        /// </summary>
        /// <param name="objA">プロパティ元のオブジェクト</param>
        /// <param name="objB">プロパティ先のオブジェクト</param>
        /// <returns>失敗した場合はfalseを返す</returns>
        public bool AToB(object objA, ref object objB)
        {
            // A null source gives false and leaves objB untouched, which is how CopyTo and the
            // recursion below leave targets unchanged for missing values.
            if(objA == null)
            {
                return false;
            }
            // Arrays are handled element by element and rebuilt as an array of the counterpart
            // element type, not copied as a whole.
            if (objA.GetType().IsArray)
            {
                ArrayList ar = new ArrayList();
                // Expects an array whose elements can be enumerated as objects; SeparateObject
                // picks how to split it.
                object[] objs = SeparateObject(objA);
                foreach (object item in objs)
                {
                    object cloned = null;
                    // Each element goes through the full conversion, so nested objects and arrays
                    // inside elements are converted too.
                    if (AToB(item, ref cloned))
                    {
                        ar.Add(cloned);
                    }
                    else
                    {
                        // A null placeholder keeps positions aligned, so index i in the result
                        // matches index i in the source.
                        ar.Add(null);
                    }
                }
                // Example: string[] {"a", null}. "a" converts to itself, and null fails and
                // becomes a null slot. ToArrayObject takes "a" as the first non-null element and
                // returns string[2] {"a", null}. An all-null or empty source gives null here and
                // so false.
                objB = ToArrayObject(ar);
                if (objB == null)
                {
                    return false;
                }
                return true;
            }
            // For non-arrays, objB is replaced with a new counterpart instance, and any object
            // passed in by ref is discarded.
            objB = InstanceObject(objA.GetType().FullName);
            if(objB == null)
            {
                // The factory had no object for this type name, so nothing is copied and the
                // caller's target stays as it was.
                return false;
            }
            if (objA.GetType() == null || objB.GetType() == null)
            {
                return false;
            }
            // Properties are copied only when the short type names match. ConvertFullName keeps
            // the last segment, so counterparts share it. When they differ, objB stays the empty
            // new instance and true is still returned.
            if (objA.GetType().Name == objB.GetType().Name)
            {
                // The length check guards Substring(0, 7) on short type names.
                if (7 < objA.GetType().FullName.Length)
                {
                    //物によってはReflectionを用いた方法でエラーが発生する。
                    //なのでSystem.から始まるArray、ArrayList、Hashtableには、直接代入で処理する様にする。
                    if (objA.GetType().FullName.Substring(0, 7) == "System.")
                    {
                        // Values whose type is in the System namespace are passed through as the
                        // same reference instead of copied, and the instance from InstanceObject
                        // is dropped. Example: "abc" gets "" from InstanceObject, both names are
                        // "String", and objB becomes "abc". A NetworkCredential is shared the same
                        // way.
                        objB = objA;
                        return true;
                    }
                }                
                // GetProperties returns the public properties of the source's runtime type. Each
                // is matched to a property of the same name on the new object, and ones the
                // counterpart lacks are skipped.
                PropertyInfo[] props = objA.GetType().GetProperties();
                foreach (PropertyInfo prop in props)
                {
                    PropertyInfo prop2 = objB.GetType().GetProperty(prop.Name);
                    if (prop2 != null)
                    {
                        // The child's current value only fills the ref argument. The recursive
                        // call replaces it whenever the source value is non-null.
                        object objBChild = prop2.GetValue(objB, null);
                        // A null source property makes the call return false, so the new object
                        // keeps whatever value its constructor set for that property.
                        if (AToB(prop.GetValue(objA, null), ref objBChild))
                        {
                            // Writes back only when the child conversion succeeded, so a failed
                            // child leaves the counterpart property at its initial value.
                            prop2.SetValue(objB, objBChild, null);
                        }
                    }
                }
            }
            // Also reached when short names differ, so true means a usable objB exists, not that
            // any property was copied.
            return true;
        }
    }
}
