/*
 * Copies data by reflection between matching interface objects of SequenceAuthLibrary and
 * MessageAuth4_5Library, whose type names differ in the library segment and, for message
 * namespaces, in the fourth segment. CopyTo walks a two-column table of dotted property paths: it
 * reads each source value with GetTargetObject, converts it with AToB and writes the result with
 * SetValue. AToB recurses through arrays and public properties. It gets new objects from
 * InstanceObject, which renames the type with ConvertFullName, and it splits arrays with
 * SeparateObject and rebuilds them as typed arrays with ToArrayObject. The only shared state is
 * m_NameSpaceKeyList, which the constructor fills once and ConvertFullName reads on every rename.
 */
using System;
using System.Collections;
using System.Reflection;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ControlNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.LinkButtonNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SelectionDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ValueListListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ControlNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.StatusInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AuthenticationDeviceNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AuthenticationInformationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ShortCutListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.DocumentChargeListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SpecialAddressAccountListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.DocumentAccountListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.MediaInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.GeneralDocumentAccountListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.LinkButtonNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SelectionDataNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    /// <summary>
    /// フィールド値コピークラス
    /// </summary>
    internal class CopyValue
    {

        // message api名前空間
        private const string MESSAGE_HEADER = "MessageAuth4_5Library";

        // シーケンス名前空間
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        // 名前空間比較リスト
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CopyValue()
        {
            // APP <-> Auth
            AddAppReqNameSpaceKey("UserLogout");
            // Each App call adds two KeyPairs: ReqXNS with AppReqExtXNS, and ResXNS with
            // AppResExtXNS, where X is the message name. For UserLogout that gives ReqUserLogoutNS
            // with AppReqExtUserLogoutNS, and ResUserLogoutNS with AppResExtUserLogoutNS.
            // ConvertFullName uses exact string equality, so keys such as ReqConfirmNS and
            // ReqConfirmSettingNS stay distinct even though one name starts with the other.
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
            

            // Dev calls follow the same two-pair pattern with DevReqExt and DevResExt. The using
            // lines show the result: SequenceAuthLibrary.IF.ReqNotifyCounterNS pairs with
            // MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS, and ResGetDataNS pairs with
            // DevResExtGetDataNS. A name registered both here and in the App block would map by
            // whichever pair was added first, because ConvertFullName stops at the first match.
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

            // Reports add a single pair each, RptXNS with DevRptExtXNS, and have no Res form. For
            // example, RptJobStatusNS pairs with DevRptExtJobStatusNS.
            AddDevRptNameSpaceKey("Disconnect");
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");


            // None of the helpers can produce this pair, because DeviceInfoNS has no Req/Res/Rpt
            // prefix and its partner AppResExtGetDeviceInfoNS does not mirror it. It is added
            // last, so an earlier pair with an equal key would take precedence over it.
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
            
        }

        /// <summary>
        /// FullNameの変更
        /// </summary>
        /// <param name="s">変更対象文字</param>
        /// <returns>置換後文字列</returns>
        private String ConvertFullName(string s)
        {
            // 置換
            string[] strSep = s.Split('.');

            // ライブラリ名の変更を行う
            if (strSep.Length > 3)
            {
                // Split cuts on every dot and keeps empty segments, so a name with n dots gives
                // n+1 segments. The library segment is index 2, and it is only touched when there
                // are at least four segments. A name such as System.String has two segments and
                // passes through unchanged, as does a segment 2 that is neither library name.
                // Example: DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ControlNS.Selection
                // becomes DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection,
                // with Common left as it is.
                if (strSep[2].Equals(MESSAGE_HEADER))
                {
                    // Message-side name is turned into the sequence-side name.
                    strSep[2] = SEQUENCE_HEADER;
                }
                else if (strSep[2].Equals(SEQUENCE_HEADER))
                {
                    // Sequence-side name is turned into the message-side name. Because this is an
                    // else-if, a name is swapped at most once per call, so ConvertFullName applied
                    // twice gives back the original library segment.
                    strSep[2] = MESSAGE_HEADER;
                }
            }

            // 要素数が5より多い場合は名前空間の置き換えを行う
            if (strSep.Length > 5)
            {
                // The first pair that matches segment 4 wins, in either direction, and the loop
                // stops there. Keys added twice, such as ChangeScreen, therefore have no further
                // effect. Segments not in the list, such as Common, stay as they are. Example:
                // DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton has 6
                // segments and becomes
                // DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetDataNS.MessageButton.
                foreach (KeyPair keyPair in m_NameSpaceKeyList)
                {
                    // 名前空間置換
                    if (keyPair.Key1.Equals(strSep[4]))
                    {
                        // Key1 matched, so the segment takes the Key2 form. The break keeps later
                        // pairs from testing the rewritten segment, which could otherwise match
                        // the reverse entry and flip it back.
                        strSep[4] = keyPair.Key2;
                        break;
                    }
                    else if (keyPair.Key2.Equals(strSep[4]))
                    {
                        // Key2 matched, so the segment takes the Key1 form. This reverse branch
                        // lets one table serve both directions of conversion.
                        strSep[4] = keyPair.Key1;
                        break;
                    }
                }
            }

            // 置換後文字列作成
            System.Text.StringBuilder buff = new System.Text.StringBuilder();
            // Rejoins the segments with single dots. Because Split kept empty segments, the output
            // has exactly as many dots as the input, and only segments 2 and 4 can differ.
            for (int i = 0; i < strSep.Length; i++)
            {
                if (i != 0)
                {
                    buff.Append(".");
                }
                buff.Append(strSep[i]);
            }
            // The caller passes this converted name to an Instance factory's Create in
            // InstanceObject.
            return buff.ToString();
        }

        /// <summary>
        /// AppReqの名前空間変更キーを追加
        /// </summary>
        /// <param name="name">Message名</param>
        private void AddAppReqNameSpaceKey(String name)
        {
            // リクエストの追加
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));

            // レスポンスの追加
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// DevReqの名前空間変更キーを追加
        /// </summary>
        /// <param name="name">Message名</param>
        private void AddDevReqNameSpaceKey(String name)
        {
            // リクエストの追加
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));

            // レスポンスの追加
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// DevRptの名前空間変更キーを追加
        /// </summary>
        /// <param name="name">Message名</param>
        private void AddDevRptNameSpaceKey(String name)
        {
            // レポートの追加
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        /// <summary>
        /// ArrayListからObjectの配列に変換する
        /// </summary>
        /// <param name="ar">変換元リスト</param>
        private Object ToArrayObject(ArrayList ar)
        {
            // A null list gives null, which a caller treats like any other failed array rebuild.
            if (ar == null)
            {
                return null;
            }

            // An empty list skips to the final return null, so an empty source array is never
            // rebuilt. AToB then returns false, and CopyTo leaves the destination property as it
            // was.
            if (ar.Count > 0)
            {
                Object obj = null;
                // The element type is taken from the first non-null entry, because AToB stores
                // null for elements whose conversion failed. Example: for the entries null, a
                // Selection and null, index 1 decides the type.
                for (int i = 0; i < ar.Count; i++)
                {
                    if (ar[i] != null)
                    {
                        obj = ar[i];
                        break;
                    }
                }

                // When every entry is null, no element type can be known and the rebuild fails.
                if (obj == null)
                {
                    return null;
                }

                // The switch uses the runtime full name of that first entry, not a declared type.
                // Every other non-null entry must therefore have exactly the same type, or its
                // cast throws InvalidCastException. Null entries cast without error and stay null
                // at their index. The result has ar.Count slots in the original order.
                switch (obj.GetType().FullName)
                {
                    // Strings reach here unchanged, because AToB passes System values through as
                    // they are. A string array is therefore rebuilt as a string[] of the same
                    // length.
                    case "System.String":
                        string[] objsa1 = new string[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa1[j] = (String)ar[j]; } return objsa1;
                    // Each case creates an array of length ar.Count for one element type and casts
                    // entry j into slot j. Every element type appears once for each library,
                    // because AToB produces the elements in whichever library is the opposite of
                    // the source.
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ControlNS.Selection":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ControlNS.Selection[] objsa2 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ControlNS.Selection[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa2[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ControlNS.Selection)ar[j]; } return objsa2;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.LinkButtonNS.LinkButton":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.LinkButtonNS.LinkButton[] objsa3 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa3[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.LinkButtonNS.LinkButton)ar[j]; } return objsa3;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SelectionDataNS.Selection[] objsa4 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa4[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SelectionDataNS.Selection)ar[j]; } return objsa4;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ValueListListNS.ValueList":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ValueListListNS.ValueList[] objsa5 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa5[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ValueListListNS.ValueList)ar[j]; } return objsa5;
                    // Sequence-side element types. If an element type is listed on neither side,
                    // the switch falls through to return null, and the whole array fails to copy.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] objsb1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb1[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[j]; } return objsb1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] objsb2 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb2[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[j]; } return objsb2;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] objsb3 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb3[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[j]; } return objsb3;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] objsb4 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb4[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[j]; } return objsb4;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] objsb5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb5[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[j]; } return objsb5;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] objsb6 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb6[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[j]; } return objsb6;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ControlNS.Control":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ControlNS.Control[] objsa6 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ControlNS.Control[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa6[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ControlNS.Control)ar[j]; } return objsa6;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.StatusInfoNS.StatusErrorInfo[] objsa7 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa7[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.StatusInfoNS.StatusErrorInfo)ar[j]; } return objsa7;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] objsb7 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb7[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[j]; } return objsb7;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] objsa8 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa8[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[j]; } return objsa8;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] objsb8 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb8[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[j]; } return objsb8;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] objsa9 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa9[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[j]; } return objsa9;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] objsb9 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb9[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[j]; } return objsb9;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] objsa10 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa10[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[j]; } return objsa10;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] objsb10 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb10[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[j]; } return objsb10;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] objsa11 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa11[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[j]; } return objsa11;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] objsb11 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb11[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[j]; } return objsb11;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.Queue[] objsa12 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa12[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.Queue)ar[j]; } return objsa12;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] objsb12 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb12[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[j]; } return objsb12;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] objsa13 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa13[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[j]; } return objsa13;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] objsb13 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb13[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[j]; } return objsb13;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.Operation[] objsa14 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa14[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintFunctionInformationNS.Operation)ar[j]; } return objsa14;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] objsb14 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb14[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[j]; } return objsb14;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ShortCutListNS.ShortCut[] objsa15 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa15[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ShortCutListNS.ShortCut)ar[j]; } return objsa15;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] objsb15 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb15[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[j]; } return objsb15;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.DocumentChargeListNS.DocumentCharge[] objsa16 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa16[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[j]; } return objsa16;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] objsb16 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb16[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[j]; } return objsb16;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] objsa17 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa17[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[j]; } return objsa17;
                    // NotifyCounter element types pair across namespaces with different names,
                    // ReqNotifyCounterNS and DevReqExtNotifyCounterNS. These are the same pair the
                    // constructor registers for NotifyCounter, so ConvertFullName maps one case's
                    // type name to the other's.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] objsb17 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb17[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[j]; } return objsb17;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] objsa18 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa18[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[j]; } return objsa18;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[] objsb18 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb18[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge)ar[j]; } return objsb18;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[] objsa19 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa19[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge)ar[j]; } return objsa19;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] objsb19 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb19[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[j]; } return objsb19;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.Destination[] objsa20 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa20[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.Destination)ar[j]; } return objsa20;
                    // MessageButton pairs ResGetDataNS with DevResExtGetDataNS, which is the Res
                    // pair added for GetData.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] objsb20 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb20[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[j]; } return objsb20;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetDataNS.MessageButton[] objsa21 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa21[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetDataNS.MessageButton)ar[j]; } return objsa21;
                    // AccountMapNS sits under Common, and no pair rewrites Common, so these two
                    // case names differ only in the library segment.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] objsb21 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb21[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[j]; } return objsb21;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS.ScanDocumentAccount[] objsa22 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa22[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[j]; } return objsa22;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] objsb22 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb22[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[j]; } return objsb22;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.DocumentAccountListNS.DocumentAccount[] objsa23 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa23[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[j]; } return objsa23;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] objsb23 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb23[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[j]; } return objsb23;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] objsa24 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa24[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[j]; } return objsa24;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] objsb24 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb24[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[j]; } return objsb24;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.MediaInfoNS.MediaInfo[] objsa25 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa25[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.MediaInfoNS.MediaInfo)ar[j]; } return objsa25;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] objsb25 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb25[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[j]; } return objsb25;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS.FaxMap[] objsa26 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa26[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS.FaxMap)ar[j]; } return objsa26;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] objsb26 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb26[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[j]; } return objsb26;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS.FaxDocumentAccount[] objsa27 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa27[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[j]; } return objsa27;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] objsb27 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb27[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[j]; } return objsb27;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] objsa28 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa28[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[j]; } return objsa28;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] objsb28 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsb28[j] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[j]; } return objsb28;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] objsa29 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int j = 0; j < ar.Count; j++) { objsa29[j] = (DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[j]; } return objsa29;
                }
            }

            // Reached when the list is empty or when the first non-null element has a type the
            // switch does not list.
            return null;
        }

        /// <summary>
        /// objectからフィールドのデータを再帰的に取得する
        /// </summary>
        /// <param name="target">対象フィールド名(&.区切り)</param>
        /// <param name="obj">オブジェクト</param>
        /// <return>フィールド値</return>
        private Object GetTargetObject(String target, Object obj)
        {
            // al holds the chain of objects visited. al[k] is the value reached after k property
            // steps, so al[i - 1] is always the owner of the property named by segment i.
            ArrayList al = new ArrayList();

            // Segment 0 names the owning type and is not used as a property name here. CopyTo
            // checks it against the output type before writing.
            string[] strList = target.Split('.');

            al.Add(obj);

            // For a path with only one segment the loop does not run, and obj itself is returned.
            // Example: Outer.Inner.Value reads obj.Inner first, then Inner's Value.
            for (int i = 1; i < strList.Length; i++)
            {
                // GetProperty looks up a public property by exact, case-sensitive name on the
                // runtime type. A public field with that name is not found.
                PropertyInfo pro = al[i - 1].GetType().GetProperty(strList[i]);

                // If the runtime type lacks the name, the walk ends with null rather than an
                // exception.
                if (pro == null)
                {
                    return null;
                }

                // This is a non-indexed read. An indexed property named in the path would make
                // GetValue throw TargetParameterCountException.
                Object tObj = pro.GetValue(al[i - 1], null);

                // A null anywhere along the path gives null, so a caller cannot tell a missing
                // property from a null value. AToB treats both as a failed copy.
                if (tObj == null)
                {
                    return null;
                }

                al.Add(tObj);
            }

            // The last entry is the value at the end of the path.
            return al[al.Count - 1];
        }

        /// <summary>
        /// 指定型のインスタンスオブジェクトを作成して返却する
        /// </summary>
        /// <param name="typeName">型名</param>
        private Object InstanceObject(string typeName)
        {
            // String has no parameterless constructor, so a placeholder string is returned. AToB
            // replaces it with the source string, because the name starts with System.
            // NetworkCredential also gets a fresh instance in the next branch, and AToB discards
            // that instance the same way, in favour of the source object.
            if (typeName == "System.String")
            {
                return "";
            }
            else if (typeName == "System.Net.NetworkCredential")
            {
                // NetworkCrdentialインスタンスを作成する
                return new System.Net.NetworkCredential();
            }

            // IndexOf finds the library name anywhere in the type name. A MessageAuth4_5Library
            // type goes to the unqualified Instance class, and any other type goes to
            // MessageAuth4_5Library.Instance. In both cases Create receives the converted
            // counterpart name, so the new object should belong to the opposite library.
            if (typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_5Library") >= 0)
            {
                // message pro->seqの場合
                Instance ins1 = new Instance();
                // Example: a name under MessageAuth4_5Library.IF.DevResExtGetDataNS reaches Create
                // here as the same name with SequenceAuthLibrary and ResGetDataNS.
                return ins1.Create(ConvertFullName(typeName));
            }

            DRADEVIO.OpenAPISDK.MessageAuth4_5Library.Instance ins2 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.Instance();
            // System types other than the two above, such as System.Int32, also reach this line.
            // ConvertFullName leaves their two-segment names unchanged. If Create returns null,
            // AToB reports the copy as failed.
            return ins2.Create(ConvertFullName(typeName));
        }

        /// <summary>
        /// フィールドを再帰的に取得する
        /// </summary>
        /// <param name="obj">親オブジェクト</param>
        private Object[] SeparateObject(Object obj)
        {
            // A null object gives null.
            if (obj == null)
            {
                return null;
            }

            // 配列の場合
            if (obj.GetType().FullName.Length > 7 &&
                obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                // AToB calls this only for arrays. A name starting with System. therefore means an
                // array such as System.String[], which array covariance lets the cast to Object[]
                // accept. The length test before it keeps Substring from reading past a name
                // shorter than seven characters.
                return (Object[])obj;
            }

            // Seq->Message 配列以外の場合
            if (obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_5Library") >= 0)
            {
                // message pro->seqの場合
                Instance ins1 = new Instance();
                // Arrays of library types have names starting with DRADEVIO. They are split by the
                // Instance factory chosen by the same library test that InstanceObject uses.
                return ins1.Separate(obj);
            }

            DRADEVIO.OpenAPISDK.MessageAuth4_5Library.Instance ins2 = new DRADEVIO.OpenAPISDK.MessageAuth4_5Library.Instance();
            // Arrays whose name does not contain MessageAuth4_5Library are split by
            // MessageAuth4_5Library.Instance.
            return ins2.Separate(obj);
        }

        /// <summary>
        /// objectからフィールドのデータを再帰的に設定する
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <param name="str">対象フィールド名</param>
        /// <param name="Value">設定値</param>
        /// <return>true:成功/false:失敗</return>
        private bool SetValue(Object obj, String[] str, Object Value)
        {
            // al mirrors the chain in GetTargetObject: al[i - 1] owns the property named by
            // str[i].
            ArrayList al = new ArrayList();

            al.Add(obj);

            PropertyInfo pro = null;

            // As in GetTargetObject, segment 0 is the type name. An intermediate property on
            // the path that is null returns false.
            for (int i = 1; i < str.Length; i++)
            {
                // The lookup is by exact, case-sensitive public property name on the runtime type
                // of the current owner.
                pro = al[i - 1].GetType().GetProperty(str[i]);

                // A missing name returns false before anything is written. Earlier steps only
                // read, so a false result always leaves obj unchanged.
                if (pro == null)
                {
                    return false;
                }

                // 一番最後だったら、設定する
                if (i + 1 == str.Length)
                {
                    // al[al.Count - 1] is the same object as al[i - 1] here, because each earlier
                    // step added exactly one entry. The property needs a public setter and must
                    // accept the type of Value. Otherwise reflection throws instead of returning
                    // false.
                    pro.SetValue(al[al.Count - 1], Value, null);
                }
                else
                {
                    // Intermediate objects are read and never created. The whole path except the
                    // last name must already hold non-null values on obj.
                    Object tObj = pro.GetValue(al[i - 1], null);
                    if (tObj == null)
                    {
                        return false;
                    }
                    al.Add(tObj);
                }
            }

            // A path of only the type name runs no steps, and still returns true without writing
            // anything.
            return true;
        }

        /// <summary>
        /// インターフェイス間のデータをコピーする
        /// </summary>
        /// <param name="bTo">アプリ->ファシリティを行う:true/ファシリティ->アプリを行う:false</param>
        /// <param name="table">コピーの種類を格納している配列</param>
        /// <param name="input">入力インターフェイス</param>
        /// <param name="output">出力インターフェイス</param>
        public void CopyTo(bool bTo, string[,] table, Object input, Object output)
        {
            // Both interface objects are required. A null input or output throws
            // ArgumentNullException before any row is processed.
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            // intIn and intOut are column indexes into table, and exactly one of them becomes 1.
            // The bTo flag therefore decides which column is read and which is written.
            int intIn = 0;
            int intOut = 0;

            // コピーの種類を判断する
            if (bTo == true)
            {
                // With bTo true, paths are read from column 1 of the input and written to column 0
                // of the output.
                intIn = 1;
            }
            else
            {
                // With bTo false, paths are read from column 0 and written to column 1.
                intOut = 1;
            }

            // データのコピーを行う
            for (int i = 0; i < table.Length / 2; i++)
            {
                // table.Length counts every cell of the two-dimensional array. For an N-by-2 table
                // it is 2N, so the loop visits N rows. Example: with the row Src.Count, Dst.Total
                // and bTo false, input.Count is read. If the output's short type name is Dst, the
                // value is converted into output.Total.
                Object objA = GetTargetObject(table[i, intIn], input);
                Object objB = null;

                // Only the output's short type name, without its namespace, is compared with the
                // first segment of the path. One table can therefore hold rows for several output
                // types, and only the matching rows run. Segment 0 of the input path is never
                // compared.
                if (output.GetType().Name == table[i, intOut].Split('.')[0])
                {
                    // The current destination value is passed by ref. AToB assigns objB on every
                    // path except a null objA, so the value is replaced, not merged into.
                    objB = GetTargetObject(table[i, intOut], output);

                    // A row is written only when conversion succeeds. A null source value or a
                    // failed conversion leaves the destination property as it was.
                    if (AToB(objA, ref objB))
                    {
                        // The result of SetValue is not used. A write path that cannot be walked
                        // leaves output as it was, and the loop moves on to the next row.
                        SetValue(output, table[i, intOut].Split('.'), objB);
                    }
                }
            }
        }

        /// <summary>
        /// データA -> データBの変換を行う
        /// </summary>
        /// <param name="objA">変換するC#構造体(入力)</param>
        /// <param name="objB">変換するC#構造体(出力)　（SEQもしくはMessage）</param>
        /// <return>true:変換成功/false:変換失敗</return>
        public bool AToB(Object objA, ref Object objB)
        {
            // A null source fails without touching objB. In CopyTo this keeps the destination
            // value, and in an array it becomes a null slot.
            if (objA == null)
            {
                return false;
            }

            // 配列の場合
            if (objA.GetType().IsArray)
            {
                // Arrays are rebuilt element by element, and al keeps exactly one entry per source
                // element, in order.
                ArrayList al = new ArrayList();
                // SeparateObject splits the array. Strings come back directly, and library types
                // through Instance.Separate.
                Object[] objs = SeparateObject(objA);
                foreach (Object obj in objs)
                {
                    Object objC = null;
                    // objC starts as null and is assigned by the recursive call, which chooses the
                    // counterpart type from each element's runtime type.
                    if (AToB(obj, ref objC))
                    {
                        al.Add(objC);
                    }
                    else
                    {
                        // A failed element is stored as null, not dropped, so indexes match the
                        // source array. Example: a three-element source whose middle element is
                        // null yields the converted first element, null, and the converted third
                        // element.
                        al.Add(null);
                    }
                }
                // The typed array takes its element type from the first converted entry. If there
                // is none, or the type is not listed, objB becomes null and the array copy fails.
                objB = ToArrayObject(al);
                if (objB == null)
                {
                    return false;
                }
                return true;
            }

            // A non-array value becomes a new object of the counterpart type named by
            // ConvertFullName. The factory chosen depends on the library of the source type.
            objB = InstanceObject(objA.GetType().FullName);
            // A type the factory cannot create gives no counterpart, so the value is reported as
            // not copied.
            if (objB == null)
            {
                return false;
            }

            if (objA.GetType() == null || objB.GetType() == null)
            {
                return false;
            }

            // Only short names are compared. ControlNS.Selection under SequenceAuthLibrary and
            // under MessageAuth4_5Library therefore count as the same shape. If the names differ,
            // no property is copied, and the new, empty object is still returned with true.
            if (objA.GetType().Name == objB.GetType().Name)
            {
                if (objA.GetType().FullName.Length > 7 &&
                    objA.GetType().FullName.Substring(0, 7) == "System.")
                {
                    // For System types such as strings, boxed numbers and NetworkCredential, the
                    // source object itself is passed on and the freshly created one is dropped.
                    // The destination then refers to the same instance as the source.
                    objB = objA;
                    return true;
                }

                // コピー
                foreach (PropertyInfo prop in objA.GetType().GetProperties())
                {
                    // Properties are matched by name alone, so a source property with no property
                    // of the same name on the counterpart is skipped. Each match recurses, so
                    // nested objects and arrays are converted the same way at every depth.
                    PropertyInfo prop2 = objB.GetType().GetProperty(prop.Name);
                    if (prop2 != null)
                    {
                        // objC starts with the counterpart's current value, but the recursive call
                        // replaces it whenever the source value is non-null.
                        Object objC = prop2.GetValue(objB, null);
                        // A null or unconvertible source property leaves the value that the new
                        // counterpart was created with. The counterpart property needs a public
                        // setter of a compatible type, or the SetValue below throws
                        // ArgumentException.
                        if (AToB(prop.GetValue(objA, null), ref objC))
                        {
                            // 取得したprop.GetValue(objA, null)　のデータをprop2.GetValue(objB, null)　へ格納する
                            prop2.SetValue(objB, objC, null);
                        }
                    }
                }
            }

            // Returned after the property walk, whether or not any single property was copied.
            return true;
        }
    }
}
