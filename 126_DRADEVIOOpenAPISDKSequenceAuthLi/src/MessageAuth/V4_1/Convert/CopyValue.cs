/*
 * Converts data objects between two parallel class trees. One tree sits under the
 * MessageAuth4_1Library header and the other under the SequenceAuthLibrary header, and their full
 * type names differ only in the third dotted segment and, for per-message namespaces, in the
 * fifth. The constructor fills a list of namespace name pairs once, and the name conversion uses
 * that list and the two header constants to turn a full type name into its counterpart. CopyTo
 * walks a two-column table of dotted property paths, reads each source value by reflection, and
 * lets AToB build a counterpart recursively: arrays element by element, other objects property by
 * property. Each result is then written back along the target path. Creating counterparts and
 * splitting non-System arrays are handed to Create and Separate on an Instance object.
 */
#region Using Directives
using System;
using System.Collections;
#endregion

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_1.Convert
{
    /// <summary>
    /// 値を相互に移送するクラスです。
    /// </summary>
    internal class CopyValue
    {
        #region private定数

        /// <summary>メッセージクラスのインスタンスを生成するときに使用されます</summary>
        private const string MESSAGE_HEADER = "MessageAuth4_1Library";
        /// <summary>シーケンスクラスのインスタンスを生成するときに使用されます</summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        #endregion

        #region privateフィールド

        /// <summary>名前空間のキー</summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();
        #endregion

        #region public メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CopyValue()
        {
            // アプリリクエストネームスペース生成
            AddAppReqNameSpaceKey("UserLogout");
            // Each name yields two pairs, one for the request and one for the response. For
            // example, "NotifyAuthenticate" maps "ReqNotifyAuthenticateNS" to
            // "AppReqExtNotifyAuthenticateNS" and "ResNotifyAuthenticateNS" to
            // "AppResExtNotifyAuthenticateNS".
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
            // Only names registered in this constructor can have their namespace segment swapped.
            // A type under an unregistered namespace keeps its fifth segment and only its header
            // changes, so its counterpart must exist under the same namespace name in the other
            // library.
            AddAppReqNameSpaceKey("SetJobReceiptState");

            // デバイスリクエストネームスペース生成
            AddDevReqNameSpaceKey("Authenticate");
            // Device request names produce the same "Req"/"Res" Key1 strings as the application
            // ones but map them to "DevReqExt"/"DevResExt". If one name were registered through
            // both helpers, the pair added first here would win, because the lookup stops at the
            // first match in list order.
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
            // To support a new per-message namespace, add its name here with the helper that
            // matches its direction. The list is filled only in this constructor and is not
            // changed afterwards by the code here.
            AddDevReqNameSpaceKey("NotifyScreenData");

            // デバイスレポートネームスペース生成
            AddDevRptNameSpaceKey("Disconnect");
            // These names are registered on the report side only. A type under "RptJobStatusNS"
            // therefore converts, while a segment such as "ReqJobStatusNS" would be left
            // unchanged.
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");

            // その他
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }

        #endregion
        #region private メソッド

        /// <summary>
        /// 渡されたフルネームのヘッダー部分を入れ替えたフルネームを生成し返します。
        /// </summary>
        /// <param name="s">フルネーム</param>
        /// <returns>生成したフル―ネーム</returns>
        private string ConvertFullName(string s)
        {
            // Splits a full type name at every dot. Index 2 holds the library header and index 4
            // holds the per-message namespace. For example,
            // "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.Destination"
            // gives six parts, which become
            // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination".
            string[] name = s.Split(new char[] { '.' });
            // Index 2 is touched only when there are at least four segments. A short name such as
            // "System.Int32" has two segments and comes back unchanged, which lets system type
            // names pass through InstanceObject without harm.
            if (3 < name.Length)
            {
                // The header swap works in both directions, so converting a name and then
                // converting the result gives back the original. A header that matches neither
                // constant is left as it is.
                if (name[2].Equals(CopyValue.MESSAGE_HEADER))
                {
                    name[2] = CopyValue.SEQUENCE_HEADER;
                }
                else if (name[2].Equals(CopyValue.SEQUENCE_HEADER))
                {
                    name[2] = CopyValue.MESSAGE_HEADER;
                }
            }

            // Index 4 is compared only when there are at least six segments. This means the
            // namespace segment is never the last one, which is the class name itself.
            if (5 < name.Length)
            {
                // This is a linear search in insertion order. A segment equal to a Key1 becomes
                // its Key2 and the reverse, while a segment matching no pair, such as "ControlNS"
                // in a Common type name, stays put.
                foreach (KeyPair pair in m_NameSpaceKeyList)
                {
                    if (pair.Key1.Equals(name[4]))
                    {
                        name[4] = pair.Key2;
                        // Breaking here ends the search, so the segment is rewritten at most once
                        // per call.
                        break;
                    }
                    else if (pair.Key2.Equals(name[4]))
                    {
                        name[4] = pair.Key1;
                        break;
                    }
                }
            }

            // 文字列を再構築
            System.Text.StringBuilder ret = new System.Text.StringBuilder();
            // Rejoins the segments with a dot before every segment except the first. The segment
            // count never changes, so only the header and namespace segments can differ from the
            // input.
            for (int cnt = 0; cnt < name.Length; cnt++)
            {
                if (0<cnt)
                {
                    ret.Append(".");
                }
                ret.Append(name[cnt]);
            }
            return ret.ToString();
        }

        /// <summary>
        /// アプリリクエストネームスペースのキー対を生成します。
        /// </summary>
        /// <param name="name">名前</param>
        private void AddAppReqNameSpaceKey(string name)
        {
            // The Key1 side uses the short "Req" prefix and the Key2 side the "AppReqExt" prefix,
            // both ending in "NS", so a pair matches the fifth segment of a type name exactly. For
            // example, "Reboot" gives ("ReqRebootNS", "AppReqExtRebootNS").
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            // The response pair is added right after its request pair. For example, "Reboot" gives
            // ("ResRebootNS", "AppResExtRebootNS").
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// デバイスリクエストネームスペースのキー対を生成します。
        /// </summary>
        /// <param name="name">名前</param>
        private void AddDevReqNameSpaceKey(string name)
        {
            // This has the same shape as the application helper, with "DevReqExt"/"DevResExt" on
            // the Key2 side. For example, "GetData" gives ("ReqGetDataNS", "DevReqExtGetDataNS")
            // and ("ResGetDataNS", "DevResExtGetDataNS"). The second pair covers the MessageButton
            // types that ToArrayObject handles.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// デバイスレポートネームスペースのキー対を生成します。
        /// </summary>
        /// <param name="name">名前</param>
        private void AddDevRptNameSpaceKey(string name)
        {
            // Reports have no response side, so a single pair is added with the "Rpt" and
            // "DevRptExt" prefixes.
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        /// <summary>
        /// ArrayListからArrayを生成します。
        /// </summary>
        /// <param name="ar">ArrayList</param>
        /// <returns>生成した配列</returns>
        private object ToArrayObject(ArrayList ar){
            // 引数チェック
            if (ar == null)
            {
                // A null list gives null, which AToB treats as a failed array copy.
                return null;
            }
            // 要素数チェック
            if (0 < ar.Count)
            {
                // 先頭型取得
                object objHead = null;
                // The element type is taken from the first non-null entry, because AToB stores
                // null for elements it could not convert. For a list [null, Selection, null], the
                // head is the Selection at index 1 and the result is a Selection array of length
                // three with both nulls kept in place.
                for (int cnt = 0; cnt < ar.Count; cnt++)
                {
                    if (ar[cnt] != null)
                    {
                        objHead = ar[cnt];
                        break;
                    }
                }
                // When every entry is null no element type can be chosen, so null is returned and
                // the calling AToB reports failure.
                if (objHead == null)
                {
                    return null;
                }
                // 配列生成
                switch (objHead.GetType().FullName)
                {
                    // Each case builds an array typed exactly as the head's runtime type and casts
                    // every entry into it. A null entry casts to null, but an entry of a different
                    // class throws InvalidCastException, so all converted elements must share the
                    // head's type.
                    case "System.String":
                        string[] str = new string[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            // Strings need their own case because AToB hands back the source
                            // string itself for each element. A string array therefore comes back
                            // as a new string[] holding the same string references.
                            str[cnt] = (string)ar[cnt];
                        }
                        return str;
                    // Cases come in pairs, one per library, because the elements AToB produces
                    // belong to the counterpart library of the source array. A type not listed
                    // here falls out of the switch and yields null, which makes the whole array
                    // copy fail.
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ControlNS.Selection":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ControlNS.Selection[] objMessageNSSelection = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ControlNS.Selection[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSSelection[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ControlNS.Selection)ar[cnt];
                        }
                        return objMessageNSSelection;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.LinkButtonNS.LinkButton":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.LinkButtonNS.LinkButton[] objMessageNSLinkButton = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSLinkButton[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.LinkButtonNS.LinkButton)ar[cnt];
                        }
                        return objMessageNSLinkButton;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.SelectionDataNS.Selection[] objMessageNSSelectionData = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSSelectionData[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.SelectionDataNS.Selection)ar[cnt];
                        }
                        return objMessageNSSelectionData;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ValueListListNS.ValueList":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ValueListListNS.ValueList[] objMessageNSValueList = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSValueList[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ValueListListNS.ValueList)ar[cnt];
                        }
                        return objMessageNSValueList;
                    // The SequenceAuthLibrary variants sit under the same Common sub-namespaces as
                    // the MessageAuth4_1Library ones. This matches the name conversion, which
                    // changes only the header for Common-based names.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] objSequenceNSSelection = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSSelection[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[cnt];
                        }
                        return objSequenceNSSelection;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] objSequenceNSLinkButton = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSLinkButton[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[cnt];
                        }
                        return objSequenceNSLinkButton;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] objSequenceNSSelectionData = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSSelectionData[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[cnt];
                        }
                        return objSequenceNSSelectionData;
                    // StatusErrorInfo lives directly under IF rather than IF.Common. Its fifth
                    // segment is the class name, so the namespace lookup never reaches it and only
                    // the header is swapped.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] objSequenceNSStatusErrorInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSStatusErrorInfo[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[cnt];
                        }
                        return objSequenceNSStatusErrorInfo;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] objSequenceNSValueList = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSValueList[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[cnt];
                        }
                        return objSequenceNSValueList;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] objSequenceNSControl = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSControl[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[cnt];
                        }
                        return objSequenceNSControl;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ControlNS.Control":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ControlNS.Control[] objMessageNSControl = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ControlNS.Control[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSControl[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ControlNS.Control)ar[cnt];
                        }
                        return objMessageNSControl;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.StatusInfoNS.StatusErrorInfo[] objMessageNSStatusErrorInfo = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSStatusErrorInfo[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.StatusInfoNS.StatusErrorInfo)ar[cnt];
                        }
                        return objMessageNSStatusErrorInfo;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] objSequenceNSAuthenticationDevice = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSAuthenticationDevice[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[cnt];
                        }
                        return objSequenceNSAuthenticationDevice;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] objMessageNSAuthenticationDevice = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSAuthenticationDevice[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[cnt];
                        }
                        return objMessageNSAuthenticationDevice;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] objSequenceNSAuthenticationServerInformation = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSAuthenticationServerInformation[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[cnt];
                        }
                        return objSequenceNSAuthenticationServerInformation;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] objMessageNSAuthenticationServerInformation = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSAuthenticationServerInformation[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[cnt];
                        }
                        return objMessageNSAuthenticationServerInformation;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] objSequenceNSInterpreterInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSInterpreterInfo[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[cnt];
                        }
                        return objSequenceNSInterpreterInfo;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] objMessageNSInterpreterInfo = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSInterpreterInfo[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[cnt];
                        }
                        return objMessageNSInterpreterInfo;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] objSequenceNSRawPortInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSRawPortInfo[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[cnt];
                        }
                        return objSequenceNSRawPortInfo;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] objMessageNSRawPortInfo = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSRawPortInfo[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[cnt];
                        }
                        return objMessageNSRawPortInfo;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] objSequenceNSQueue = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSQueue[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[cnt];
                        }
                        return objSequenceNSQueue;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.Queue[] objMessageNSQueue = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSQueue[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.Queue)ar[cnt];
                        }
                        return objMessageNSQueue;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] objSequenceNSPrinterUri = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSPrinterUri[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[cnt];
                        }
                        return objSequenceNSPrinterUri;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] objMessageNSPrinterUri = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSPrinterUri[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[cnt];
                        }
                        return objMessageNSPrinterUri;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] objSequenceNSOperation = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSOperation[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[cnt];
                        }
                        return objSequenceNSOperation;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.Operation[] objMessageNSOperation = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSOperation[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.PrintFunctionInformationNS.Operation)ar[cnt];
                        }
                        return objMessageNSOperation;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] objSequenceNSShortCut = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSShortCut[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[cnt];
                        }
                        return objSequenceNSShortCut;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ShortCutListNS.ShortCut[] objMessageNSShortCut = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSShortCut[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ShortCutListNS.ShortCut)ar[cnt];
                        }
                        return objMessageNSShortCut;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] objSequenceNSDocumentCharge = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSDocumentCharge[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[cnt];
                        }
                        return objSequenceNSDocumentCharge;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.DocumentChargeListNS.DocumentCharge[] objMessageNSDocumentCharge = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSDocumentCharge[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[cnt];
                        }
                        return objMessageNSDocumentCharge;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] objSequenceNSSpecialAddressAccount = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSSpecialAddressAccount[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[cnt];
                        }
                        return objSequenceNSSpecialAddressAccount;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] objMessageNSSpecialAddressAccount = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSSpecialAddressAccount[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[cnt];
                        }
                        return objMessageNSSpecialAddressAccount;
                    // Types in per-message namespaces also differ in the fifth segment:
                    // ReqNotifyCounterNS on this side and DevReqExtNotifyCounterNS on the other.
                    // This is the pair the constructor registers for NotifyCounter.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] objSequenceNSSpecialScanAddressCharge = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSSpecialScanAddressCharge[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[cnt];
                        }
                        return objSequenceNSSpecialScanAddressCharge;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] objMessageNSSpecialScanAddressCharge = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSSpecialScanAddressCharge[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[cnt];
                        }
                        return objMessageNSSpecialScanAddressCharge;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[] objSequenceNSSpecialPrintAddressCharge = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSSpecialPrintAddressCharge[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge)ar[cnt];
                        }
                        return objSequenceNSSpecialPrintAddressCharge;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[] objMessageNSSpecialPrintAddressCharge = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSSpecialPrintAddressCharge[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge)ar[cnt];
                        }
                        return objMessageNSSpecialPrintAddressCharge;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] objSequenceNSDestination = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSDestination[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[cnt];
                        }
                        return objSequenceNSDestination;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.Destination[] objMessageNSDestination = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSDestination[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.Destination)ar[cnt];
                        }
                        return objMessageNSDestination;
                    // These are the types covered by the ResGetDataNS / DevResExtGetDataNS pair,
                    // following the same per-message rule as the NotifyCounter cases above.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] objSequenceNSMessageButton = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSMessageButton[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[cnt];
                        }
                        return objSequenceNSMessageButton;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetDataNS.MessageButton[] objMessageNSMessageButton = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSMessageButton[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetDataNS.MessageButton)ar[cnt];
                        }
                        return objMessageNSMessageButton;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] objSequenceNSScanDocumentAccount = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSScanDocumentAccount[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[cnt];
                        }
                        return objSequenceNSScanDocumentAccount;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AccountMapNS.ScanDocumentAccount[] objMessageNSScanDocumentAccount = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSScanDocumentAccount[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[cnt];
                        }
                        return objMessageNSScanDocumentAccount;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] objSequenceNSDocumentAccount = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSDocumentAccount[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[cnt];
                        }
                        return objSequenceNSDocumentAccount;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.DocumentAccountListNS.DocumentAccount[] objMessageNSDocumentAccount = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSDocumentAccount[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[cnt];
                        }
                        return objMessageNSDocumentAccount;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] objSequenceNSFaxDocument = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSFaxDocument[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[cnt];
                        }
                        return objSequenceNSFaxDocument;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] objMessageNSFaxDocument = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSFaxDocument[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[cnt];
                        }
                        return objMessageNSFaxDocument;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] objSequenceNSMediaInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSMediaInfo[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[cnt];
                        }
                        return objSequenceNSMediaInfo;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.MediaInfoNS.MediaInfo[] objMessageNSMediaInfo = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSMediaInfo[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.MediaInfoNS.MediaInfo)ar[cnt];
                        }
                        return objMessageNSMediaInfo;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] objSequenceNSFaxMap = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSFaxMap[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[cnt];
                        }
                        return objSequenceNSFaxMap;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AccountMapNS.FaxMap[] objMessageNSFaxMap = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSFaxMap[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AccountMapNS.FaxMap)ar[cnt];
                        }
                        return objMessageNSFaxMap;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] objSequenceNSFaxDocumentAccount = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSFaxDocumentAccount[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[cnt];
                        }
                        return objSequenceNSFaxDocumentAccount;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AccountMapNS.FaxDocumentAccount[] objMessageNSFaxDocumentAccount = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSFaxDocumentAccount[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[cnt];
                        }
                        return objMessageNSFaxDocumentAccount;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] objSequenceNSScanDocumentCharge = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSScanDocumentCharge[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[cnt];
                        }
                        return objSequenceNSScanDocumentCharge;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] objMessageNSScanDocumentCharge = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSScanDocumentCharge[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[cnt];
                        }
                        return objMessageNSScanDocumentCharge;
                    // A new array element type needs both its library variants added here. Without
                    // them, arrays of that type always come back null and the property is not
                    // written.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] objSequenceNSGeneralDocumentAccount = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objSequenceNSGeneralDocumentAccount[cnt] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[cnt];
                        }
                        return objSequenceNSGeneralDocumentAccount;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] objMessageNSGeneralDocumentAccount = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int cnt = 0; cnt < ar.Count; cnt++)
                        {
                            objMessageNSGeneralDocumentAccount[cnt] = (DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[cnt];
                        }
                        return objMessageNSGeneralDocumentAccount;
                }
            }
            // This is reached for an empty list and for a head type that no case matches.
            return null;
        }

        /// <summary>
        /// 指定したフルパスのオブジェクトを返す
        /// </summary>
        /// <param name="target"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        private object GetTargetObject(string target, object obj)
        {
            // Walks a dotted path from obj by reading public properties through reflection,
            // skipping segment 0, which names the root class. For
            // "InfoClass.Name.Request.Header.TransactionID", it reads Name from obj, Request from
            // that value, then Header and then TransactionID.
            ArrayList objList = new ArrayList();
            string[] ss = target.Split(new char[] { '.' });
            objList.Add(obj);
            // A path with a single segment never enters the loop and returns obj itself.
            for (int i = 1; i < ss.Length; i++)
            {
                // パス取得
                System.Reflection.PropertyInfo pi = objList[i - 1].GetType().GetProperty(ss[i]);
                // A segment that names no public property on the current object ends the walk with
                // null.
                if (pi == null)
                {
                    return null;
                }
                // 次の階層のオブジェクトを取得
                object nextObj = pi.GetValue(objList[i - 1], null);
                // A null value at any step, including the final one, also returns null, so callers
                // cannot tell a null leaf from a broken path.
                if (nextObj == null)
                {
                    return null;
                }
                objList.Add(nextObj);
            }
            // After a full walk, objList holds obj followed by one value per remaining segment, so
            // the last entry is the value of the final property.
            return objList[objList.Count - 1];
        }
        /// <summary>
        /// 指定したフルネームのメッセージクラスをインスタンス化し返します。
        /// </summary>
        /// <param name="typeName">"DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ControlNS.Selection"のようなインスタンス名</param>
        /// <returns>生成したインスタンス</returns>
        private object InstanceObject(string typeName)
        {
            // Two system types are built here directly, without any library factory. Other system
            // types still go to the MessageAuth4_1Library Instance below.
            if (typeName == "System.String")
            {
                // The empty string is only a placeholder: AToB replaces it with the source string
                // because String sits in the System namespace.
                return "";
            }
            else if (typeName == "System.Net.NetworkCredential")
            {
                return new System.Net.NetworkCredential();
            }
            // 対象のクラスが違うライブラリでも正常に返る
            if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_1Library"))
            {
                // A MessageAuth4_1Library name is first converted to its SequenceAuthLibrary
                // counterpart and then passed to Create on the Instance type in scope. For
                // example,
                // "DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ControlNS.Selection" is
                // requested as
                // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection".
                Instance instance = new Instance();
                return instance.Create(ConvertFullName(typeName));
            }
            else
            {
                // Any other name goes to the MessageAuth4_1Library Instance after conversion,
                // including SequenceAuthLibrary names and system types such as System.Int32, whose
                // name passes through unchanged. The test is a substring search, so the library
                // name anywhere in the string selects the first branch.
                DRADEVIO.OpenAPISDK.MessageAuth4_1Library.Instance instance = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.Instance();
                return instance.Create(ConvertFullName(typeName));
            }
        }

        /// <summary>
        /// メッセージクラスの配列を要素ごとに配列に分割し返します
        /// </summary>
        /// <param name="obj">分割するオブジェクト</param>
        /// <returns>生成したオブジェクト</returns>
        private object[] SeparateObject(object obj)
        {
            // A null source gives null. AToB calls this only with a non-null array.
            if (obj == null)
            {
                return null;
            }
            // Arrays of system types, whose FullName starts with "System." (for example
            // "System.String[]"), are cast straight to object[]. The length test keeps Substring
            // from throwing on names shorter than seven characters.
            if (7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                return (object[])obj;
            }
            else 
            {
            	// 対象のクラスが違うライブラリでも正常に返る
                if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_1Library"))
                {
                    // Arrays of MessageAuth4_1Library types go to the Instance type in scope and
                    // all others to the MessageAuth4_1Library Instance, the same split
                    // InstanceObject uses. Whatever Separate returns is passed back unchanged.
                    Instance instance = new Instance();
                    return instance.Separate(obj);
                }
                else
                {
                    DRADEVIO.OpenAPISDK.MessageAuth4_1Library.Instance instance = new DRADEVIO.OpenAPISDK.MessageAuth4_1Library.Instance();
                    return instance.Separate(obj);
                }
            }
        }

        /// <summary>
        /// 指定したオブジェクトのプロパティに値を設定します。
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <param name="str">"InfoClass.Name.Request.Header.TransactionID"のような .(ドット)区切りのプロパティの文字列</param>
        /// <param name="Value">設定する値</param>
        /// <returns>成功したか(true)、失敗したか(false)</returns>
        private bool SetValue(object obj, string[] str, object Value)
        {
            // Walks str the same way as GetTargetObject, skipping str[0], but on the final segment
            // it assigns Value instead of reading it. objList grows by one object per step, so at
            // the last step objList[objList.Count - 1] is the same object as objList[i - 1].
            ArrayList objList = new ArrayList();
            // 先頭の値を退避
            objList.Add(obj);
            System.Reflection.PropertyInfo pi = null;
            // With a single-segment path the loop does not run, and the method returns true
            // without assigning anything.
            for(int i=1;i<str.Length;i++)
            {
                // パス取得
                pi = objList[i-1].GetType().GetProperty(str[i]);
                // A missing property returns false at any depth. Nothing has been written yet at
                // that point, because the only write happens on the last segment.
                if (pi == null)
                {
                    return false;
                }
                // Reflection throws, rather than this method returning false, if the last property
                // has no setter or Value does not fit its type.
                if (i + 1 == str.Length)
                {
                    // 最後のプロパティ名なら値を設定
                    pi.SetValue(objList[objList.Count - 1], Value, null);
                }
                else
                {
                    // 次の階層のオブジェクトを取得
                    object nextObj = pi.GetValue(objList[i - 1], null);
                    // A null intermediate object stops the write with false; missing levels are
                    // never created.
                    if (nextObj == null)
                    {
                        return false;
                    }
                    objList.Add(nextObj);
                }
            }
            // True means every segment resolved and the final setter ran.
            return true;
        }

        #endregion

        #region public メソッド

        /// <summary>
        /// 変換元から変換先に値を移送します。
        /// </summary>
        /// <param name="bTo">移動方向</param>
        /// <param name="table">値の対応テーブル</param>
        /// <param name="input">変換元</param>
        /// <param name="output">変換先</param>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            // 引数チェック
            if (input == null)
            {
                // Both roots must be non-null. The table is not checked, so a null table throws
                // when its Length is read below.
                throw new ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            // Chooses the table columns. With bTo true, values flow from column 1 into column 0;
            // otherwise they flow from column 0 into column 1.
            int nIn = 0;
            int nOut = 0;
            if (bTo)
            {
                nIn = 1;
            }
            else
            {
                nOut = 1;
            }

            // 配列型中すべてコピー
            for (int i = 0; i < (table.Length / 2); i++)
            {
                // 変換前の値を取得
                object objInput = GetTargetObject(table[i, nIn], input);
                // table.Length counts every cell of the two-column array, so Length / 2 is the row
                // count: a five-row table has Length 10 and the loop runs i = 0 to 4. A source
                // path that cannot be resolved gives a null objInput, so AToB returns false and
                // that row writes nothing.
                object objOutput = null;

                // 変換した値を格納する変換先の値を取得
                if (output.GetType().Name == table[i, nOut].Split(new char[] { '.' })[0])
                {
                    // A row is applied only when the first segment of its target path equals
                    // output's short class name. One table can therefore hold rows for several
                    // root classes, and each call uses only the rows for its own output. The
                    // current target value is read first, but a successful AToB always replaces
                    // objOutput with a newly built object.
                    objOutput = GetTargetObject(table[i, nOut], output);
                    // コピー
                    if (AToB(objInput, ref objOutput))
                    {
                        // SetValue's boolean result is discarded, so a target path that cannot be
                        // walked leaves output unchanged for that row and the loop moves on.
                        SetValue(output , table[i, nOut].Split(new char[] { '.' }), objOutput);
                    }
                }
            }
        }

        /// <summary>
        /// 入力対象の値（メッセージクラスが保存する値）から出力対象の値（シーケンスクラスが保存する値）にクラス単にコピーります。
        /// </summary>
        /// <param name="objA">入力値</param>
        /// <param name="objB">出力値</param>
        /// <returns>成功したか(true)、失敗したか(false)</returns>
        public bool AToB(object objA, ref object objB)
        {
            // 引数チェック
            if (objA == null) return false;

            // A null input returns false and leaves objB as it was passed in. An array is split
            // into elements, each element is converted by a recursive call, and ToArrayObject
            // reassembles the results into an array typed after the first converted element.
            if (objA.GetType().IsArray)
            {
                // 配列型
                // 生成先のインスタンスを保持するArrayListを生成
                ArrayList alDst = new ArrayList();
                // 生成元の値を要素ごとに切り離した値を保持する配列を生成
                object[] aObjSrc = SeparateObject(objA);
                // 要素数分AToBを繰り返す
                foreach(object obj in aObjSrc)
                {
                    // 生成先のインスタンスを格納 
                    object objDst = null;
                    // An element that fails to convert becomes a null slot instead of being
                    // dropped, so the result keeps the source length. For three elements with a
                    // null in the middle, the output also has three slots with the middle one
                    // null.
                    if(AToB(obj,ref objDst))
                    {
                        // 成功したらデータを格納
                        alDst.Add(objDst);
                    }
                    else
                    {
                        // 失敗したらnullを入れておく
                        alDst.Add(null);
                    }
                }
                // ArrayList型を配列にして保管
                objB = ToArrayObject(alDst);
                // The array copy fails when every element failed or when the element type has no
                // case in ToArrayObject.
                if (objB == null)
                {
                    return false;
                }
            }
            else
            {
                // フォーマット型
                objB = InstanceObject(objA.GetType().FullName);
                // For a single object, a counterpart is requested under objA's converted full
                // name, so the new object comes from the other library's class tree. A null from
                // creation counts as failure.
                if (objB == null)
                {
                    return false;
                }

                // 必要なデータが取得できているか判定
                if (objA.GetType() == null || objB.GetType() == null)
                {
                    return false;
                }

                // The short names must match, for example Selection on both sides. If they differ,
                // objB keeps the fresh instance with nothing copied and the method still returns
                // true.
                if (objA.GetType().Name == objB.GetType().Name)
                {
                    // Types in the System namespace are not copied member by member: objB is given
                    // objA itself, and the fresh instance, such as the empty string from
                    // InstanceObject, is discarded.
                    if (7 < objA.GetType().FullName.Length &&
                        objA.GetType().FullName.Substring(0, 7) == "System.")
                    {
                        // System以下はコピーにする
                        objB = objA;
                        return true;
                    }

                    // 要素を全取得
                    System.Reflection.PropertyInfo[] piA = objA.GetType().GetProperties();
                    // 要素ごとに値取得テスト
                    foreach (System.Reflection.PropertyInfo pA in piA)
                    {
                        // Each public property of objA is matched by name on objB, and properties
                        // that objB lacks are skipped.
                        System.Reflection.PropertyInfo pB = objB.GetType().GetProperty(pA.Name);
                        if (pB != null)
                        {
                            // The current value of objB's property is passed in, but a successful
                            // recursive call always assigns its own result to chgVal. The value
                            // written therefore comes from objA's side.
                            object chgVal = pB.GetValue(objB, null);
                            // Recursion handles nested data, so a property holding another message
                            // object or an array goes through the same branches and the whole tree
                            // is rebuilt level by level. A null source value, or a copy that
                            // fails, leaves objB's property as the fresh instance set it.
                            if (AToB(pA.GetValue(objA, null), ref chgVal))
                            {
                                // The rebuilt value is attached only after its own subtree is
                                // complete. A property without a setter makes reflection throw
                                // here.
                                pB.SetValue(objB, chgVal, null);
                            }
                        }
                    }
                }
            }
            // Reached after an array copy that produced an array, and after any non-array path
            // that did not fail earlier, including the short-name mismatch case.
            return true;
        }
        #endregion
    }
}
