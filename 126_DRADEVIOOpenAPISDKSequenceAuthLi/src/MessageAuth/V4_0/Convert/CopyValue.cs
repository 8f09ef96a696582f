/*
 * Converts objects between two mirrored class libraries, the message-side one and the
 * sequence-side one, whose types differ only in the assembly segment and sometimes the namespace
 * segment of their full names. CopyTo walks a two-column table of dotted property paths, reads
 * each source value by reflection, converts it with AToB and writes the result into the matching
 * path of the output object. AToB recurses through arrays and public properties. For each
 * non-array value it asks InstanceObject for an empty counterpart whose name comes from
 * ConvertFullName, and for arrays it splits with SeparateObject and rebuilds a typed array with
 * ToArrayObject. The only shared state is the namespace key list filled once by the constructor
 * and only read afterwards by ConvertFullName.
 */
using System;
using System.Collections;
using System.Net;
using System.Reflection;
using System.Text;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_0.Convert
{
    /// <summary>
    /// 4.xXAPI系クラスとシーケンスAPI系クラスの値のコピーを行うクラス
    /// </summary>
    internal class CopyValue
    {
        /// <summary>
        /// メッセージAPIアセンブリヘッダ情報
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuth4_0Library";

        /// <summary>
        /// シーケンスAPIアセンブリヘッダ情報
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        /// <summary>
        /// 名前空間キー情報を格納したリスト
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CopyValue()
        {

            // Fills m_NameSpaceKeyList, the only state the class keeps; nothing after the
            // constructor adds or removes entries, and ConvertFullName only reads it. Each helper
            // call adds pairs linking a sequence-side namespace segment to its message-side
            // counterpart. This AppReq group pairs names such as ReqUserLogoutNS with
            // AppReqExtUserLogoutNS and ResUserLogoutNS with AppResExtUserLogoutNS.
            this.AddAppReqNameSpaceKey("UserLogout");
            this.AddAppReqNameSpaceKey("NotifyAuthenticate");
            this.AddAppReqNameSpaceKey("ChangeScreen");
            this.AddAppReqNameSpaceKey("Confirm");
            this.AddAppReqNameSpaceKey("ChangeAuthenticationSetting");
            this.AddAppReqNameSpaceKey("ClearUserProperties");
            this.AddAppReqNameSpaceKey("SetDeviceSetting");
            this.AddAppReqNameSpaceKey("GetDeviceSetting");
            this.AddAppReqNameSpaceKey("Reboot");
            this.AddAppReqNameSpaceKey("SetAccountMapConfiguration");
            this.AddAppReqNameSpaceKey("GetAccountMapConfiguration");
            // ChangeScreen was already added a few calls earlier, so its two pairs appear twice in
            // the list; ConvertFullName stops at the first match, so the later copies never change
            // a result.
            this.AddAppReqNameSpaceKey("ChangeScreen");
            this.AddAppReqNameSpaceKey("CloseApplication");
            this.AddAppReqNameSpaceKey("SetJobReceiptState");

            // The DevReq group pairs ReqGetDataNS with DevReqExtGetDataNS and ResGetDataNS with
            // DevResExtGetDataNS, and likewise for each name. No name here repeats an AppReq name,
            // so each sequence-side Req or Res segment maps to exactly one message-side segment.
            this.AddDevReqNameSpaceKey("Authenticate");
            this.AddDevReqNameSpaceKey("GetControlData");
            this.AddDevReqNameSpaceKey("GetApplicationConfiguration");
            this.AddDevReqNameSpaceKey("GetData");
            this.AddDevReqNameSpaceKey("GetScreen");
            this.AddDevReqNameSpaceKey("ConfirmSetting");
            this.AddDevReqNameSpaceKey("StartJob");
            this.AddDevReqNameSpaceKey("SetPrintLimitation");
            this.AddDevReqNameSpaceKey("DeleteObject");
            this.AddDevReqNameSpaceKey("ConfirmConnect");
            this.AddDevReqNameSpaceKey("GetFunctionLimitation");
            this.AddDevReqNameSpaceKey("GetCounterTicket");
            this.AddDevReqNameSpaceKey("ReturnCounterTicket");
            this.AddDevReqNameSpaceKey("NotifyCounter");
            this.AddDevReqNameSpaceKey("Connect");
            this.AddDevReqNameSpaceKey("SetDefaultApplication");
            this.AddDevReqNameSpaceKey("GetUserConfiguration");
            this.AddDevReqNameSpaceKey("SetMyPanelInfo");
            this.AddDevReqNameSpaceKey("NotifyLogout");
            this.AddDevReqNameSpaceKey("GetAccountMap");
            this.AddDevReqNameSpaceKey("CloseScreen");
            this.AddDevReqNameSpaceKey("ConfirmStartJob");
            this.AddDevReqNameSpaceKey("NotifyCustomData");
            this.AddDevReqNameSpaceKey("NotifyScreenData");

            // Report names get one pair each, for example RptJobStatusNS with
            // DevRptExtJobStatusNS, since no response segment is registered for them.
            this.AddDevRptNameSpaceKey("Disconnect");
            this.AddDevRptNameSpaceKey("JobStatus");
            this.AddDevRptNameSpaceKey("NotifyCloseScreen");
            this.AddDevRptNameSpaceKey("AuthenticationStatus");

            // Added directly because the two names do not follow the prefix pattern the helpers
            // build; being added last, it is also the last pair ConvertFullName tests.
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }

        #region ネームスペースキー情報を格納する。

        /// <summary>
        /// AppReq系ネームスペースキー情報を格納する。
        /// </summary>
        /// <param name="name">名前</param>
        private void AddAppReqNameSpaceKey(string name)
        {
            // Builds the request pair from the name, e.g. "Reboot" gives ReqRebootNS and
            // AppReqExtRebootNS. Key1 holds the sequence-side segment and Key2 the message-side
            // one, but ConvertFullName tests both keys, so the order inside a pair does not decide
            // the direction of conversion.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            // The matching response pair, e.g. ResRebootNS and AppResExtRebootNS.
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// DevReq系ネームスペースキー情報を格納する。
        /// </summary>
        /// <param name="name">名前</param>
        private void AddDevReqNameSpaceKey(string name)
        {
            // Same pattern with the DevReqExt prefix, e.g. "NotifyCounter" gives
            // ReqNotifyCounterNS and DevReqExtNotifyCounterNS, the pair ToArrayObject's
            // Destination and FaxDocument cases depend on.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            // E.g. ResGetDataNS and DevResExtGetDataNS, which is how the MessageButton type name
            // moves between the two libraries.
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// DevRpt系ネームスペースキー情報を格納する。
        /// </summary>
        /// <param name="name">名前</param>
        private void AddDevRptNameSpaceKey(string name)
        {
            // Only one pair per report name, e.g. "Disconnect" gives RptDisconnectNS and
            // DevRptExtDisconnectNS.
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        #endregion

        /// <summary>
        /// ネームスペース情報を変換する。
        /// </summary>
        /// <param name="s">フルネーム</param>
        /// <returns>変換後のフルネーム</returns>
        private string ConvertFullName(string s)
        {
            // Maps a full type name from one library to the other by splitting on dots, swapping
            // the assembly segment at index 2, renaming the namespace segment at index 4 and
            // rejoining. Worked example:
            // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton" has six
            // segments. Index 2 becomes MessageAuth4_0Library and index 4 matches the GetData
            // response pair, giving
            // "DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS.MessageButton".
            // Names with fewer than four segments, such as "System.String", come back unchanged.
            string[] list = s.Split('.');
            // Index 2 is only touched with at least four segments, so in a three-part name such as
            // "System.Net.NetworkCredential" the type name itself is never taken for an assembly
            // header.
            if (list.Length > 3)
            {
                // Swaps in both directions. A segment at index 2 equal to neither header is left
                // as it is, and the namespace step below still runs on the name.
                if (list[2].Equals(MESSAGE_HEADER))
                {   // アセンブリがメッセージAPIの場合
                    // シーケンスAPIアセンブリ情報に変更
                    list[2] = SEQUENCE_HEADER;
                }
                else if (list[2].Equals(SEQUENCE_HEADER))
                {   // アセンブリがシーケンスAPIの場合
                    // メッセージAPIアセンブリ情報に変更
                    list[2] = MESSAGE_HEADER;
                }
            }
            // Namespace renaming needs at least six segments, so that segment 4 is a namespace and
            // not the type name. For example,
            // "DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.Destination"
            // becomes "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination".
            if (list.Length > 5)
            {
                // 名前空間キー情報が一致した場合
                foreach (KeyPair kp in m_NameSpaceKeyList)
                {
                    // Each pair is tested on both keys, so one list converts sequence names to
                    // message names and back; the first pair that matches either key wins and the
                    // loop stops. A segment such as "Common" matches no pair and is kept, which is
                    // why types under IF.Common change only their assembly segment.
                    if (kp.Key1.Equals(list[4]))
                    {
                        list[4] = kp.Key2;
                        break;
                    }
                    if (kp.Key2.Equals(list[4]))
                    {
                        list[4] = kp.Key1;
                        break;
                    }
                }
            }
            // Rejoins every segment with a dot, including empty segments produced by consecutive
            // dots, so a name that matched nothing rebuilds to exactly the input string.
            StringBuilder str = new StringBuilder();
            for (int i = 0; i < list.Length; i++)
            {
                if (i != 0) str.Append(".");
                str.Append(list[i]);
            }
            return str.ToString();
        }

        /// <summary>
        /// コピー元側の配列オブジェクトをコピー先側の配列オブジェクトに変換する。
        /// </summary>
        /// <param name="ar">配列オブジェクト</param>
        /// <returns>コピー先側の配列オブジェクト情報</returns>
        private object ToArrayObject(ArrayList ar)
        {
            // Turns the ArrayList of converted elements built by AToB into a strongly typed array,
            // because PropertyInfo.SetValue only accepts a value assignable to the property's type
            // and an object[] is not assignable to, say, a Selection[] property. Returns null for
            // a null list, an empty list, a list of only nulls, or an element type not listed
            // below; AToB then reports failure.
            if (ar == null) return null;

            // An empty list falls through to the final return null, so an empty source array never
            // becomes an empty target array; the target property is simply not assigned.
            if (0 < ar.Count)
            {
                // The element type comes from the first non-null entry. For [null, a, b] it is a's
                // type, and the leading null still keeps its slot in the result.
                object obj = null;
                for (int i = 0; i < ar.Count; i++)
                {
                    if (ar[i] != null)
                    {
                        obj = ar[i];
                        break;
                    }
                }
                // All entries are null, so there is no type to build an array of.
                if (obj == null) return null;
                // Dispatch is by exact FullName string, so a subclass or any type not spelled out
                // below reaches the end and yields null. Each case casts entry by entry, so a
                // later entry of a different type than the first throws InvalidCastException,
                // while null entries cast without error and stay null. Adding an element type
                // means adding its exact FullName for both libraries.
                switch (obj.GetType().FullName)
                {
                    // Strings come back from AToB as the source references themselves, and they
                    // are collected into a string[] of the same length.
                    case ("System.String"):
                        {
                            // Sized to the full list, not to the count of non-null entries, so
                            // indexes match the source array.
                            string[] retAr = new string[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (string)ar[i];
                            return retAr;
                        }
                    // From here on every case follows one pattern: allocate an array of that
                    // element type with ar.Count slots, cast each entry in order and return it.
                    // Each SDK element type is listed under both its message-side and its
                    // sequence-side name, because the list holds target-side objects and the copy
                    // can run in either direction.
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ControlNS.Selection"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ControlNS.Selection[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ControlNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ControlNS.Selection)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.LinkButtonNS.LinkButton"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.LinkButtonNS.LinkButton[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.SelectionDataNS.Selection"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.SelectionDataNS.Selection[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.SelectionDataNS.Selection)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ValueListListNS.ValueList"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ValueListListNS.ValueList[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ValueListListNS.ValueList)ar[i];
                            return retAr;
                        }



                    // Sequence-side Common types differ from their message-side cases only in
                    // segment 2, exactly what ConvertFullName changes for names under IF.Common.
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                            return retAr;
                        }
                    // StatusErrorInfo sits under IF.StatusInfoNS rather than IF.Common; that
                    // segment matches no key pair, so only its assembly segment differs between
                    // the two cases.
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ControlNS.Control"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ControlNS.Control[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ControlNS.Control[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ControlNS.Control)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.StatusInfoNS.StatusErrorInfo"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.StatusInfoNS.StatusErrorInfo[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.Queue"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.Queue[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.Operation"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.Operation[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ShortCutListNS.ShortCut"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ShortCutListNS.ShortCut[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.DocumentChargeListNS.DocumentCharge"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.DocumentChargeListNS.DocumentCharge[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            return retAr;
                        }
                    // Types from a request-specific namespace appear with the renamed segment 4:
                    // the sequence side uses ReqNotifyCounterNS where the message-side case below
                    // uses DevReqExtNotifyCounterNS, matching the NotifyCounter pair from the
                    // constructor.
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.Destination"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.Destination[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                            return retAr;
                        }
                    // MessageButton is listed under ResGetDataNS and under DevResExtGetDataNS, the
                    // two halves of the GetData response pair.
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS.MessageButton"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS.MessageButton[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountMapNS.ScanDocumentAccount"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountMapNS.ScanDocumentAccount[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.DocumentAccountListNS.DocumentAccount"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.DocumentAccountListNS.DocumentAccount[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.MediaInfoNS.MediaInfo"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.MediaInfoNS.MediaInfo[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountMapNS.FaxMap"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountMapNS.FaxMap[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountMapNS.FaxDocumentAccount"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountMapNS.FaxDocumentAccount[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount"):
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] retAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            return retAr;
                        }
                    case ("DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount"):
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] retAr = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                                retAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            return retAr;
                        }
                }
            }
            // Reached for an empty list or for an element type no case lists.
            return null;
        }

        /// <summary>
        /// コピー先側のアプリケーションを名前で指定し取得する。
        /// </summary>
        /// <param name="target">アプリケーション名</param>
        /// <param name="obj"> 対象アプリケーション</param>
        /// <returns>取得したアプリケーション</returns>
        private object GetTargetObject(string target, object obj)
        {
            // Follows a dotted path from obj, reading one public property per segment by
            // reflection. Segment 0 names the root object and is skipped, so a one-segment path
            // returns obj itself and a three-segment path returns the property named by segment 2
            // of the property named by segment 1. Names are matched exactly and case-sensitively.
            ArrayList ar = new ArrayList();
            string[] str = target.Split('.');
            ar.Add(obj);
            for (int i = 1; i < str.Length; i++)
            {
                // Each lookup uses the runtime type of the value reached so far, so a property
                // declared only on a derived type is still found.
                PropertyInfo pi = ar[i - 1].GetType().GetProperty(str[i]);
                // A missing property ends the walk with null; no exception is raised for a path
                // that does not fit the object.
                if (pi == null) return null;
                object o = pi.GetValue(ar[i - 1], null);
                // A null value partway along also yields null, which AToB treats as nothing to
                // copy.
                if (o == null) return null;
                ar.Add(o);
            }
            // The last element is the value at the end of the path; the earlier ones are the
            // parents visited on the way.
            return ar[ar.Count - 1];
        }

        /// <summary>
        /// アプリケーションをインスタンス化する。
        /// </summary>
        /// <param name="typeName">要素名(フルネーム)</param>
        /// <returns>インスタンス化したアプリケーション情報</returns>
        private object InstanceObject(string typeName)
        {
            // Creates an empty object of the counterpart type for a source type name.
            if (typeName == "System.String")
            {
                // Strings and NetworkCredential are answered here directly. AToB then replaces
                // both with the source reference itself, so these returns only need to be non-null
                // and to carry a type Name equal to the source's.
                return "";
            }
            if (typeName == "System.Net.NetworkCredential")
            {
                return new NetworkCredential();
            }
            object obj;
            // A name containing the message-side assembly segment belongs to a message-side
            // source, so the converted, sequence-side name is created by the sequence library's
            // Instance; the branch below does the reverse.
            if (typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_0Library") >= 0)
            {
                // メッセージAPIアセンブリにクラスがある場合
                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Instance itmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Instance();
                // ConvertFullName runs before Create, so Create always receives the counterpart's
                // name, never the source's own.
                obj = itmp.Create(ConvertFullName(typeName));
                return obj;
            }
            // Everything else goes to the message library's Instance after conversion, including
            // sequence-side names and any System type other than the two handled above;
            // ConvertFullName leaves names with fewer than four segments as they are.
            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.Instance tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.Instance();
            obj = tmp.Create(ConvertFullName(typeName));
            return obj;
        }

        /// <summary>
        /// 要素を個数分のオブジェクトに分割する。
        /// </summary>
        /// <param name="obj">対象の要素</param>
        /// <returns>要素分のオブジェクト</returns>
        private object[] SeparateObject(object obj)
        {
            // Splits an array into an object[] of its elements so AToB can convert them one at a
            // time; null input gives null.
            if (obj == null) return null;
            // The length test keeps Substring from throwing ArgumentOutOfRangeException on names
            // shorter than seven characters. System arrays are cast straight to object[]: that
            // works for arrays of reference types such as string[] through array covariance, while
            // an array of a value type such as int[] makes the cast throw InvalidCastException.
            if (7 < obj.GetType().FullName.Length
                && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                return (object[])obj;
            }
            object target;
            // For an array of message-side elements the FullName is the element's name with "[]"
            // appended, so it still contains the message-side assembly segment. The split then
            // goes to the sequence library's Instance, the same choice InstanceObject makes.
            if (obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_0Library") >= 0)
            {
                // メッセージAPIアセンブリにクラスがある場合
                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Instance itmp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Instance();
                target = itmp.Separate(obj);
                // The as cast gives null rather than throwing when Separate returns anything other
                // than an object array.
                return target as object[];
            }
            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.Instance tmp = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.Instance();
            // Arrays of sequence-side elements are split by the message library's Instance.
            target = tmp.Separate(obj);
            return target as object[];
        }

        /// <summary>
        /// アプリケーションに値をセットする。
        /// </summary>
        /// <param name="obj">セット先のアプリケーション</param>
        /// <param name="str">セットするフィールド</param>
        /// <param name="Value">セットする値</param>
        /// <returns>判定結果</returns>
        private bool SetValue(object obj, string[] str, object Value)
        {
            // Writes Value at the end of the dotted path str on obj, walking it the way
            // GetTargetObject does. Segment 0 is the root and is skipped, each middle segment is
            // read as a property, and the last one is assigned through PropertyInfo.SetValue.
            // Returns false when a property is missing or a middle value is null; a one-segment
            // path assigns nothing and still returns true.
            ArrayList ar = new ArrayList();
            ar.Add(obj);
            PropertyInfo pi = null;
            for (int i = 1; i < str.Length; i++)
            {
                // A missing property at any depth returns false before anything is assigned.
                pi = ar[i - 1].GetType().GetProperty(str[i]);
                if (pi == null) return false;
                // ar grows by one element per middle step, so at the last step ar[ar.Count - 1] is
                // the same object as ar[i - 1], the parent that owns the final property.
                if (i + 1 == str.Length)
                {
                    // PropertyInfo.SetValue throws ArgumentException when Value cannot be assigned
                    // to the property's type, which is why array values arrive as typed arrays
                    // from ToArrayObject.
                    pi.SetValue(ar[ar.Count - 1], Value, null);
                }
                else
                {
                    object o = pi.GetValue(ar[i - 1], null);
                    // A null parent ends the walk. Nothing is created along the way, so every
                    // parent on the path must already exist on obj.
                    if (o == null) return false;
                    ar.Add(o);
                }
            }
            return true;
        }

        /// <summary>
        /// コピー元アプリケーションからコピー先アプリケーションに値をコピーする。
        /// </summary>
        /// <param name="bTo">コピー方向に対する論理値</param>
        /// <param name="table">コピー対象を格納したコピーテーブル</param>
        /// <param name="input">コピー元アプリケーション</param>
        /// <param name="output">コピー先アプリケーション</param>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            // Copies each row of table from input to output. Each cell is a dotted path whose
            // first segment is a class name, and table is expected to have exactly two columns.
            // Both objects are required; a null table throws NullReferenceException when the loop
            // reads table.Length.
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }
            // コピー元、コピー先のエイリアス
            int iInput = 0;
            int iOutput = 0;
            // bTo true reads column 1 from input and writes column 0 in output; false does the
            // reverse, so one table serves both directions.
            if (bTo)
            {
                iInput = 1;
            }
            else
            {
                iOutput = 1;
            }
            // table.Length counts every cell, so halving it gives the row count of a two-column
            // table; e.g. 12 rows of 2 cells give Length 24 and 12 passes.
            for (int i = 0; i < table.Length / 2; i++)
            {
                // The first segment of the input path is not compared with input's type. A path
                // that does not resolve gives null, AToB then returns false and that row writes
                // nothing.
                object inObj = GetTargetObject(table[i, iInput], input);
                object outObj = null;
                // Only rows whose output path starts with output's simple type Name, without
                // namespace, are applied, so one table can hold rows for several classes and each
                // call uses only the rows for the class passed in.
                if (output.GetType().Name == table[i, iOutput].Split('.')[0])
                {
                    // The object currently at the output path is fetched and passed to AToB, which
                    // assigns its ref argument afresh on every successful path.
                    outObj = GetTargetObject(table[i, iOutput], output);
                    // The result is written only when conversion succeeds, and it replaces the
                    // object that was at the output path rather than being merged into it.
                    if (AToB(inObj, ref outObj))
                    {
                        // The path is split again because SetValue takes segments. If the path
                        // breaks off at a null parent, SetValue returns false without throwing and
                        // the row is simply not written.
                        SetValue(output, table[i, iOutput].Split('.'), outObj);
                    }
                }
            }
        }

        /// <summary>
        /// 要素Aから要素Bに値を取り込む。
        /// </summary>
        /// <param name="objA">要素A</param>
        /// <param name="objB">要素B</param>
        /// <returns>判定結果</returns>
        public bool AToB(object objA, ref object objB)
        {
            // Converts objA into the other library's form and returns it through objB, recursing
            // into arrays and public properties; true means objB holds a value to assign. The
            // incoming objB is never read: each successful branch assigns a new instance, a new
            // array or objA itself. A null objA returns false and leaves objB as the caller passed
            // it.
            if (objA == null) return false;
            // Arrays are detected on the runtime type, so a property declared as object that holds
            // an array is treated as an array.
            if (objA.GetType().IsArray)
            {
                // 配列の場合
                ArrayList ar = new ArrayList();
                // Each element is converted on its own, and an element that fails, a null one
                // included, is stored as null so that positions line up with the source. Worked
                // example: [a, null, c] becomes [a', null, c'], and ToArrayObject types the result
                // from a'.
                object[] obj = SeparateObject(objA);
                foreach (object o in obj)
                {
                    object tmp = null;
                    // Elements go through the same recursion as single values, so arrays of SDK
                    // objects are rebuilt element by element with their own properties copied.
                    if (AToB(o, ref tmp))
                    {
                        ar.Add(tmp);
                    }
                    else
                    {
                        ar.Add(null);
                    }
                }
                // An empty source array, an array of only nulls, or an element type ToArrayObject
                // does not list gives null here, so false is returned and the caller leaves its
                // target unassigned.
                objB = ToArrayObject(ar);
                if (objB == null) return false;
                return true;
            }
            else
            {
                // 配列以外の場合
                objB = InstanceObject(objA.GetType().FullName);
                if (objB == null) return false;
                if (objA.GetType() == null || objB.GetType() == null) return false;
                // Properties are copied only when the simple type Names agree, as they do for
                // classes the two libraries mirror under the same name. If they differ, the fresh
                // counterpart is returned as it is, with true and nothing copied.
                if (objA.GetType().Name == objB.GetType().Name)
                {
                    // System types are not rebuilt: objB becomes the same reference as objA, so
                    // strings and NetworkCredential instances are shared with the source rather
                    // than copied. The length check keeps Substring from throwing on short names.
                    if (7 < objA.GetType().FullName.Length
                        && objA.GetType().FullName.Substring(0, 7) == "System.")
                    {
                        objB = objA;
                        return true;
                    }
                    // Every public property of objA is matched by exact name on objB. A property
                    // missing on objB is skipped, and so is a property whose value on objA is
                    // null, since the recursive call then returns false.
                    foreach (PropertyInfo pi in objA.GetType().GetProperties())
                    {
                        PropertyInfo pi2 = objB.GetType().GetProperty(pi.Name);
                        if (pi2 != null)
                        {
                            object o = pi2.GetValue(objB, null);
                            // The recursive call converts the property's value with the same
                            // rules, following nested objects and arrays one level per property.
                            if (AToB(pi.GetValue(objA, null), ref o))
                            {
                                // Assigned only on success, so a failed nested conversion leaves
                                // the property at the value the new counterpart was created with.
                                pi2.SetValue(objB, o, null);
                            }
                        }
                    }

                }
            }
            // Reached after the properties are copied and also when the type Names differ, so true
            // does not mean that any property was copied.
            return true;
        }
    }
}
