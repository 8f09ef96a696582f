/*
 * Copies values between objects of two parallel libraries, SequenceAuthLibrary and
 * MessageAuthBrowser3_7Library. AToB expects a type and its counterpart in the other library to
 * share a short name, while their full names differ in the library segment and sometimes the
 * namespace. CopyTo walks a two-column table of dotted property paths and uses its direction flag
 * to pick which column belongs to which side. It reads each source value by reflection, hands it
 * to AToB to be rebuilt as the counterpart type, and writes the result back along the output path.
 * AToB recurses through public properties and arrays: InstanceObject and SeparateObject pick a
 * factory by the library named in the type, ConvertFullName maps full type names using the header
 * constants and the pair list the constructor fills, and ToArrayObject rebuilds typed arrays. The
 * pair list is written only in the constructor and only read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V3_7.Convert
{
    /// <summary>
    /// 원본 오브젝트에 대해 변경관리할 값을 반영해 반환하는 Library입니다.
    /// </summary>
    class CopyValue
    {
        /// <summary>
        /// Library segment of a message-library full type name, found at dotted index 2.
        /// ConvertFullName swaps it with SEQUENCE_HEADER in either direction.
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuthBrowser3_7Library";
        /// <summary>
        /// Library segment of a sequence-library full type name, at the same dotted index 2.
        /// Because the swap in ConvertFullName runs both ways, a name from either library becomes
        /// the other library's name.
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";
        /// <summary>
        /// 전환시 요청과 응답 타입명을 준비
        /// </summary>
        private System.Collections.ArrayList m_NameSpaceKeyList = new System.Collections.ArrayList();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CopyValue()
        {
            //リクエストとレスポンスの準備
            AddAppReqNameSpaceKey("UserLogout");                    //認証ログアウト
            // Each call in this group registers two pairs: the Req and Res namespaces of the
            // sequence library against the AppReqExt and AppResExt namespaces of the message
            // library. ConvertFullName later searches these pairs in the order they are added
            // here.
            AddAppReqNameSpaceKey("NotifyAuthenticate");            //認証ログイン
            AddAppReqNameSpaceKey("ChangeScreen");                  //メイン画面に戻る
            AddAppReqNameSpaceKey("Confirm");                       //設定読み込み
            AddAppReqNameSpaceKey("ChangeAuthenticationSetting");   //認証設定変更
            AddAppReqNameSpaceKey("ClearUserProperties");           //ユーザープロパティ削除
            AddAppReqNameSpaceKey("SetDeviceSetting");              //デバイス設定書き込み
            AddAppReqNameSpaceKey("GetDeviceSetting");              //デバイス設定読み込み
            AddAppReqNameSpaceKey("Reboot");                        // 再起動通知
            AddAppReqNameSpaceKey("SetAccountMapConfiguration");    //アカウントマップ設定書き込み
            AddAppReqNameSpaceKey("GetAccountMapConfiguration");    //アカウントマップ設定読み込み
            // Same name as the earlier ChangeScreen call, so it adds pairs identical to ones
            // already in the list. ConvertFullName stops at the first match, so the earlier copy
            // always answers and these never change a result.
            AddAppReqNameSpaceKey("ChangeScreen");                  //指定された画面に遷移リクエスト
            AddAppReqNameSpaceKey("CloseApplication");              //アプリケーション終了要求
            AddAppReqNameSpaceKey("SetJobReceiptState");            //拠点受付中状態設定

            // Device-side requests map Req and Res namespaces to DevReqExt and DevResExt ones. Any
            // message type that AToB must rebuild needs its namespace registered in one of these
            // groups, otherwise its converted name keeps the wrong namespace segment.
            AddDevReqNameSpaceKey("Authenticate"); 
            AddDevReqNameSpaceKey("GetControlData");
            AddDevReqNameSpaceKey("GetApplicationConfiguration");
            AddDevReqNameSpaceKey("GetData");
            AddDevReqNameSpaceKey("GetScreen");
            AddDevReqNameSpaceKey("ConfirmSetting");                //認証設定読み込み
            AddDevReqNameSpaceKey("StartJob");
            AddDevReqNameSpaceKey("SetPrintLimitation");            //プリント可能回数設定
            AddDevReqNameSpaceKey("DeleteObject"); 
            AddDevReqNameSpaceKey("ConfirmConnect"); 
            AddDevReqNameSpaceKey("GetFunctionLimitation"); 
            AddDevReqNameSpaceKey("GetCounterTicket");
            AddDevReqNameSpaceKey("ReturnCounterTicket");
            AddDevReqNameSpaceKey("NotifyCounter");                 //カウンタ通知
            AddDevReqNameSpaceKey("Connect");
            AddDevReqNameSpaceKey("SetDefaultApplication");         //デフォルトアプリケーション設定
            AddDevReqNameSpaceKey("GetUserConfiguration");          //ユーザーコンフィグ情報取得
            AddDevReqNameSpaceKey("SetMyPanelInfo");                //マイパネルデータ（テンプレート）情報設定
            AddDevReqNameSpaceKey("NotifyLogout");          　　　　//認証ログアウト通知
            AddDevReqNameSpaceKey("GetAccountMap");                 //アカウントマップリスト取得
            AddDevReqNameSpaceKey("CloseScreen");                   //スクリーンクローズ
            AddDevReqNameSpaceKey("ConfirmStartJob");
            AddDevReqNameSpaceKey("NotifyCustomData");              //カスタムデータ取得要求

            // Reports have no response, so each of these names adds a single Rpt pair instead of a
            // request and response pair.
            AddDevRptNameSpaceKey("Disconnect");
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");          //認証状態通知

            // Added directly because it fits no helper's pattern. The sequence side has no Req or
            // Res prefix, and the message side is an application response namespace.
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));                 //デバイス情報取得
        }
        /// <summary>
        /// SequenceAuthLibraryの完全名(namespaceフルパス+型名)をMessageAuthBrowser3_7Libraryの完全名に変換します。
        /// </summary> 
        private string ConvertFullName(string s)
        {
            // Works on the dotted segments: index 2 is the library and index 4 is the namespace
            // under IF. For example,
            // DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination has six
            // segments. The library becomes MessageAuthBrowser3_7Library and ReqNotifyCounterNS
            // becomes DevReqExtNotifyCounterNS. The result is exactly the Destination case name
            // that ToArrayObject switches on.
            string[] strarr = s.Split('.');

            // Library名の置き換え
            if (strarr.Length > 3)
            {
                // Applies to names with at least four segments. A third segment that matches
                // neither header is left alone, and shorter names such as System.String come
                // through every step of this method unchanged.
                if (strarr[2].Equals(MESSAGE_HEADER))
                {
                    strarr[2] = SEQUENCE_HEADER;
                }
                else if (strarr[2].Equals(SEQUENCE_HEADER))
                {
                    strarr[2] = MESSAGE_HEADER;
                }
            }

            // namespaceの置き換え
            if (strarr.Length > 5)
            {
                // Only names with six or more segments reach this search. In a name such as
                // ...IF.Common.LinkButtonNS.LinkButton, index 4 is Common, which no pair lists, so
                // only the library segment changes. Each pair is checked on both sides in list
                // order and the first hit wins, so the mapping works in either direction.
                foreach (KeyPair kp2 in m_NameSpaceKeyList)
                {
                    if (kp2.Key1.Equals(strarr[4]))
                    {
                        strarr[4] = kp2.Key2;
                        break;
                    }
                    else if (kp2.Key2.Equals(strarr[4]))
                    {
                        strarr[4] = kp2.Key1;
                        break;
                    }
                }
            }

            // 連結
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Rejoins the segments with dots. The number of segments never changes; only the
            // contents of indexes 2 and 4 can differ from the input.
            for (int i = 0; i < strarr.Length; i++)
            {
                if (i != 0)
                {
                    sb.Append(".");
                }
                sb.Append(strarr[i]);
            }
            // The returned name goes to an Instance factory's Create in InstanceObject. If the
            // mapping is incomplete, the name points at a type that may not exist on the other
            // side.
            return sb.ToString();
        }
        /// <summary>
        /// 要求,応答のnamespace名付きの型名をリストに追加(アプリケーション向け）
        /// </summary> 
        private void AddAppReqNameSpaceKey(string name)
        {
            // For a name X this adds ReqXNS with AppReqExtXNS and ResXNS with AppResExtXNS. For
            // example, Reboot gives ReqRebootNS to AppReqExtRebootNS and ResRebootNS to
            // AppResExtRebootNS.
            this.m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            this.m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }
        /// <summary>
        /// 要求,応答のnamespace名付きの型名をリストに追加(デバイス向け）
        /// </summary> 
        private void AddDevReqNameSpaceKey(string name)
        {
            // Same pattern as the application helper but with DevReqExt and DevResExt. GetData
            // gives ReqGetDataNS to DevReqExtGetDataNS and ResGetDataNS to DevResExtGetDataNS.
            // That is the pair linking the two MessageButton types that ToArrayObject lists.
            this.m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            this.m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }
        /// <summary>
        /// 報告のnamespace名付きの型名をリストに追加(デバイス向け）
        /// </summary> 
        private void AddDevRptNameSpaceKey(string name)
        {
            // A single pair per report name; JobStatus, for example, gives RptJobStatusNS with
            // DevRptExtJobStatusNS.
            this.m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));

        }
        /// <summary>
        /// Objectで構成される配列に変換する
        /// </summary>
        private Object ToArrayObject(System.Collections.ArrayList ar)
        {
            // Turns the untyped list AToB collects into an array of the elements' real type,
            // because the destination property is typed: a LinkButton[] property cannot be
            // assigned an object[]. A null list, an empty list, a list of only nulls, or an
            // element type missing from the switch each return null, which AToB reports as nothing
            // to copy.
            if (ar == null)
            {
                return null;
            }
            else if (0 < ar.Count)
            {
                // 配列の型を取得して、Arrayにキャストする(SepareteObjectはObject配列で返却される為)
                Object o = null;
                // The first non-null element decides the array type. Null entries before or after
                // it are kept as null slots, so the result has the same length as the list.
                for (int i = 0; i < ar.Count; i++)
                {
                    if (ar[i] != null)
                    {
                        o = ar[i];
                        break;
                    }
                }
                if (o == null)
                {
                    // All entries are null, so no element type can be known and no array is built.
                    return null;
                }

                // Typeを見て、それに合わせた配列形式を構築する
                switch (o.GetType().FullName)
                {
                    // Each case matches one full type name exactly and copies the list element by
                    // element into a new array of that type, keeping length and order. Every
                    // element must be null or of the first element's type; otherwise the cast
                    // throws InvalidCastException.
                    case "System.String":
                        String[] s = new String[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            s[i] = (String)ar[i];
                        }
                        return s;
                    // message
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.LinkButtonNS.LinkButton":
                        // Message-library and sequence-library types each need their own case.
                        // After AToB converts the elements, the list holds the counterparts of the
                        // source types, so a copy in one direction uses the other library's case.
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.LinkButtonNS.LinkButton[] lb_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            lb_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return lb_MessageArr;
                    // message
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.SelectionDataNS.Selection[] s_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            s_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return s_MessageArr;
                    // message
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.ValueListListNS.ValueList":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.ValueListListNS.ValueList[] vl_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            vl_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return vl_MessageArr;
                    // SPPF 
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        // The ControlNS Selection and the SelectionDataNS Selection share a short
                        // name but are separate cases, because the switch compares full names.
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] sppf_SelectionArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sppf_SelectionArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                        }
                        return sppf_SelectionArr;
                    // SPPF
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] lb_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            lb_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return lb_SppfArr;
                    // SPPF
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] s_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            s_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return s_SppfArr;
                    // SPPF 
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] sppfse_StatusArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sppfse_StatusArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return sppfse_StatusArr;
                    // SPPF
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] vl_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            vl_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return vl_SppfArr;
                    // SPPF 
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] sppfc_SelectionArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sppfc_SelectionArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                        }
                        return sppfc_SelectionArr;
                    // message
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.StatusInfoNS.StatusErrorInfo[] sppfse_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sppfse_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return sppfse_MessageArr;
                    // sppf
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] ad_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ad_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return ad_SppfArr;
                    // message
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] ad_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ad_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return ad_MessageArr;
                    // From here the cases come in pairs: a sequence-library type, then its
                    // message-library counterpart. An array type can convert in both directions
                    // only when both names are listed.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] ai_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ai_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return ai_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] ai_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ai_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return ai_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] pfii_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            pfii_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return pfii_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] pfii_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            pfii_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return pfii_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] rpi_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            rpi_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return rpi_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] rpi_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            rpi_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return rpi_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] q_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            q_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return q_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.Queue[] q_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            q_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return q_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] pu_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            pu_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return pu_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] pu_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            pu_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return pu_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] o_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            o_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return o_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.Operation[] o_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            o_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return o_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] sc_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sc_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return sc_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.ShortCutListNS.ShortCut[] sc_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sc_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return sc_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] dcl_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            dcl_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return dcl_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.DocumentChargeListNS.DocumentCharge[] dcl_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            dcl_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return dcl_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] saa_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            saa_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return saa_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] saa_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            saa_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return saa_MessageArr;
                    // Types under ReqNotifyCounterNS pair with DevReqExtNotifyCounterNS on the
                    // message side. This matches the namespace pair the constructor registers for
                    // NotifyCounter, so a converted element's full name lands on the following
                    // case.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] ssac_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ssac_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return ssac_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] ssac_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ssac_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return ssac_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] d_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            d_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                        }
                        return d_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.Destination[] d_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            d_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                        }
                        return d_MessageArr;
                    // MessageButton lives in ResGetDataNS and DevResExtGetDataNS, the response
                    // pair the constructor registers for GetData.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] mb_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mb_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                        }
                        return mb_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevResExtGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevResExtGetDataNS.MessageButton[] mb_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mb_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                        }
                        return mb_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] sda_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sda_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return sda_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AccountMapNS.ScanDocumentAccount[] sda_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sda_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return sda_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] da_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            da_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return da_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.DocumentAccountListNS.DocumentAccount[] da_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            da_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return da_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] fd_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            fd_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return fd_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] fd_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            fd_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return fd_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] fm_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            fm_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return fm_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AccountMapNS.FaxMap[] fm_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            fm_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return fm_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] fda_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            fda_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return fda_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AccountMapNS.FaxDocumentAccount[] fda_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            fda_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return fda_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] sdc_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sdc_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return sdc_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] sdc_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sdc_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return sdc_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] mi_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mi_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return mi_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.MediaInfoNS.MediaInfo[] mi_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mi_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return mi_MessageArr;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] gda_SppfArr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            gda_SppfArr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return gda_SppfArr;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] gda_MessageArr = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            gda_MessageArr[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return gda_MessageArr;
                    // Unlisted element types end here and fall through to the null return below.
                    default:
                        break;
                }
            }
            // Also reached for an empty list. An empty source array therefore makes AToB return
            // false, and the destination keeps its old value instead of becoming an empty array.
            return null;
        }
        /// <summary>
        /// 再帰呼出しでオブジェクト情報を取得する
        /// </summary>
        private Object GetTargetObject(String target, Object obj)
        {
            // Walks a dotted path by public property names, starting from obj. Index 0 is skipped
            // because it names the root type, which CopyTo compares with the output's type. With a
            // path Root.B.C the result is obj.B.C. The list keeps each intermediate object so
            // every step reads from the one before it.
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            string[] str = target.Split('.');
            ar.Add(obj);
            // A path with only the root name skips the loop and returns obj itself.
            for (int i = 1; i < str.Length; i++)
            {
                System.Reflection.PropertyInfo prop = ar[i - 1].GetType().GetProperty(str[i]);
                if (prop == null)
                {
                    // A property name not found on the current object ends the walk with null.
                    // Callers cannot tell this apart from a null value, so a misspelled path skips
                    // its row without an error.
                    return null;
                }
                Object oj = prop.GetValue(ar[i - 1], null);
                if (oj == null)
                {
                    // A null partway along the path also yields null; a null at the last step is
                    // returned the same way.
                    return null;
                }
                ar.Add(oj);
            }
            // The last entry is the value at the end of the path, or obj when nothing was added.
            return ar[ar.Count - 1];
        }
        /// <summary>
        /// 指定された型名からオブジェクトを生成する
        /// </summary>
        private Object InstanceObject(string typeName)
        {
            // Creates an empty object of the counterpart type for AToB to fill. A string starts as
            // an empty string; AToB then replaces it with the source string because both names are
            // String.
            if (typeName == "System.String")
            {
                return "";
            }
            // SPPF(.NETのクラスの場合)
            else if (typeName == "System.Net.NetworkCredential")
            {
                // Built with its parameterless constructor. AToB then sees matching System names
                // and uses the source credential object itself.
                return new System.Net.NetworkCredential();
            }
            // message（message用の型名の場合）
            else if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library"))
            {
                // A message-library name is converted to its sequence-library counterpart and
                // built by the Instance resolved from this namespace. The else branch does the
                // reverse with the MessageAuthBrowser3_7Library Instance, so each factory builds a
                // type of the opposite library.
                Instance instanceA = new Instance();
                return instanceA.Create(ConvertFullName(typeName));
            }
            else
            {
                // SPPF（それ以外）
                DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.Instance instanceB = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.Instance();
                // Every other name lands here, including System types other than the two above.
                // ConvertFullName leaves a two-segment name such as System.Int32 unchanged, so
                // whatever Create returns for it decides whether AToB copies that value.
                return instanceB.Create(ConvertFullName(typeName));
            }
        }
        /// <summary>
        /// JaggedArrayの場合、引数に渡したオブジェクトを分解して一次元配列にして返却する。
        /// JaggedArray以外は、引数に渡したオブジェクトをそのまま返却する
        /// </summary>
        private object[] SeparateObject(object obj)
        {
            // Called only from AToB for arrays, so obj is an array object.
            if (obj == null)
            {
                return null;
            }
            // System.Stringの場合はJaggedArrayではないので、そのまま返却
            if (7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                // An array whose full name starts with System., such as System.String[], is cast
                // straight to object[]. Array covariance lets arrays of reference types through,
                // while an array of a value type such as Int32[] cannot be cast and throws
                // InvalidCastException. The length check ensures the seven-character prefix exists
                // before Substring reads it.
                return (object[])obj;
            }
            // message（message用の型名の場合）
            else if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library"))
            {
                // Arrays of message-library types go to the same Instance used in InstanceObject
                // for that library, and all others go to the MessageAuthBrowser3_7Library one.
                // AToB iterates whatever object array comes back, element by element.
                Instance instanceA = new Instance();
                return instanceA.Separate(obj);
            }
            else
            {
                // SPPF（それ以外）
                DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.Instance instanceB = new DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library.Instance();
                return instanceB.Separate(obj);
            }
        }
        /// <summary>
        /// 値を設定する（メンバが無い待遇もOKにして返却にて判断）
        /// </summary>
        private bool SetValue(Object obj, string[] str, Object Value)
        {
            // Assigns Value to the property at the end of a dotted path on obj, skipping the root
            // type name at index 0 as GetTargetObject does. A path made of the root name alone
            // never enters the loop and returns true without assigning anything.
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            ar.Add(obj);
            System.Reflection.PropertyInfo prop = null;
            for (int i = 1; i < str.Length; i++)
            {
                prop = ar[i - 1].GetType().GetProperty(str[i]);
                if (prop == null)
                {
                    // Property not found. CopyTo ignores the result, so the row is skipped without
                    // an error.
                    return false;
                }
                // Only the last segment is assigned. An earlier segment that holds null
                // returns false.
                if (i + 1 == str.Length)
                {
                    // PropertyInfo.SetValue throws ArgumentException when the property has no
                    // setter or Value does not fit its type. This is why AToB hands over typed
                    // arrays and counterpart instances rather than object[] or the source object.
                    prop.SetValue(ar[ar.Count - 1], Value, null);
                }
                else
                {
                    // ar[i - 1] is the object reached so far, the same one ar[ar.Count - 1] names
                    // above, because exactly one object is added per step.
                    Object oj = prop.GetValue(ar[i - 1], null);
                    if (oj == null)
                    {
                        // An intermediate object is null, so there is nothing to assign into;
                        // intermediate objects are not created on the way.
                        return false;
                    }
                    ar.Add(oj);
                }
            }
            // True means the loop found every property and ran the assignment, or that the path
            // had only its root segment.
            return true;
        }
        /// <summary>
        /// オブジェクトの値をコピーする。引数「True：入力元から出力先へ/False：出力先から入力元へ」
        /// </summary>
        public void CopyTo(bool bTo, string[,] table, Object input, Object output)
        {
            // Only input and output are checked here; the direction flag and the table are used as
            // given.
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }
            // With bTo true the input path comes from column 1 and the output path from column 0;
            // with false the columns swap. The same table therefore serves both directions.
            int inPos = 0, outPos = 0;
            if (bTo)
            {
                inPos = 1;
            }
            else
            {
                outPos = 1;
            }
            // Length of a two-dimensional array counts every cell. A table of three rows and two
            // columns has Length 6, so the loop runs three times, once per row.
            for (int i = 0; i < table.Length / 2; i++)
            {
                // The source value is read for every row, before the output path is checked. A
                // missing property or a null along the path gives null, and that row then changes
                // nothing.
                Object obj1 = GetTargetObject(table[i, inPos], input);
                Object obj2 = null;
                // The first segment of the output path must equal the output object's short type
                // name, without namespace. A single table can hold rows for several message types,
                // and only the rows for this output's type are applied. Rows for other types are
                // skipped quietly.
                if (output.GetType().Name == table[i, outPos].Split('.')[0])
                {
                    obj2 = GetTargetObject(table[i, outPos], output);
                    // AToB replaces obj2 with a freshly built value of the counterpart type. Only
                    // a true result is written back; otherwise the output property keeps what it
                    // had.
                    if (AToB(obj1, ref obj2))
                    {
                        // The output path is split again so SetValue can walk it from the root
                        // name, which it skips at index 0.
                        SetValue(output, table[i, outPos].Split('.'), obj2);
                    }
                }
            }
        }
        /// <summary>
        /// AのオブジェクトをBに順に代入・コピーする。内部のオブジェクトを見て再帰呼出しする
        /// </summary>
        public bool AToB(object objA, ref Object objB)
        {
            // Null値はコピーしないこととする
            // 値がNullで代入を行おうとした場合、エラーとなるので、先にNullの判定
            if (objA == null)
            {
                return false;
            }

            // Rebuilds objA as a new object of the other library's type and returns it through
            // objB, with true when there is something to assign. Arrays and single objects take
            // separate branches, and both call AToB again for nested values, so a whole object
            // graph is converted.
            if (objA.GetType().IsArray)
            {
                System.Collections.ArrayList ar = new System.Collections.ArrayList();
                // List が渡された場合No.27
                object[] objarr = SeparateObject(objA);

                // Each element is converted into its own fresh target. For a three-element
                // LinkButton array whose middle entry is null, the list becomes converted, null,
                // converted, and ToArrayObject builds a three-element array of the counterpart
                // LinkButton type.
                foreach (object o in objarr)
                {
                    object obj = null;
                    if (AToB(o, ref obj))
                    {
                        ar.Add(obj);
                    }
                    else
                    {
                        // A failed or null element is stored as null instead of being dropped, so
                        // indexes stay aligned with the source array.
                        ar.Add(null);
                    }
                }
                // The typed array replaces whatever objB held. An empty source, elements that are
                // all null, or an element type ToArrayObject does not list gives null and
                // therefore false.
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
                // 上記以外の場合は、今までどおりの処理を行う
                objB = InstanceObject(objA.GetType().FullName);
                // InstanceObject has already replaced the caller's objB with an empty counterpart
                // instance, so the incoming value plays no part in the result. A null instance
                // means the type could not be built, and nothing is copied.
                if (objB == null)
                {
                    return false;
                }
                if (objA.GetType() == null || objB.GetType() == null)
                {
                    return false;
                }
                // sが数値型（いわゆる値型）
                if (objA.GetType().Name == objB.GetType().Name)
                {
                    // Compares short names only, so LinkButton from either library matches the
                    // other. For System types, such as a string or Int32 property, the source
                    // value itself becomes the result and the instance from InstanceObject is
                    // dropped. A reference type such as NetworkCredential thus ends up as one
                    // object shared by input and output.
                    if (7 < objA.GetType().FullName.Length && objA.GetType().FullName.Substring(0, 7) == "System.")
                    {
                        objB = objA;
                        return true;
                    }
                    else
                    {
                        // For library types, each public property of the source is looked up by
                        // name on the new instance. Names the target lacks are skipped, and each
                        // value is converted by the recursive call, so nested objects and arrays
                        // become counterpart types too.
                        foreach (System.Reflection.PropertyInfo p in objA.GetType().GetProperties())
                        {
                            System.Reflection.PropertyInfo prop2 = objB.GetType().GetProperty(p.Name);
                            if (prop2 != null)
                            {
                                // The target's current value is passed in, but the recursive call
                                // assigns its ref argument before reading it, so only objS shapes
                                // what gets set.
                                Object obj = prop2.GetValue(objB, null);
                                Object objS = p.GetValue(objA, null);
                                // A null source property, or one that cannot be converted, leaves
                                // the new instance's own initial value for that property.
                                if (AToB(objS, ref obj))
                                {
                                    prop2.SetValue(objB, obj, null);
                                }
                            }
                        }
                    }
                }
                // Also reached when the short names differ. In that case the empty instance from
                // InstanceObject is returned unfilled and still counts as success.
                return true;
            }
        }
    }
}
