/*
 * Copies values between two parallel object models, the MessageAuth4_10Library types and the
 * SequenceAuthLibrary types, using reflection. CopyTo walks a table of dotted path pairs. For each
 * row it reads a source value with GetTargetObject, converts it with AToB and writes the result
 * with SetValue. AToB builds a counterpart object through InstanceObject, whose type name comes
 * from ConvertFullName and the namespace pairs the constructor registers, then fills it property
 * by property, recursing into nested objects. Arrays are split by SeparateObject, converted one
 * element at a time and rebuilt as typed arrays by ToArrayObject. The namespace list is filled
 * once in the constructor and only read after that.
 */
using System;
using System.Collections;
using System.Text;
using System.Reflection;
using System.Net;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// The only state is the namespace pair list, which the constructor fills completely. Every
    /// later call only reads it, so one instance can serve any number of CopyTo calls.
    /// </summary>
    class CopyValue
    {
        /// <summary>
        /// Segment 2 of a full type name; ConvertFullName swaps it for SEQUENCE_HEADER and back.
        /// The match is exact and case-sensitive. InstanceObject and SeparateObject test for the
        /// longer literal prefix "DRADEVIO.OpenAPISDK.MessageAuth4_10Library" instead of this
        /// constant, so changing the constant alone does not change how they route a name.
        /// </summary>
        private const String MESSAGE_HEADER = "MessageAuth4_10Library";
        private const String SEQUENCE_HEADER = "SequenceAuthLibrary";

        /// <summary>
        /// KeyPair entries, each pairing a namespace segment in one library (Key1) with its
        /// counterpart (Key2). ConvertFullName scans the entries in insertion order and stops at
        /// the first one whose Key1 or Key2 equals segment 4. If two entries share a name, the one
        /// added earlier wins.
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        /// <summary>
        /// Registers every namespace pair that ConvertFullName can swap. Each AddAppReq and
        /// AddDevReq call adds two pairs, one for the request and one for the response, and each
        /// AddDevRpt call adds one. For example, AddDevReqNameSpaceKey("GetData") adds ReqGetDataNS
        /// &lt;-&gt; DevReqExtGetDataNS and ResGetDataNS &lt;-&gt; DevResExtGetDataNS.
        /// </summary>
        public CopyValue()
        {
            // Application request names pair Req/Res with AppReqExt/AppResExt. None of these names
            // also appears in the device request list below. If one did, both lists would produce
            // the same ReqXNS and ResXNS keys, and the application pair, being earlier, would
            // always be the one found.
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
            // ChangeScreen is registered a second time here. The repeated pairs equal the ones
            // added above and sit behind them, so the first-match scan in ConvertFullName gives
            // the same result as with one registration.
            AddAppReqNameSpaceKey("ChangeScreen");
            AddAppReqNameSpaceKey("CloseApplication");
			AddAppReqNameSpaceKey("SetJobReceiptState");
			
            // Device request names pair Req/Res with DevReqExt/DevResExt. The differing namespace
            // segments in ToArrayObject's NotifyCounter and GetData cases are examples of such
            // pairs, such as ReqNotifyCounterNS against DevReqExtNotifyCounterNS.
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

            // Device reports have no response counterpart, so each name adds only the single pair
            // Rpt<name>NS <-> DevRptExt<name>NS.
            AddDevRptNameSpaceKey("Disconnect");
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");
            AddDevRptNameSpaceKey("LogoutNotification");
			AddDevRptNameSpaceKey("NotifySMBFBInfo");
			
            // This pair is added by hand because its two names do not follow the Req/Res/Rpt
            // prefix pattern that the helper methods build.
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));

        }

        /// <summary>
        /// Maps a type's full name in one library to the matching name in the other. Segment 2
        /// swaps between the two library headers, and segment 4 swaps through the namespace key
        /// pairs. Example:
        /// "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevResExtGetDataNS.MessageButton" becomes
        /// "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton". Segments that
        /// match nothing pass through unchanged, so applying the method twice gives back the input.
        /// </summary>
        private String ConvertFullName(String s)
        {
            String WorkStr = s;

            String[] SplitStr;
            // String.Split keeps empty segments, so a name with doubled dots keeps its segment
            // positions and is joined back with the same dots.
            SplitStr = WorkStr.Split('.');

            // Segment 2 is swapped only when there are at least four segments. A short name such
            // as "System.String" has two segments and passes through unchanged, which
            // InstanceObject relies on for non-library types.
            if (3 < SplitStr.Length)
            {
                // Only the two exact header texts are swapped; any other text in segment 2 is left
                // as it is.
                if (SplitStr[2].Equals(MESSAGE_HEADER))
                {
                    SplitStr[2] = SEQUENCE_HEADER;
                }
                else if (SplitStr[2].Equals(SEQUENCE_HEADER))
                {
                    SplitStr[2] = MESSAGE_HEADER;
                }
            }

            // Segment 4 is checked only when there are at least six segments, so in a five-segment
            // name the last segment is never treated as a namespace. Names under IF.Common have
            // "Common" at position 4, which matches no pair, so only their header changes.
            if (5 < SplitStr.Length)
            {
                foreach (KeyPair key in m_NameSpaceKeyList)
                {
                    // Both Key1 and Key2 are tested, so one list converts in either direction. The
                    // break ends the scan at the first hit, which is why the order of registration
                    // matters when names collide.
                    if (key.Key1.Equals(SplitStr[4]))
                    {
                        SplitStr[4] = key.Key2;
                        break;
                    }
                    else if (key.Key2.Equals(SplitStr[4]))
                    {
                        SplitStr[4] = key.Key1;
                        break;
                    }

                }
            }

            // Rejoins the segments with '.' between them, rebuilding the input's shape with at
            // most segments 2 and 4 replaced.
            StringBuilder Buf = new StringBuilder();
            for (int i = 0; i < SplitStr.Length; i++)
            {
                if (i != 0)
                {
                    Buf.Append(".");
                }
                Buf.Append(SplitStr[i]);
            }

            return Buf.ToString();
        }

        /// <summary>
        /// Adds the application-side pairs for a request and its response. For example, "Reboot"
        /// gives ReqRebootNS &lt;-&gt; AppReqExtRebootNS and ResRebootNS &lt;-&gt;
        /// AppResExtRebootNS.
        /// </summary>
        private void AddAppReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// Adds the device-side pairs, built the same way as in AddAppReqNameSpaceKey. For example,
        /// "Connect" gives ReqConnectNS &lt;-&gt; DevReqExtConnectNS and ResConnectNS &lt;-&gt;
        /// DevResExtConnectNS.
        /// </summary>
        private void AddDevReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// Adds the single report pair. For example, "JobStatus" gives RptJobStatusNS &lt;-&gt;
        /// DevRptExtJobStatusNS.
        /// </summary>
        private void AddDevRptNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        /*
         * ArrayListの配列化
         */
        private Object ToArrayObject(ArrayList ar)
        {
            //ArrayListがnullもしくは要素０だった場合は、nullを返す
            if (ar == null)
            {
                return null;
            }
            else if (0 < ar.Count)
            {
                // The element type is taken from the first entry that is not null. Nulls before it
                // are skipped for this lookup only; they still keep their slots in the returned
                // array.
                Object obj = null;
                //１つ目のインスタンスを取得する
                for (int i = 0; i < ar.Count; i++)
                {
                    if (ar[i] != null)
                    {
                        obj = ar[i];
                        break;
                    }
                }
                // When every entry is null there is no type to build an array of, so the result is
                // null. AToB then reports failure, and CopyTo leaves that destination as it was.
                if (obj == null)
                {
                    return null;
                }

                // The switch matches the exact runtime full name, so a subclass of a listed type,
                // or any unlisted type, falls to default and yields null. Each element is then
                // cast to the one chosen type. A later element of a different type would make the
                // cast throw InvalidCastException.
                switch ( obj.GetType().FullName )
                {
                    //文字列の配列
                    case "System.String":
                        {
                            // Null entries cast to null, so slot positions match the source list.
                            // For example, [null, "a"] picks System.String, because "a" is the
                            // first non-null entry, and returns a String[2] holding {null, "a"}.
                            String[] tmp = new String[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (String)ar[i];
                            }
                            return tmp;
                        }
                    //オブジェクトの配列
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ControlNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ControlNS.Selection[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ControlNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ControlNS.Selection)ar[i];
                            }
                            return tmp;
                        }

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.LinkButtonNS.LinkButton":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.LinkButtonNS.LinkButton[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.SelectionDataNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.SelectionDataNS.Selection[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ValueListListNS.ValueList":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ValueListListNS.ValueList[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return tmp;
                        }
                    // These are the SequenceAuthLibrary forms of the Common types above. They
                    // differ only in segment 2, because "Common" at position 4 is not a key and
                    // ConvertFullName passes it through.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return tmp;
                        }
                    // StatusInfoNS is not in the key list either, so this name and its
                    // MessageAuth4_10Library counterpart further down differ only in the library
                    // header.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return tmp;
                        }

                    // Here the SequenceAuthLibrary case comes before the MessageAuth4_10Library
                    // case. The order of case labels has no effect on dispatch, since each label
                    // is a distinct string.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ControlNS.Control":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ControlNS.Control[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ControlNS.Control[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ControlNS.Control)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.StatusInfoNS.StatusErrorInfo[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return tmp;
                        }
                    // From this case on, each type has two cases in a row, the SequenceAuthLibrary
                    // one first and the MessageAuth4_10Library one second.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return tmp;
                        }
                    // The print function information types all sit under
                    // IF.Common.PrintFunctionInformationNS in both libraries, so each pair differs
                    // only in segment 2.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                                DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                                DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                                DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.Queue[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                                DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                                DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.Operation[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        {
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ShortCutListNS.ShortCut":
                        {
                                DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ShortCutListNS.ShortCut[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                                DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.DocumentChargeListNS.DocumentCharge[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                                DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                                }
                                return tmp;
                        }
                    // In this pair the namespace segments differ: ReqNotifyCounterNS against
                    // DevReqExtNotifyCounterNS. That is the request pair added by
                    // AddDevReqNameSpaceKey("NotifyCounter"), so ConvertFullName maps each of
                    // these two type names to the other.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        {
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        {
                                DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge":
                        {
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge":
                        {
                                DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        {
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.Destination":
                        {
                                DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.Destination[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                                }
                                return tmp;
                        }
                    // ResGetDataNS against DevResExtGetDataNS is the response pair from
                    // AddDevReqNameSpaceKey("GetData"). These two names are the ones used in
                    // ConvertFullName's own example.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        {
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                                }
                                return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevResExtGetDataNS.MessageButton":
                        {
                                DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevResExtGetDataNS.MessageButton[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                                for (int i = 0; i < ar.Count; i++)
                                {
                                    tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                                }
                                return tmp;
                        }
                    // The AccountMapNS types sit under IF.Common, so their names cross between the
                    // libraries by the header alone, like the other Common cases.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AccountMapNS.ScanDocumentAccount[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.DocumentAccountListNS.DocumentAccount[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return tmp;
                        }
                    // FaxDocument uses the same NotifyCounter request pair as the charge and
                    // destination types above.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return tmp;
                        }

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.MediaInfoNS.MediaInfo[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AccountMapNS.FaxMap":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AccountMapNS.FaxMap[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return tmp;
                        }

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AccountMapNS.FaxDocumentAccount[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return tmp;
                        }
                    // ScanDocumentCharge also uses the NotifyCounter request pair, under
                    // ReqNotifyCounterNS and DevReqExtNotifyCounterNS.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] tmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return tmp;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                tmp[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return tmp;
                        }

                    // An unlisted type leaves the switch without returning, which leads to the
                    // final null.
                    default:
                        break;
                }

            }

            // This line is reached both for an empty list, which skips the else-if branch, and for
            // an unlisted element type. AToB treats both as a failed conversion.
            return null;
        }

        /*
         * 対象となるオブジェクトをパスを辿って返す
         */
        private Object GetTargetObject(String target, Object obj)
        {

            // Ret keeps every object along the walked path, starting with the root, so Ret[idx -
            // 1] is always the parent of the segment being looked up. Only the last entry is
            // returned.
            ArrayList Ret = new ArrayList();

            String[] SplitStr;
            // Segment 0 names the root and is never looked up as a property. CopyTo compares it
            // with the output's type name but not with the input's.
            SplitStr = target.Split('.');

            Ret.Add(obj);

            // 親を一つずつ取得する
            for (int idx = 1; idx < SplitStr.Length; idx++)
            {

                // The property is looked up by exact name on the parent's runtime type, so a path
                // can reach properties declared on whatever subclass the parent actually holds.
                // For example, "Root.Header.Id" reads root.Header and then that object's Id.
                System.Reflection.PropertyInfo propInfo = Ret[idx - 1].GetType().GetProperty(SplitStr[idx]);

                // An unknown name ends the walk with null instead of throwing. CopyTo then passes
                // null to AToB, which returns false, so that table row copies nothing.
                if (propInfo == null)
                {
                    return null;
                }
                // The null index argument means only non-indexed properties can be read here.
                Object WObj = propInfo.GetValue(Ret[idx - 1], null);

                // A null found partway along or at the end also gives null, so a source property
                // that is null never overwrites the destination.
                if (null == WObj)
                {
                    return null;
                }

                Ret.Add(WObj);

            }

            // With a one-segment path the loop does not run, and the root object itself is
            // returned.
            return Ret[Ret.Count - 1];
        }


        /// <summary>
        /// Creates an empty object of the counterpart type for typeName, which AToB then fills in.
        /// Strings and NetworkCredential are made directly. Other names are passed through
        /// ConvertFullName and built by an Instance factory, chosen by which library the original
        /// name belongs to.
        /// </summary>
        private Object InstanceObject(String typeName)
        {
            // The empty string is only a placeholder: AToB's "System." branch replaces it with the
            // source string itself.
            if (typeName == "System.String")
            {
                return "";
            }
            // This object is likewise replaced in AToB by the source credential. As a result,
            // source and destination end up holding the same NetworkCredential instance.
            if (typeName == "System.Net.NetworkCredential")
            {
                return new NetworkCredential();
            }
            // Any name containing the MessageAuth4_10Library prefix counts as that library. After
            // ConvertFullName swaps segment 2, the SequenceAuthLibrary name goes to the
            // unqualified Instance class.
            if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_10Library"))
            {
                Instance inst = new Instance();
                return inst.Create(ConvertFullName(typeName));
            }
            // All remaining names go to the MessageAuth4_10Library factory after conversion. This
            // includes SequenceAuthLibrary types and System types other than the two handled
            // above; ConvertFullName leaves a name like "System.Int32" unchanged. If the factory
            // returns null, AToB returns false.
            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.Instance mess = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.Instance();
            return mess.Create(ConvertFullName(typeName));
        }


        /// <summary>
        /// Turns an array value into an Object[] of its elements so AToB can convert them one at a
        /// time.
        /// </summary>
        private Object[] SeparateObject(Object obj)
        {
            if (null == obj)
            {
                return null;
            }
            // A runtime type name that starts with "System." and has more after it, such as
            // "System.String[]", is cast straight to Object[]. For a reference-type array, array
            // covariance lets the same array object pass through the cast without a copy.
            if ((7 < obj.GetType().FullName.Length) && (obj.GetType().FullName.Substring(0, 7) == "System."))
            {
                return (Object[])obj;
            }
            // The test is on the array type's full name, such as
            // "...MessageAuth4_10Library.IF.Common.ControlNS.Selection[]". Such arrays are split
            // by the unqualified Instance class.
            if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_10Library"))
            {
                Instance inst = new Instance();
                return inst.Separate(obj);
            }
            // Every other array type, including SequenceAuthLibrary arrays, is split by the
            // MessageAuth4_10Library helper.
            DRADEVIO.OpenAPISDK.MessageAuth4_10Library.Instance mess = new DRADEVIO.OpenAPISDK.MessageAuth4_10Library.Instance();
            return mess.Separate(obj);
        }

        /// <summary>
        /// Writes Value at the dotted path str. As in GetTargetObject, segment 0 is the root type
        /// name and is skipped. Returns false when a property name is not found or an intermediate
        /// value on the path is null. Earlier segments
        /// that were already walked are not undone.
        /// </summary>
        private bool SetValue(Object obj, String[] str, Object Value)
        {

            ArrayList Ret = new ArrayList();

            Ret.Add(obj);

            PropertyInfo propInfo = null;
            // This is the same walk as GetTargetObject, except that the last segment is written
            // instead of read. For example, {"Root", "Body", "Name"} reads obj.Body and then sets
            // Body.Name to Value.
            for (int idx = 1; idx < str.Length; idx++)
            {
                propInfo = Ret[idx - 1].GetType().GetProperty(str[idx]);

                if (propInfo == null)
                {
                    return false;
                }
                // On the last segment, Ret's last entry is the parent, because Ret grows by
                // exactly one entry per step. PropertyInfo.SetValue throws ArgumentException if
                // Value's type does not fit the property.
                if ((idx + 1) == str.Length)
                {
                    propInfo.SetValue(Ret[Ret.Count - 1], Value, null);
                }
                else
                {
                    // Intermediate objects are read from the destination and modified in place;
                    // only the final property receives a new reference.
                    Object WObj = propInfo.GetValue(Ret[idx - 1], null);
                    if (null == WObj)
                    {
                        return false;
                    }
                    Ret.Add(WObj);
                }

            }
            // A one-segment path never enters the loop, so nothing is written and true is still
            // returned.
            return true;
        }

        /// <summary>
        /// Copies each table row from input into output. Each row holds two dotted paths, one per
        /// side, and bTo picks which column is read and which is written. Rows are processed in
        /// table order, so when two rows write the same destination path, the later row's value
        /// stays.
        /// </summary>
        public void CopyTo(Boolean bTo, String[,] table, Object input, Object output)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            // With bTo true, column 1 is read and column 0 is written; with false, the reverse.
            // The same table can therefore copy in either direction.
            int idxPos = 0;
            int idxAdd = 0;
            if (bTo == true)
            {
                idxPos = 1;
                idxAdd = 0;
            }
            else
            {
                idxPos = 0;
                idxAdd = 1;
            }
            // table.Length counts every cell of the two-dimensional array, so with two columns it
            // is twice the row count. For example, a 3x2 table has Length 6 and gives three
            // iterations.
            for (int i = 0; i < (table.Length / 2); i++)
            {
                // The source root segment is not compared with input's type name; only the
                // property names after it must resolve.
                Object A = GetTargetObject(table[i, idxPos], input);
                Object B = null;
                // A row is skipped when the first segment of its destination path differs from
                // output's short type name. So with an output whose type Name is "Foo", only rows
                // whose destination path starts with "Foo." are copied.
                if (output.GetType().Name == table[i, idxAdd].Split('.')[0])
                {
                    // B holds the current destination value, but AToB replaces it either with a
                    // newly built object or with the source's own reference. The existing
                    // destination object is therefore overwritten, not merged.
                    B = GetTargetObject(table[i, idxAdd], output);
                    // A null or unresolvable source, or an array that cannot be rebuilt, makes
                    // AToB return false, and that row leaves output unchanged. SetValue's false
                    // result, for a missing destination property or a null parent, is ignored.
                    if (AToB(A, ref B) == true)
                    {
                        SetValue(output, table[i, idxAdd].Split('.'), B);
                    }
                }

            }
        }


        /// <summary>
        /// Converts objA into its counterpart and stores the result in objB. It returns false when
        /// there is nothing usable to copy. The method recurses through array elements and
        /// properties, so one call copies a whole object tree.
        /// </summary>
        public bool AToB(Object objA, ref Object objB)
        {
            // When the source is null, the caller keeps its destination value; this holds in
            // CopyTo and for nested properties alike.
            if (objA == null)
            {
                return false;
            }
            // Arrays are handled before any type name is built, so InstanceObject and
            // ConvertFullName only ever see element types, never array names with "[]".
            if (objA.GetType().IsArray)
            {
                ArrayList aryB = new ArrayList();

                Object[] aryA = SeparateObject(objA);

                foreach (Object obj in aryA)
                {
                    Object objW = null;
                    // A failed element becomes a null slot, which keeps positions aligned with the
                    // source. For example, [a, null, b] becomes [a', null, b'].
                    if (AToB(obj, ref objW))
                    {
                        aryB.Add(objW);
                    }
                    else
                    {
                        aryB.Add(null);
                    }
                }
                // ToArrayObject takes the element type from the first converted element that is
                // not null. An empty array, one whose elements all failed, or one whose element
                // type is unlisted yields null and false.
                objB = ToArrayObject(aryB);
                if (null == objB)
                {
                    return false;
                }
                return true;
            }

            // The counterpart type is found from objA's runtime full name through ConvertFullName,
            // so a source subclass leads to the counterpart of that subclass.
            objB = InstanceObject(objA.GetType().FullName);
            if (null == objB)
            {
                return false;
            }

            if ((objA.GetType() == null) || (objB.GetType() == null))
            {
                return false;
            }

            // Only short names are compared, so a type and its counterpart in the other library
            // match, for example two Selection types. If the names differ, the fresh object is
            // returned unfilled and the result is still true.
            if (objA.GetType().Name == objB.GetType().Name)
            {
                // System types are not copied property by property: the destination gets the
                // source reference itself. For a string this is simply the value; for a
                // NetworkCredential, both sides share one object.
                if ((7 < objA.GetType().FullName.Length) &&
                    (objA.GetType().FullName.Substring(0, 7) == "System."))
                {
                    objB = objA;
                    return true;
                }
                // GetProperties with no arguments returns the public properties. One that exists
                // on A but not on B is ignored. One that exists only on B keeps whatever value the
                // new instance was created with.
                foreach (System.Reflection.PropertyInfo infoA in objA.GetType().GetProperties())
                {
                    PropertyInfo infoB  = objB.GetType().GetProperty(infoA.Name);  
                    if (infoB != null)
                    {
                        Object subObjB = infoB.GetValue(objB, null);

                        // A null source property makes the call return false and leaves B's
                        // property as the new instance set it. Otherwise the converted value is
                        // written back through the setter, which throws ArgumentException from
                        // PropertyInfo.SetValue if the types do not fit.
                        if (AToB(infoA.GetValue(objA, null), ref subObjB))
                        {
                            infoB.SetValue(objB, subObjB, null);
                        }
                    }
                }
            }
            // True is also returned when the short names differed and no property was copied.
            return true;
        }
    }
}
