/*
 * Copies values from one message object graph into another, where the two graphs are built from
 * parallel type families whose full names differ in the library segment and, for message types, in
 * the namespace segment. CopyTo walks a two-column table of dot-separated property paths, reads
 * each source value with GetTargetObject, converts it with AToB and writes the result back along
 * the destination path with SetValue. AToB recurses through public properties and arrays:
 * InstanceObject creates the counterpart object under the name produced by ConvertFullName,
 * SeparateObject splits an array into its elements, and ToArrayObject rebuilds a typed array from
 * the converted elements. The namespace pairs that ConvertFullName swaps are stored in
 * m_NameSpaceKeyList, filled once by the constructor and only read afterwards.
 */
using System;
using System.Text;
using System.Reflection;
using System.Net;
using System.Collections;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_5.Convert
{
    /// <summary>
    /// 値コピークラス
    /// </summary>
    internal class CopyValue
    {
        /// <summary>
        /// MESSAGE_HEADER
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuthBrowser4_5Library";
        /// <summary>
        /// SEQUENCE_HEADER
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        /// <summary>
        /// ネームスペースキーリスト
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CopyValue()
        {
            // Fills m_NameSpaceKeyList, the pair table that ConvertFullName searches in insertion
            // order. Each application-side call below adds two pairs, one for the request
            // namespace and one for the response namespace; for example "Reboot" adds ReqRebootNS
            // with AppReqExtRebootNS and ResRebootNS with AppResExtRebootNS.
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
            // Device-side request messages map the same short Req/Res names onto DevReqExt and
            // DevResExt names, so "Authenticate" adds ReqAuthenticateNS with
            // DevReqExtAuthenticateNS and ResAuthenticateNS with DevResExtAuthenticateNS. If a
            // short name were used both here and by an application-side call, both pairs would
            // share a Key1 and only the earlier one would ever match.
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
            // Device reports have no response side, so each of these adds a single pair, for
            // example RptJobStatusNS with DevRptExtJobStatusNS.
            AddDevRptNameSpaceKey("Disconnect");
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");
            // This pair does not follow the Req/Res/Rpt naming and is added directly: DeviceInfoNS
            // on one side corresponds to AppResExtGetDeviceInfoNS on the other.
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }

        /// <summary>
        /// 型名変換
        /// </summary>
        /// <param name="s">入力名</param>
        /// <returns>変換名</returns>
        private string ConvertFullName(string s)
        {
            //'.' で分割
            string[] split = s.Split('.');
            // Only names with at least four dot-separated segments get their third segment (the
            // library name) swapped. For example, "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.X"
            // becomes "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.X", and the swap also
            // runs the other way. Any other third segment is left as it is.
            if (3 < split.Length)
            {
                //参照先のアセンブリ名差し替え
                if (split[2].Equals(MESSAGE_HEADER))
                {
                    split[2] = SEQUENCE_HEADER;
                }
                else if (split[2].Equals(SEQUENCE_HEADER))
                {
                    split[2] = MESSAGE_HEADER;
                }
            }
            // The namespace segment at index 4 is renamed only when a type name follows it, which
            // means six or more segments. For example,
            // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.MessageButton" becomes
            // "...MessageAuthBrowser4_5Library.IF.DevReqExtGetDataNS.MessageButton". A namespace
            // that is in no pair keeps its name.
            if (5 < split.Length)
            {
                //メッセージのネームスペースを差し替え
                foreach (KeyPair pair in this.m_NameSpaceKeyList)
                {
                    // Pairs are tried in insertion order and the first pair whose either side
                    // matches wins, so the swap works in both directions; a later entry repeating
                    // an earlier Key1 or Key2 is never reached.
                    if (pair.Key1.Equals(split[4]))
                    {
                        // Key1 to Key2, for example "ReqGetDataNS" becomes "DevReqExtGetDataNS";
                        // the break keeps the freshly written value from being compared against
                        // later pairs.
                        split[4] = pair.Key2;
                        break;
                    }
                    else if (pair.Key2.Equals(split[4]))
                    {
                        // The reverse direction, for example "DevResExtGetDataNS" back to
                        // "ResGetDataNS", so converting a listed name twice gives the original
                        // name back.
                        split[4] = pair.Key1;
                        break;
                    }
                }
            }

            // Rejoins the segments with dots, so the segment count never changes. Names with fewer
            // than four segments, such as "System.String", come back unchanged.
            StringBuilder sb = new StringBuilder();
            //連結
            for (int index = 0; index < split.Length; index++)
            {
                if (index != 0)
                {
                    sb.Append(".");
                }
                sb.Append(split[index]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 名前空間キーペアの追加(AppReq)
        /// </summary>
        /// <param name="name">追加値1</param>
        private void AddAppReqNameSpaceKey(string name)
        {
            // Request and response namespaces share the message name but differ in prefix; for
            // "Confirm" the pairs are (ReqConfirmNS, AppReqExtConfirmNS) and (ResConfirmNS,
            // AppResExtConfirmNS).
            this.m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            this.m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// 名前空間キーペアの追加(DevReq)
        /// </summary>
        /// <param name="name">追加値1</param>
        private void AddDevReqNameSpaceKey(string name)
        {
            // Same shape as the application-side pairs but with DevReqExt and DevResExt prefixes;
            // "GetScreen" gives (ReqGetScreenNS, DevReqExtGetScreenNS) and (ResGetScreenNS,
            // DevResExtGetScreenNS).
            this.m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            this.m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// 名前空間キーペアの追加(DevRpt)
        /// </summary>
        /// <param name="name">追加値1</param>
        private void AddDevRptNameSpaceKey(string name)
        {
            // Only one pair per report name: "Disconnect" gives (RptDisconnectNS,
            // DevRptExtDisconnectNS).
            this.m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        /// <summary>
        /// 配列オブジェクト化
        /// </summary>
        /// <param name="ar">配列オブジェクト</param>
        /// <returns>成功した場合はオブジェクト、失敗した場合はnullを返却します。</returns>
        private object ToArrayObject(ArrayList ar)
        {
            // A null list yields null, which AToB treats as a failed array copy.
            if (ar == null)
            {
                return null;
            }
            if (0 < ar.Count)
            {
                object obj = null;
                // The first non-null element decides the array's element type, because AToB stores
                // failed element copies as null. For example, [null, "a", null] yields a string[]
                // of length 3 whose slots 0 and 2 stay null.
                for (int index = 0; index < ar.Count; index++)
                {
                    if (ar[index] != null)
                    {
                        obj = ar[index];
                        break;
                    }
                }
                if (obj == null)
                {
                    // Every element is null, so there is no type to build an array of and the
                    // result is null.
                    return null;
                }
                // The element's runtime full name picks the array type. Each type appears in both
                // its SequenceAuthLibrary and MessageAuthBrowser4_5Library form, so arrays
                // converted in either direction can be rebuilt; any element type not listed here
                // falls to the default case and yields null.
                switch (obj.GetType().FullName)
                {
                    case "System.String":
                        // The new array keeps the list's full length, nulls included, so element
                        // positions match the source array.
                        string[] sarr = new string[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            // Each case casts every element to the chosen type; a null element
                            // stays null, while a non-null element of another type makes the cast
                            // throw InvalidCastException.
                            sarr[index] = (string)ar[index];
                        }
                        return sarr;
                    // Library types are matched by exact full name, so an element type that has no
                    // case spelled out here, including a type placed in another namespace, makes
                    // the method return null.
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.LinkButtonNS.LinkButton":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.LinkButtonNS.LinkButton[] ar_0 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_0[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.LinkButtonNS.LinkButton)ar[index];
                        }
                        return ar_0;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.SelectionDataNS.Selection[] ar_1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_1[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.SelectionDataNS.Selection)ar[index];
                        }
                        return ar_1;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.ValueListListNS.ValueList":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.ValueListListNS.ValueList[] ar_2 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_2[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.ValueListListNS.ValueList)ar[index];
                        }
                        return ar_2;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] ar_3 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_3[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[index];
                        }
                        return ar_3;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] ar_4 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_4[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[index];
                        }
                        return ar_4;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] ar_5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_5[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[index];
                        }
                        return ar_5;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] ar_6 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_6[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[index];
                        }
                        return ar_6;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] ar_7 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_7[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[index];
                        }
                        return ar_7;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] ar_8 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_8[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[index];
                        }
                        return ar_8;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.StatusInfoNS.StatusErrorInfo[] ar_9 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_9[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.StatusInfoNS.StatusErrorInfo)ar[index];
                        }
                        return ar_9;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] ar_10 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_10[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[index];
                        }
                        return ar_10;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] ar_11 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_11[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[index];
                        }
                        return ar_11;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] ar_12 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_12[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[index];
                        }
                        return ar_12;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] ar_13 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_13[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[index];
                        }
                        return ar_13;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] ar_14 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_14[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[index];
                        }
                        return ar_14;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] ar_15 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_15[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[index];
                        }
                        return ar_15;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] ar_16 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_16[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[index];
                        }
                        return ar_16;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] ar_17 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_17[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[index];
                        }
                        return ar_17;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] ar_18 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_18[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[index];
                        }
                        return ar_18;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.Queue[] ar_19 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_19[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.Queue)ar[index];
                        }
                        return ar_19;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] ar_20 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_20[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[index];
                        }
                        return ar_20;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] ar_21 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_21[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[index];
                        }
                        return ar_21;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] ar_22 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_22[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[index];
                        }
                        return ar_22;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.Operation[] ar_23 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_23[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.PrintFunctionInformationNS.Operation)ar[index];
                        }
                        return ar_23;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] ar_24 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_24[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[index];
                        }
                        return ar_24;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.ShortCutListNS.ShortCut[] ar_25 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_25[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.ShortCutListNS.ShortCut)ar[index];
                        }
                        return ar_25;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] ar_26 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_26[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[index];
                        }
                        return ar_26;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.DocumentChargeListNS.DocumentCharge[] ar_27 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_27[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[index];
                        }
                        return ar_27;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] ar_28 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_28[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[index];
                        }
                        return ar_28;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] ar_29 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_29[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[index];
                        }
                        return ar_29;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] ar_30 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_30[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[index];
                        }
                        return ar_30;
                    // Types nested in a message namespace differ at segment 4 as well as segment
                    // 2: ReqNotifyCounterNS on one side is DevReqExtNotifyCounterNS on the other,
                    // the pair added for "NotifyCounter" in the constructor.
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] ar_31 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_31[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[index];
                        }
                        return ar_31;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] ar_32 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_32[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[index];
                        }
                        return ar_32;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.Destination[] ar_33 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_33[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.Destination)ar[index];
                        }
                        return ar_33;
                    // Likewise ResGetDataNS corresponds to DevResExtGetDataNS through the response
                    // pair that AddDevReqNameSpaceKey adds for "GetData".
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] ar_34 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_34[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[index];
                        }
                        return ar_34;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevResExtGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevResExtGetDataNS.MessageButton[] ar_35 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_35[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevResExtGetDataNS.MessageButton)ar[index];
                        }
                        return ar_35;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] ar_36 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_36[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[index];
                        }
                        return ar_36;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AccountMapNS.ScanDocumentAccount[] ar_37 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_37[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[index];
                        }
                        return ar_37;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] ar_38 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_38[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[index];
                        }
                        return ar_38;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.DocumentAccountListNS.DocumentAccount[] ar_39 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_39[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[index];
                        }
                        return ar_39;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] ar_40 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_40[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[index];
                        }
                        return ar_40;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] ar_41 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_41[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[index];
                        }
                        return ar_41;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] ar_42 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_42[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[index];
                        }
                        return ar_42;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AccountMapNS.FaxMap[] ar_43 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_43[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AccountMapNS.FaxMap)ar[index];
                        }
                        return ar_43;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] ar_44 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_44[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[index];
                        }
                        return ar_44;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AccountMapNS.FaxDocumentAccount[] ar_45 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_45[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[index];
                        }
                        return ar_45;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] ar_46 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_46[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[index];
                        }
                        return ar_46;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] ar_47 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_47[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[index];
                        }
                        return ar_47;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] ar_48 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_48[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[index];
                        }
                        return ar_48;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.MediaInfoNS.MediaInfo[] ar_49 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_49[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.MediaInfoNS.MediaInfo)ar[index];
                        }
                        return ar_49;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] ar_50 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_50[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[index];
                        }
                        return ar_50;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] ar_51 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int index = 0; index < ar.Count; index++)
                        {
                            ar_51[index] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[index];
                        }
                        return ar_51;
                    // An element type with no case leaves the switch and reaches the null return
                    // below.
                    default:
                        break;
                }
            }
            // Reached for an empty list and for any element type without a case above.
            return null;
        }

        /// <summary>
        /// ターゲットオブジェクトの取得
        /// </summary>
        /// <param name="target">参照先を示す文字列配列</param>
        /// <param name="obj">コピー先オブジェクト</param>
        /// <returns>ターゲットオブジェクト</returns>
        private object GetTargetObject(string target, object obj)
        {
            // Holds the chain of objects visited so far; entry i is the value reached after
            // following i property names.
            ArrayList _list = new ArrayList();
            //プロパティ名を"."で分割.
            string[] str = target.Split('.');

            // Segment 0 of the path stands for the root object itself and is skipped; for "A.B.C"
            // the method returns obj.B.C, and for a path with one segment it returns obj.
            _list.Add(obj);
            for (int i = 1; i < str.Length; i++)
            {
                // Each step looks up a public property by exact, case-sensitive name on the
                // runtime type of the previous object, so the same path works with whichever
                // library's type the object actually is.
                PropertyInfo tmpInfo = _list[i - 1].GetType().GetProperty(str[i]);
                if (tmpInfo == null)
                {
                    // A missing property and a null value along the way both give null, so callers
                    // cannot tell the two apart; on the source side this makes AToB return false
                    // and CopyTo skips the row.
                    return null;
                }
                object tmpObj = tmpInfo.GetValue(_list[i - 1], null);
                if (tmpObj == null)
                {
                    return null;
                }
                _list.Add(tmpObj);
            }

            return _list[_list.Count - 1];
        }

        /// <summary>
        /// オブジェクトインスタンス化
        /// </summary>
        /// <param name="typeName">型名</param>
        /// <returns>オブジェクト</returns>
        private object InstanceObject(string typeName)
        {
            //型文字列判定
            switch (typeName)
            {
                // Strings are created as an empty string here; AToB then replaces it with the
                // source string itself because its type is in the System namespace.
                case "System.String":
                    return "";
                // NetworkCredential gets a new empty instance whose short name matches the source,
                // after which AToB also replaces it with the source reference.
                case "System.Net.NetworkCredential":
                    return new NetworkCredential();
            }

            //SDCは呼び出し元プロジェクトによって参照先が異なるので
            //呼び出し先名称に合わせてインスタンス化メソッドを変更する。
            string fullName = ConvertFullName(typeName);
            // The factory is chosen by the source name: a MessageAuthBrowser4_5Library source,
            // whose converted name points into SequenceAuthLibrary, is created through the
            // Instance type resolved from this namespace, and any other source through
            // MessageAuthBrowser4_5Library.Instance. Other System type names pass through
            // ConvertFullName unchanged and go to the second factory. A null result makes AToB
            // return false.
            if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library"))
            {
                Instance inst = new Instance();
                return inst.Create(fullName);
            }
            else
            {
                DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.Instance inst = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.Instance();
                return inst.Create(fullName);
            }
        }

        /// <summary>
        /// オブジェクト分解
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <returns>分解オブジェクト</returns>
        private object[] SeparateObject(object obj)
        {
            //オブジェクトがない場合はnullを返す。
            if (obj == null)
            {
                return null;
            }

            //文字列が7文字以上かつ先頭がSystemの場合はそのまま返す。
            if (7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                // Arrays of System types, such as a string[] whose full name is "System.String[]",
                // are cast straight to object[] so their elements can be iterated without a
                // library helper.
                return (object[])obj;
            }

            //SDCは呼び出し元プロジェクトによって参照先が異なるので
            //呼び出し先名称に合わせて分解メソッドを変更する。
            if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library"))
            {
                // Arrays of library types are split by the Separate method of the same factory
                // that InstanceObject picks, decided by whether the array's full name contains
                // MessageAuthBrowser4_5Library.
                Instance inst = new Instance();
                return inst.Separate(obj);
            }
            else
            {
                DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.Instance inst = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.Instance();
                return inst.Separate(obj);
            }
        }

        /// <summary>
        /// 値設定メソッド
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <param name="str">プロパティ名文字列配列</param>
        /// <param name="Value">設定値</param>
        /// <returns>成功した場合はtrue、失敗した場合はfalseを返却する。</returns>
        private bool SetValue(object obj, string[] str, object Value)
        {
            // As in GetTargetObject, the list holds the chain of objects from the root; segment 0
            // of the path is the root's type name and is not looked up.
            ArrayList _list = new ArrayList();
            _list.Add(obj);
            PropertyInfo propInfo = null;
            for (int i = 1; i < str.Length; i++)
            {
                // The property is looked up on the newest object in the chain, because entry i-1
                // is always the last one added while the walk continues.
                propInfo = _list[i - 1].GetType().GetProperty(str[i]);

                if (propInfo == null)
                {
                    return false;
                }

                // Only the last segment is written. Earlier segments must already hold non-null
                // objects on the target, or false is returned.
                if (i + 1 == str.Length)
                {
                    // PropertyInfo.SetValue throws ArgumentException if the property has no setter
                    // or Value does not fit its type, and that exception is not caught here or in
                    // CopyTo.
                    propInfo.SetValue(_list[_list.Count - 1], Value, null);
                }
                else
                {
                    // The value read here becomes the object on which the next segment is looked
                    // up; for "A.B.C" it is output.B, whose property C is then written.
                    object obj2 = propInfo.GetValue(_list[i - 1], null);
                    if (obj2 == null)
                    {
                        return false;
                    }
                    _list.Add(obj2);
                }
            }

            // A path with a single segment never enters the loop, so nothing is written and true
            // is still returned.
            return true;
        }

        /// <summary>
        /// 値のコピー
        /// </summary>
        /// <param name="bTo">方向</param>
        /// <param name="table">コピー先・コピー元テーブル</param>
        /// <param name="input">入力オブジェクト</param>
        /// <param name="output">出力オブジェクト</param>
        public void CopyTo(
            bool bTo,
            string[,] table,
            object input,
            object output)
        {
            // Both roots are required up front, because the row loop reflects over both without
            // further null checks.
            if (input == null)
            {
                throw new System.ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new System.ArgumentNullException("output");
            }

            // bTo selects the direction through the table: false reads column 0 from input and
            // writes column 1 of output, true reads column 1 and writes column 0, so one table
            // serves both directions of conversion.
            int nInputCol = 0;
            int nOutputCol = 0;
            if (bTo)
            {
                nInputCol = 1;
            }
            else
            {
                nOutputCol = 1;
            }

            // The table is expected to have two columns: Length counts all cells of the
            // two-dimensional array, so a 5 by 2 table has Length 10 and gives 5 rows.
            for (int row = 0; row < table.Length / 2; row++)
            {
                //コピー元値取得.
                object objA = this.GetTargetObject(table[row, nInputCol], input);
                object objB = null;
                // A row is used only when the first segment of its destination path equals the
                // short type name of output, so one table can hold rows for several message types;
                // for output of a type named X, only rows whose destination path begins with
                // segment X are copied. The source path's first segment is not checked.
                if (output.GetType().Name == table[row, nOutputCol].Split('.')[0])
                {
                    //コピー先値取得.
                    objB = this.GetTargetObject(table[row, nOutputCol], output);

                    // AToB builds a converted copy of the source value into objB; a null source, a
                    // failed creation or an array that cannot be rebuilt returns false, and the
                    // destination property keeps its current value.
                    if (AToB(objA, ref objB))
                    {
                        // SetValue walks the destination path again from output and assigns the
                        // copy to its last property; its false result, for a missing property or a
                        // null intermediate object, is not reported, so such a row is silently
                        // left out.
                        this.SetValue(output, table[row, nOutputCol].Split('.'), objB);
                    }
                }
                else
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// 値のコピー
        /// </summary>
        /// <param name="objA">メッセージオブジェクト1</param>
        /// <param name="objB">メッセージオブジェクト2</param>
        /// <returns>true:成功, false:失敗</returns>
        public bool AToB(object objA, ref object objB)
        {
            //入力オブジェクトの参照判定
            if (objA == null)
            {
                // Nothing to copy: objB is left as the caller passed it, and false tells the
                // caller not to assign it.
                return false;
            }

            //オブジェクト種判定
            if (objA.GetType().IsArray)
            {
                //配列
                ArrayList ar = new ArrayList();
                // Each element is copied on its own; an element that fails to copy is kept as a
                // null slot so indexes and length match the source array.
                foreach (object obj in SeparateObject(objA))
                {
                    object copyobj = null;
                    if (AToB(obj, ref copyobj))
                    {
                        ar.Add(copyobj);
                    }
                    else
                    {
                        ar.Add(null);
                    }
                }
                // The converted elements are packed into an array whose element type is the
                // runtime type of the first non-null converted element. A null result, from an
                // empty array, all elements failing or an element type with no case in
                // ToArrayObject, becomes false.
                objB = ToArrayObject(ar);
                if (objB == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // A fresh object is created under the counterpart name of the source type, so for
                // a library type the copy belongs to the other library; its properties are then
                // filled below.
                objB = InstanceObject(objA.GetType().FullName);
                if (objB == null)
                {
                    return false;
                }

                if (objA.GetType() == null || objB.GetType() == null)
                {
                    return false;
                }

                // Only the short type name is compared. ConvertFullName changes segments 2 and 4
                // but never the last segment, so counterpart types share it; a factory result with
                // a different short name is returned as created, with no properties copied.
                if (objA.GetType().Name == objB.GetType().Name)
                {
                    //文字列が7文字以上かつ先頭がSystemの場合はそのまま返す。
                    if (7 < objA.GetType().FullName.Length && objA.GetType().FullName.Substring(0, 7) == "System.")
                    {
                        // System values such as strings are not rebuilt: the copy is the source
                        // object itself, so a System reference type like NetworkCredential ends up
                        // shared between input and output.
                        objB = objA;
                    }
                    else
                    {
                        // Every public property of the source type is copied through AToB again,
                        // so nested message objects and arrays are converted at every depth.
                        foreach (PropertyInfo info in objA.GetType().GetProperties())
                        {
                            PropertyInfo tmpInfo = objB.GetType().GetProperty(info.Name);

                            // Properties that the target type lacks are skipped, so a member
                            // present only in one library's type is dropped.
                            if (tmpInfo != null)
                            {
                                object tmpObj = tmpInfo.GetValue(objB, null);

                                // The nested copy is assigned only when it succeeds; a null source
                                // property or a failed conversion leaves the target property with
                                // whatever value the factory gave it.
                                if (this.AToB(info.GetValue(objA, null), ref tmpObj))
                                {
                                    tmpInfo.SetValue(objB, tmpObj, null);
                                }
                            }
                        }
                    }
                }
            }

            // True is returned once a target object exists, even when the short names differed and
            // no property was copied.
            return true;
        }
    }
}
