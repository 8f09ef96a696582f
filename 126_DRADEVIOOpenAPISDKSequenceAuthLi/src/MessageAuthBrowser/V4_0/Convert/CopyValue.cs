/*
 * Copies values between objects of the MessageAuthBrowser4_0Library types and the
 * SequenceAuthLibrary types by reflection, in either direction. CopyTo walks a two-column table of
 * dotted property paths. For each row it resolves the source path on the input with
 * GetTargetObject, converts the value with AToB and writes the result into the output with
 * SetValue. AToB creates the counterpart object through InstanceObject, whose type name comes from
 * ConvertFullName and the namespace pairs the constructor fills, then copies same-named properties
 * recursively. Arrays are split by SeparateObject, converted element by element, and rebuilt as
 * typed arrays by ToArrayObject.
 */
using SDKCommonLibrary;
using System;
using System.Collections;
using System.Reflection;
using System.Text;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_0.Convert
{
    /// <summary>
    /// コピークラス
    /// </summary>
    class CopyValue
    {
        /// <summary>
        /// Message Header
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuthBrowser4_0Library";

        /// <summary>
        /// Sequence Header
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        /// <summary>
        /// Ordered list of KeyPair entries whose Key1 and Key2 are namespace segment names that
        /// ConvertFullName treats as equivalents, swapping either one for the other. Only the
        /// constructor adds to it, and ConvertFullName reads it in insertion order, so when a
        /// segment could match more than one pair the earlier pair decides the result.
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        /// <summary>
        /// constructor
        /// </summary>
        public CopyValue()
        {
            //手動に入れる
            AddAppReqNameSpaceKey("UserLogout");
            // Each app-side call here adds two pairs for one name; NotifyAuthenticate, for
            // example, gives ReqNotifyAuthenticateNS with AppReqExtNotifyAuthenticateNS and
            // ResNotifyAuthenticateNS with AppResExtNotifyAuthenticateNS.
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
            // ChangeScreen was registered earlier in this constructor, so its two pairs appear
            // twice in the list; ConvertFullName stops at the first match, so the second copy
            // never decides a conversion.
            AddAppReqNameSpaceKey("ChangeScreen");
            AddAppReqNameSpaceKey("CloseApplication");
            AddAppReqNameSpaceKey("SetJobReceiptState");
            //手動に入れる
            AddDevReqNameSpaceKey("Authenticate");
            // Device request names pair with the DevReqExt and DevResExt forms instead: GetData,
            // for example, gives ReqGetDataNS with DevReqExtGetDataNS and ResGetDataNS with
            // DevResExtGetDataNS, which is how DevResExtGetDataNS.MessageButton and
            // ResGetDataNS.MessageButton are converted into each other.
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
            //手動に入れる
            AddDevRptNameSpaceKey("Disconnect");
            // Device report names add one pair each, Rpt<name>NS with DevRptExt<name>NS, and no
            // Res pair; JobStatus, for example, gives RptJobStatusNS with DevRptExtJobStatusNS.
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");
            {
                // Added directly because these two names do not share the prefix pattern the
                // helpers build: DeviceInfoNS on one side and AppResExtGetDeviceInfoNS on the
                // other. It is the last pair, so any earlier pair matching the same segment takes
                // precedence.
                m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
            }
        }

        /// <summary>
        /// 変換する名前空間の全名を変更します。
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private string ConvertFullName(string s)
        {
            // Names handled here look like DRADEVIO.OpenAPISDK.<library>.IF.<segment>..., so index
            // 2 holds the library name and index 4 the segment after IF, such as Common or
            // DevResExtGetDataNS.
            string[] split = s.Split('.');
            //Messageのヘッダを置きかえる
            if (3 < split.Length)
            {
                // The header swap works in both directions, so this one method serves conversions
                // into either library. It needs at least four segments, and a segment 2 that
                // equals neither header is kept as it is.
                if (split[2] == MESSAGE_HEADER)
                {
                    split[2] = SEQUENCE_HEADER;
                }
                else if (split[2] == SEQUENCE_HEADER)
                {
                    split[2] = MESSAGE_HEADER;
                }
            }

            //専用の名前を変換する
            if (5 < split.Length)
            {
                // The list is scanned in insertion order and matched against either side of each
                // pair. For example,
                // "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.Destination"
                // becomes
                // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination". A
                // segment with no pair is left as it is.
                foreach (KeyPair key in m_NameSpaceKeyList)
                {
                    // The break matters: without it, a repeated pair later in the list, such as
                    // the second ChangeScreen entries, would match the value just written and map
                    // it straight back. A name with fewer than six segments never reaches this
                    // lookup, so its segment 4 is left alone.
                    if (key.Key1 == split[4])
                    {
                        split[4] = key.Key2;
                        break;
                    }
                    else if (key.Key2 == split[4])
                    {
                        // Matching Key2 maps back to Key1, so the same pair list converts in both
                        // directions; here DevResExtGetDataNS becomes ResGetDataNS, while the
                        // branch above turns ResGetDataNS into DevResExtGetDataNS.
                        split[4] = key.Key1;
                        break;
                    }
                }
            }

            // Rejoins the segments with dots in their original order, the same result as
            // string.Join(".", split); empty segments from doubled dots survive, so the output has
            // exactly as many segments as the input.
            StringBuilder sb = new StringBuilder();
            {
                for (int loop = 0; loop < split.Length; loop++)
                {
                    // The dot goes before every segment but the first, so no leading or trailing
                    // dot is added.
                    if (loop != 0)
                    {
                        sb.Append(".");
                    }
                    sb.Append(split[loop]);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Adds the request and response pairs for one app-side name: Reboot gives ReqRebootNS with
        /// AppReqExtRebootNS and ResRebootNS with AppResExtRebootNS. Key1 always carries the short
        /// Req or Res prefix and Key2 the AppReqExt or AppResExt form.
        /// </summary>
        private void AddAppReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// Works like the app-side helper but uses the DevReqExt and DevResExt forms as Key2. The
        /// Key1 names have the same Req and Res shape, so a Key1 segment maps through whichever
        /// helper registered that name first.
        /// </summary>
        private void AddDevReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }
        /// <summary>
        /// Only a report pair is added, with Rpt as the Key1 prefix and DevRptExt as the Key2
        /// prefix, so report names have no Req or Res entries in the list.
        /// </summary>
        private void AddDevRptNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        /// <summary>
        /// Turns the converted elements collected by AToB into a strongly typed array, because
        /// PropertyInfo.SetValue rejects an object[] for a property typed as, say, string[]. The
        /// runtime type of the first non-null element chooses the array type, and each slot is cast
        /// to it in order. Null comes back for a null or empty list, a list of only nulls, or an
        /// element type with no case below, and AToB counts that as a failed conversion.
        /// </summary>
        private object ToArrayObject(ArrayList ar)
        {

            if (ar == null)
            {
                return null;
            }
            // An empty list falls through to the final return null, so an empty source array never
            // becomes an empty typed array and its target keeps its old value.
            if (0 < ar.Count)
            {
                object obj = null;
                // Null entries, which AToB stores for elements it could not convert, are skipped
                // only while choosing the type; they keep their positions in the array built
                // below.
                for (int loop = 0; loop < ar.Count; loop++)
                {
                    if (ar[loop] != null)
                    {
                        obj = ar[loop];
                        break;
                    }
                }
                // With every entry null there is no type to go by, so no array is built.
                if (obj == null)
                {
                    return null;
                }

                // The case is chosen by an exact full-name string, so only the element types
                // spelled out below are handled. Every non-null element must be of the chosen
                // type, since any other type makes its cast throw InvalidCastException. Example:
                // [null, LinkButton, LinkButton] with
                // SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton elements gives a
                // LinkButton[3] of that type whose index 0 is null.
                switch (obj.GetType().FullName)
                {
                    // String is the only System element type with a case; converted string
                    // elements are the source strings themselves, since AToB assigns System values
                    // directly.
                    case "System.String":
                        {
                            // The array is sized by ar.Count, not by the number of non-null
                            // entries, so null slots stay at their original indexes; elements are
                            // stored by reference, not cloned.
                            string[] obj1 = new string[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (string)ar[loop];
                            }
                            return obj1;
                        }
                    // Most element types appear twice, once under each library, so arrays can be
                    // rebuilt whichever direction the conversion runs.
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.LinkButtonNS.LinkButton":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.LinkButtonNS.LinkButton[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.LinkButtonNS.LinkButton)ar[loop];
                            }
                            return obj1;
                        }
                    // Selection also exists under ControlNS further down; the full name, not the
                    // short name, decides which array type is built.
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.SelectionDataNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.SelectionDataNS.Selection[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.SelectionDataNS.Selection)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.ValueListListNS.ValueList":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.ValueListListNS.ValueList[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.ValueListListNS.ValueList)ar[loop];
                            }
                            return obj1;
                        }
                    // ControlNS.Selection here and ControlNS.Control below have cases only for
                    // their SequenceAuthLibrary names, so only conversions that produce those
                    // types get their arrays rebuilt.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[loop];
                            }
                            return obj1;
                        }
                    // StatusErrorInfo sits under IF.StatusInfoNS rather than IF.Common;
                    // ConvertFullName finds no pair for StatusInfoNS at segment 4, so the two full
                    // names differ only in the library segment.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.StatusInfoNS.StatusErrorInfo[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.StatusInfoNS.StatusErrorInfo)ar[loop];
                            }
                            return obj1;
                        }
                    // AuthenticationDevice and, below, AuthenticationServerInformation are listed
                    // for both libraries under IF.Common, so each pair of case names differs only
                    // in the library segment.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[loop];
                            }
                            return obj1;
                        }
                    // The PrintFunctionInformationNS types InterpreterInfo, RawPortInfo, Queue,
                    // PrinterUri and Operation each have a case for both libraries, and their full
                    // names also differ only in the library segment.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.Queue[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.Queue)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.Operation[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.PrintFunctionInformationNS.Operation)ar[loop];
                            }
                            return obj1;
                        }
                    // ShortCut, DocumentCharge and SpecialAddressAccount follow the same pattern:
                    // one case per library, with names that differ only in the library segment.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.ShortCutListNS.ShortCut":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.ShortCutListNS.ShortCut[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.ShortCutListNS.ShortCut)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.DocumentChargeListNS.DocumentCharge[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[loop];
                            }
                            return obj1;
                        }
                    // The NotifyCounter element types differ at segment 4 as well as in the
                    // library: ReqNotifyCounterNS against DevReqExtNotifyCounterNS, the pair the
                    // constructor adds for NotifyCounter, so ConvertFullName produces exactly
                    // these case names.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.Destination":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.Destination[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.Destination)ar[loop];
                            }
                            return obj1;
                        }
                    // MessageButton likewise lives under ResGetDataNS in one library and
                    // DevResExtGetDataNS in the other, matching the GetData response pair.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevResExtGetDataNS.MessageButton":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevResExtGetDataNS.MessageButton[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevResExtGetDataNS.MessageButton)ar[loop];
                            }
                            return obj1;
                        }
                    // The AccountMapNS types ScanDocumentAccount, FaxMap and FaxDocumentAccount
                    // stay under IF.Common in both libraries.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AccountMapNS.ScanDocumentAccount[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.DocumentAccountListNS.DocumentAccount[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AccountMapNS.FaxMap":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AccountMapNS.FaxMap[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AccountMapNS.FaxMap)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AccountMapNS.FaxDocumentAccount[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.MediaInfoNS.MediaInfo[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.MediaInfoNS.MediaInfo)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] obj1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[loop];
                            }
                            return obj1;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] obj1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int loop = 0; loop < ar.Count; loop++)
                            {
                                obj1[loop] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[loop];
                            }
                            return obj1;
                        }
                }
            }
            // Reached for an empty list and for an element type with no case above; AToB then
            // reports failure and the array is not copied.
            return null;
        }

        /// <summary>
        /// objの非配列の中身を指定します。
        /// targetの例：VALUE.ITEMS
        /// </summary>
        /// <param name="target"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        private object GetTargetObject(string target, object obj)
        {
            // ar keeps the chain of objects visited, root first; each step reads the public
            // property named by the next path segment from the object before it.
            ArrayList ar = new ArrayList();
            // Segment 0 names the root and is never looked up, which is why the loop starts at 1;
            // CopyTo compares it with the output type's name for target paths.
            string[] str = target.Split('.');

            //先頭要素を積めて、アクセスしていく
            ar.Add(obj);

            //開始位置をしっているので１から
            for (int loop = 1; loop < str.Length; loop++)
            {
                // GetProperty looks for a public property with exactly this name; a segment the
                // type lacks ends the walk with null instead of throwing.
                PropertyInfo pi = ar[loop - 1].GetType().GetProperty(str[loop]);
                if (pi == null)
                {
                    return null;
                }

                // A null value part way along also returns null, so an unset property and a
                // missing one look the same to the caller. Example: for VALUE.ITEMS the loop runs
                // once and returns obj.ITEMS, while a one-segment path skips the loop and returns
                // obj itself.
                object obj2 = pi.GetValue(ar[loop - 1], null);

                //次が存在しなければ
                if (obj2 == null)
                {
                    return null;
                }
                ar.Add(obj2);
            }
            // The last entry is the value at the end of the path. obj itself is not null-checked,
            // so a multi-segment path on a null root throws NullReferenceException at GetType;
            // CopyTo avoids this by rejecting null input and output.
            return ar[ar.Count - 1];
        }

        /// <summary>
        /// Objectのnew
        /// </summary>
        /// <param name="typeName"></param>
        /// <returns></returns>
        private object InstanceObject(string typeName)
        {
            // Creates an empty object of the counterpart type for AToB to fill. String and
            // NetworkCredential are created under their own names. Any other name goes through
            // ConvertFullName and then to Create: on the unqualified Instance class when it
            // contains MessageAuthBrowser4_0Library, and on MessageAuthBrowser4_0Library.Instance
            // otherwise. Example: a name under DevResExtGetDataNS.MessageButton is converted to
            // the matching ResGetDataNS.MessageButton name before creation.
            if (typeName == "System.String")
            {
                // An empty string rather than null keeps AToB going: the short names then match as
                // String, and the System branch assigns the source string itself.
                return "";
            }
            else if (typeName == "System.Net.NetworkCredential")
            {
                // The new credential only gets AToB past its checks; because its full name starts
                // with System., AToB then assigns the source instance, so input and output share
                // one NetworkCredential object.
                return new System.Net.NetworkCredential();
            }
            else if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library"))

                return new Instance().Create(ConvertFullName(typeName));
            else
                return new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.Instance().Create(ConvertFullName(typeName));
        }

        /// <summary>
        /// objが配列だった時分割する
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private object[] SeparateObject(object obj)
        {
            // Returns the elements of an array as object[]; AToB only calls it with a non-null
            // array, and a null argument gives null.
            if (obj == null)
            {
                return null;
            }
            // The length test keeps Substring(0, 7) from throwing on names shorter than seven
            // characters. Arrays of library types go to Separate on an Instance class chosen by
            // library the same way as in InstanceObject, and receive the array object itself.
            if (7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                // The cast relies on array covariance, so it works for reference-type arrays such
                // as System.String[]; a value-type array such as System.Int32[] cannot be viewed
                // as object[], and the cast throws InvalidCastException.
                return (object[])obj;
            }
            else if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library"))
                return new Instance().Separate(obj);
            else
                return new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.Instance().Separate(obj);
        }

        /// <summary>
        /// 指定したオブジェクト先に値を代入する
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="str"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private bool SetValue(object obj, string[] str, object Value)
        {
            // Walks the path like GetTargetObject but assigns Value to the property named by the
            // last segment instead of reading it. Example: str {"Res", "Info", "Name"} reads
            // obj.Info and then sets obj.Info.Name to Value.
            ArrayList ar = new ArrayList();
            ar.Add(obj);
            PropertyInfo pi = null;
            //開始位置をしっているので１から
            for (int loop = 1; loop < str.Length; loop++)
            {
                // ar gains one entry per intermediate step, so ar[loop - 1] is always the last
                // object reached, the same object that ar[ar.Count - 1] names at the assignment.
                pi = ar[loop - 1].GetType().GetProperty(str[loop]);

                // A false here means nothing was written, since assignment happens only at the
                // last segment.
                if (pi == null)
                {
                    return false;
                }
                //最後の要素なら代入する
                if (loop + 1 == str.Length)
                {
                    // PropertyInfo.SetValue throws ArgumentException when the property has no
                    // setter or when Value cannot be assigned to its type; this is why AToB hands
                    // over typed arrays rather than object[].
                    pi.SetValue(ar[ar.Count - 1], Value, null);
                }
                else
                {
                    // Intermediate objects are read, never created, so a null part way along
                    // returns false and leaves the output unchanged.
                    object obj2 = pi.GetValue(ar[loop - 1], null);
                    if (obj2 == null)
                    {
                        return false;
                    }
                    ar.Add(obj2);
                }
            }
            // Also true when str has only one segment: the loop does not run and nothing is
            // assigned.
            return true;
        }

        /// <summary>
        /// Convert情報からコピーする
        /// </summary>
        /// <param name="bTo"></param>
        /// <param name="table"></param>
        /// <param name="input"></param>
        /// <param name="output"></param>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            // Only input and output are checked; a null table throws NullReferenceException at
            // table.Length, and the table must have exactly two columns for the row count below to
            // hold.
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }


            // start is the table column read from input and end the column written in output: bTo
            // true reads column 1 and writes column 0, and false reads column 0 and writes column
            // 1, so one table serves both directions.
            int start = 0;
            int end = 0;
            if (bTo)
            {
                start = 1;
            }
            else
            {
                end = 1;
            }

            // table.Length counts every cell of the two-dimensional array, so halving it gives the
            // row count for a two-column table: 5 rows of 2 give 10 / 2 = 5. Rows run in table
            // order, so a later row writing the same target path overwrites an earlier one.
            for (int loop = 0; loop < table.Length / 2; loop++)
            {
                // A missing property or a null along the source path gives objA null, which AToB
                // rejects, so that row changes nothing.
                object objA = GetTargetObject(table[loop, start], input);

                // The target path's first segment must equal output's short type name, Type.Name
                // without namespace. Rows for another type are skipped, so one table can hold rows
                // for several output types.
                object objB = null;
                //ターゲットのと名前が一緒か判断
                if (output.GetType().Name == table[loop, end].Split('.')[0])
                {
                    objB = GetTargetObject(table[loop, end], output);

                    // AToB sets objB to a newly built counterpart of objA; when it returns false,
                    // the target property keeps its previous value.
                    if (AToB(objA, ref objB))
                    {
                        // The result of SetValue is ignored, so a row whose target property is
                        // missing, or whose intermediate object is null, is skipped without
                        // notice.
                        SetValue(output, table[loop, end].Split('.'), objB);
                    }
                }
            }
        }

        /// <summary>
        /// ObjAからObjBにコピー
        /// </summary>
        /// <param name="objA"></param>
        /// <param name="objB"></param>
        /// <returns></returns>
        public bool AToB(object objA, ref object objB)
        {
            // Returns false for a null source without touching objB, so a caller keeps whatever
            // the target already holds.
            if (objA == null)
            {
                return false;
            }

            //配列は要素ごとに変換する
            if (objA.GetType().IsArray)
            {
                // Each element is converted by a recursive call; an element that fails, including
                // a null one, is stored as null so positions stay the same. Example: a source
                // array [a, null, c] becomes [a2, null, c2], with the array type taken from a2 by
                // ToArrayObject.
                ArrayList ar = new ArrayList();
                // SeparateObject casts System arrays directly and passes library arrays to an
                // Instance class, so the elements come back as object[] whatever the source
                // element type.
                object[] obj = SeparateObject(objA);

                foreach (object temp in obj)
                {
                    object objB2 = null;

                    // An element that is itself an array goes through this same branch, so nested
                    // arrays are rebuilt level by level.
                    if (AToB(temp, ref objB2))
                    {
                        ar.Add(objB2);
                    }
                    else
                    {
                        ar.Add(null);
                    }
                }
                // A null result from ToArrayObject makes the method report failure, so the caller
                // leaves the target unchanged. This happens for an empty source array, for
                // elements that all failed, or for an element type ToArrayObject has no case for.
                objB = ToArrayObject(ar);
                if (objB == null)
                {
                    return false;
                }
                return true;

            }
            else
            {
                // A single object gets a fresh counterpart instance named by ConvertFullName, and
                // the properties below are copied into it.
                objB = InstanceObject(objA.GetType().FullName);
            }
            // A null from InstanceObject ends the conversion with false, so the value is not
            // copied.
            if (objB == null)
            {
                return false;
            }

            if (objA.GetType() == null || objB.GetType() == null)
            {
                return false;
            }
            //名前が一緒でなければNG（alpha9.4.0時点　XXXの中に入っている型が違うので）
            if (objA.GetType().Name == objB.GetType().Name)
            {
                // System types are not rebuilt: objB becomes the source object itself. For an
                // immutable string this makes no difference, while a NetworkCredential ends up
                // shared between input and output.
                if (7 < objA.GetType().FullName.Length && objA.GetType().FullName.Substring(0, 7) == "System.")
                {
                    objB = objA;
                }
                else
                {
                    // Every public property of the source is matched by name on the new object and
                    // converted recursively, so nested objects and arrays are rebuilt as the
                    // counterpart types; source properties that the target type lacks are skipped.
                    foreach (PropertyInfo pi in objA.GetType().GetProperties())
                    {
                        // Properties pair up by name only; a differing declared type is bridged by
                        // the recursive call, which creates the counterpart instance for the
                        // value.
                        PropertyInfo pi2 = objB.GetType().GetProperty(pi.Name);

                        if (pi2 != null)
                        {
                            object objB2 = pi2.GetValue(objB, null);

                            // A null or unconvertible source value leaves the target property as
                            // InstanceObject created it.
                            if (AToB(pi.GetValue(objA, null), ref objB2))
                            {
                                //ここで値が保存される。
                                pi2.SetValue(objB, objB2, null);
                            }
                        }
                    }
                }
            }

            // Reached after copying and also when the short names differ, so a name mismatch still
            // returns true and the caller stores the new, unfilled instance.
            return true;
        }
    }
}
