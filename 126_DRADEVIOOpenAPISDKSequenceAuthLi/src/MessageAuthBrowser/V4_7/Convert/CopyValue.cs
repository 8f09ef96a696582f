/*
 * Converts objects between two parallel type families that differ only in namespace: types under
 * MessageAuthBrowser4_7Library and their counterparts under SequenceAuthLibrary. CopyTo walks a
 * two-column table of dotted property paths, reads each source value from the input by reflection
 * and hands it to AToB. AToB builds the counterpart object through ConvertFullName, which swaps
 * the third namespace segment and maps the fifth through the pair list filled in the constructor,
 * then copies public properties of the same name recursively. Arrays are split into elements,
 * converted one at a time and rebuilt as a typed array by ToArrayObject. SetValue then writes the
 * result along the target path. The pair list is filled only in the constructor and only read
 * afterwards, so an instance can be reused for any number of conversions.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Text;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_7.Convert
{
    /// <summary>
    /// オブジェクトの値を変換する
    /// </summary>
    internal class CopyValue
    {
        /// <summary>
        /// メッセージ4.7ライブラリ名前空間の一部
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuthBrowser4_7Library";
        /// <summary>
        /// シーケンスライブラリ名前空間の一部
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        /// <summary>
        /// 名前空間の変換
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        /// <summary>
        /// 変数のコピー処理
        /// </summary>
        public CopyValue()
        {
            //
            //名前空間の対応
            //
            //APP
            AddAppReqNameSpaceKey("UserLogout");                    //ユーザログアウト要求名前空間
            // Each App call adds two pairs: "NotifyAuthenticate" pairs ReqNotifyAuthenticateNS
            // with AppReqExtNotifyAuthenticateNS and ResNotifyAuthenticateNS with
            // AppResExtNotifyAuthenticateNS, so both the request and the response namespace of one
            // exchange get mapped.
            AddAppReqNameSpaceKey("NotifyAuthenticate");            //認証終了通知名前空間
            AddAppReqNameSpaceKey("ChangeScreen");                  //画面変更要求名前空間
            AddAppReqNameSpaceKey("Confirm");                       //設定不一致確認応答名前空間
            AddAppReqNameSpaceKey("ChangeAuthenticationSetting");   //認証設定変更要求名前空間
            AddAppReqNameSpaceKey("ClearUserProperties");           //ユーザプロパティ削除要求名前空間
            AddAppReqNameSpaceKey("SetDeviceSetting");              //シーケンス終了状態設定要求
            AddAppReqNameSpaceKey("GetDeviceSetting");              //シーケンス終了状態取得要求
            AddAppReqNameSpaceKey("Reboot");                        //機器再起動要求
            AddAppReqNameSpaceKey("SetAccountMapConfiguration");    //アカウントマップ設定要求
            AddAppReqNameSpaceKey("GetAccountMapConfiguration");    //アカウントマップ取得要求
            AddAppReqNameSpaceKey("ChangeScreen");                  //画面変更要求名前空間
            AddAppReqNameSpaceKey("CloseApplication");              //アプリケーション終了要求名前空間
            AddAppReqNameSpaceKey("SetJobReceiptState");            //ジョブ受付状態設定要求名前空間

            //DEV Req
            AddDevReqNameSpaceKey("Authenticate");                  //認証要求名前空間
            // The Dev form differs only in prefix: "GetControlData" pairs ReqGetControlDataNS with
            // DevReqExtGetControlDataNS and ResGetControlDataNS with DevResExtGetControlDataNS.
            AddDevReqNameSpaceKey("GetControlData");                //コントロールデータ取得要求名前空間
            AddDevReqNameSpaceKey("GetApplicationConfiguration");   //認証連携I/F対応アプリの表示情報取得要求名前空間
            // "GetData" produces ResGetDataNS and DevResExtGetDataNS, the two namespaces used by
            // the MessageButton cases in ToArrayObject.
            AddDevReqNameSpaceKey("GetData");                       //画面表示情報取得要求名前空間
            AddDevReqNameSpaceKey("GetScreen");                     //認証画面表示要求名前空間
            AddDevReqNameSpaceKey("ConfirmSetting");                //ジョブ実行前設定確認要求名前空間
            AddDevReqNameSpaceKey("StartJob");                      //ジョブ開始権限要求名前空間
            AddDevReqNameSpaceKey("SetPrintLimitation");            //印刷限界回数設定要求名前空間
            AddDevReqNameSpaceKey("DeleteObject");                  //アカウント削除要求名前空間
            AddDevReqNameSpaceKey("ConfirmConnect");                //接続約諾確認要求名前空間
            AddDevReqNameSpaceKey("GetFunctionLimitation");         //機能制限情報取得要求名前空間
            AddDevReqNameSpaceKey("GetCounterTicket");              //カウンターチケット取得要求名前空間	  
            AddDevReqNameSpaceKey("ReturnCounterTicket");           //カウンターチケット返却要求名前空間	  
            // "NotifyCounter" produces ReqNotifyCounterNS and DevReqExtNotifyCounterNS, the
            // namespaces of the SpecialScanAddressCharge, Destination, FaxDocument and
            // ScanDocumentCharge cases in ToArrayObject.
            AddDevReqNameSpaceKey("NotifyCounter");                 //カウンター情報通知要求名前空間
            AddDevReqNameSpaceKey("Connect");                       //接続要求名前空間
            AddDevReqNameSpaceKey("SetDefaultApplication");         //連携先アプリケーション設定要求名前空間
            AddDevReqNameSpaceKey("GetUserConfiguration");          //ユーザ環境情報取得要求名前空間
            AddDevReqNameSpaceKey("SetMyPanelInfo");                //マイパネル情報設定要求名前空間
            AddDevReqNameSpaceKey("NotifyLogout");                  //シーケンスログアウト通知要求名前空間
            AddDevReqNameSpaceKey("GetAccountMap");                 //アカウントマップ取得要求名前空間
            AddDevReqNameSpaceKey("CloseScreen");                   //画面終了要求名前空間
            AddDevReqNameSpaceKey("ConfirmStartJob");               //ジョブ開始直前に行う設定の確認要求名前空間
            AddDevReqNameSpaceKey("NotifyCustomData");              //連携アプリカスタム情報共有情報の変更通知要求名前空間

            //DEV Rpt
            AddDevRptNameSpaceKey("Disconnect");                    //切断要求名前空間
            // Report names get a single pair and no response side: "JobStatus" pairs
            // RptJobStatusNS with DevRptExtJobStatusNS.
            AddDevRptNameSpaceKey("JobStatus");                     //ジョブステータス通知名前空間
            AddDevRptNameSpaceKey("NotifyCloseScreen");             //画面終了中通知名前空間
            AddDevRptNameSpaceKey("AuthenticationStatus");          //認証状態変更通知名前空間
            //その他
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));	//デバイス情報取得応答名前空間
        }

        /// <summary>
        /// 正しい名前空間を返す
        /// </summary>
        /// <param name="s">変換前の名前空間</param>
        /// <returns>変換後の名前空間</returns>
        private string ConvertFullName(string s)
        {
            //名前空間のリストを作成
            string[] strarr = (s).Split('.');
            // The library segment at index 2 is only examined for names of four or more segments.
            // Shorter names, such as "System.Net.NetworkCredential", pass through unchanged.
            if (strarr.Length > 3)
            {
                //MessageAuth4_???Library → SequenceAuthLibraryへ変換
                if (strarr[2].Equals(MESSAGE_HEADER))
                {
                    // For example
                    // "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevResExtGetDataNS.MessageButton"
                    // gets "SequenceAuthLibrary" at segment 2. The rewrite goes both ways, so the
                    // same method serves both directions of conversion.
                    strarr[2] = SEQUENCE_HEADER;
                }
                else if (strarr[2].Equals(SEQUENCE_HEADER))
                //SequenceAuthLibrary→MessageAuth4_???Libraryへ変換
                {
                    // This is the reverse swap. Names whose third segment is neither library name
                    // keep it, so framework names such as "System.Collections.Generic.List`1" are
                    // not altered here.
                    strarr[2] = MESSAGE_HEADER;
                }
            }
            //プロパティの名前空間に変換
            if (strarr.Length > 5)
            {
                // The fifth segment is only looked up when at least six segments exist, which
                // makes it a namespace and not the type name itself. Names under IF.Common have
                // "Common" there, match no pair and keep their namespace.
                foreach (KeyPair each in m_NameSpaceKeyList)
                {
                    // Key1 holds the short Req/Res/Rpt form and Key2 the Ext form. A Key1 hit
                    // rewrites toward the Ext form. The list is scanned in registration order.
                    if (each.Key1.Equals(strarr[4]))
                    {
                        // For example "ResGetDataNS" becomes "DevResExtGetDataNS", so the type
                        // above maps to
                        // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton".
                        strarr[4] = each.Key2;
                        // Stopping at the first hit means the earliest registered pair for a name
                        // decides the rewrite.
                        break;
                    }
                    else if (each.Key2.Equals(strarr[4]))
                    {
                        // This maps the Ext form back to the short form. "DevResExtGetDataNS"
                        // becomes "ResGetDataNS", which together with the index-2 swap turns
                        // "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevResExtGetDataNS.MessageButton"
                        // into
                        // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton".
                        strarr[4] = each.Key1;
                        break;
                    }
                }
            }
            //文字列を連結する
            StringBuilder strbuild = new StringBuilder();
            // Segments are rejoined with single dots in their original order, so a name that
            // matched nothing comes back equal to the input, empty segments included.
            for (int i = 0; i < strarr.Length; i++)
            {
                if (i != 0)
                {
                    strbuild.Append(".");
                }
                strbuild.Append(strarr[i]);
            }
            return strbuild.ToString();

        }

        /// <summary>
        /// app名前空間キーの追加
        /// </summary>
        /// <param name="name">リストに追加する名前空間の機能部分</param>
        private void AddAppReqNameSpaceKey(string name)
        {
            //リストに名前空間のキーを追加
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            // Both pairs share the same function part, so a request type and its response type are
            // always registered together.
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// dev名前空間キーの追加
        /// </summary>
        /// <param name="name">リストに追加する名前空間の機能部分</param>
        private void AddDevReqNameSpaceKey(string name)
        {
            //リストに名前空間のキーを追加
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            // Same pattern as the App form, with the Dev prefix on the Ext side.
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// dev名前空間キーの追加
        /// </summary>
        /// <param name="name">リストに追加する名前空間の機能部分</param>
        private void AddDevRptNameSpaceKey(string name)
        {
            //リストに名前空間のキーを追加
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        /// <summary>
        /// 配列クラスから配列の実態変数へ変換する
        /// </summary>
        /// <param name="ar">変換元の配列リスト</param>
        /// <returns>変換後の配列</returns>
        private object ToArrayObject(ArrayList ar)
        {
            if (ar == null)
            {
                return null;
            }

            // An empty list skips the switch and reaches the final return null. An empty source
            // array therefore converts to null rather than to an empty typed array.
            if (0 < ar.Count)
            {
                // The element type is taken from the first non-null entry, because AToB stores
                // failed element conversions as null. For example, [null, LinkButton, null] builds
                // a LinkButton[3] with nulls kept at indexes 0 and 2.
                object obj = null;
                for (int i = 0; i < ar.Count; i++)
                {
                    if (ar[i] != null)
                    {
                        obj = ar[i];
                        break;
                    }
                }
                // When every entry is null there is no type to build an array of, so the caller
                // gets null and treats the conversion as failed.
                if (obj == null)
                {
                    return null;
                }
                // The exact full type name is matched, so each type from each library needs its
                // own case. A name not listed leaves the switch and returns null. Each case
                // allocates exactly ar.Count slots and casts entry by entry. Reflection cannot set
                // a property typed as, for example, LinkButton[] from an object[]. A later entry
                // of a different type makes its cast throw InvalidCastException. Null entries cast
                // without error.
                switch (obj.GetType().FullName)
                {
                    //strings
                    case "System.String":
                        {
                            // Casting a null entry to string gives null, so a null string keeps
                            // its position in the result.
                            string[] strs = new string[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                strs[i] = (string)ar[i];
                            }
                            return strs;
                        }

                    //linkbutton
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.LinkButtonNS.LinkButton":
                        {
                            // From here most cases come in pairs, one per library, because
                            // conversion runs in both directions and the array must carry the type
                            // of whichever side is being produced.
                            MessageAuthBrowser4_7Library.IF.Common.LinkButtonNS.LinkButton[] objlnk = new MessageAuthBrowser4_7Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objlnk[i] = (MessageAuthBrowser4_7Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return objlnk;
                        }

                    //selection
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.SelectionDataNS.Selection":
                        {
                            // SelectionDataNS.Selection and ControlNS.Selection share the simple
                            // name Selection. Only the full name in the case label tells them
                            // apart.
                            MessageAuthBrowser4_7Library.IF.Common.SelectionDataNS.Selection[] objSel = new MessageAuthBrowser4_7Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objSel[i] = (MessageAuthBrowser4_7Library.IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return objSel;
                        }

                    //valuelistlist
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.ValueListListNS.ValueList":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.ValueListListNS.ValueList[] objList = new MessageAuthBrowser4_7Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objList[i] = (MessageAuthBrowser4_7Library.IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return objList;
                        }


                    //errInfoの変換先
                    //selection
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        {
                            // The SequenceAuthLibrary forms of ControlNS.Selection and
                            // ControlNS.Control have cases here, but no
                            // MessageAuthBrowser4_7Library ControlNS type does. Arrays converted
                            // toward that library with these element types fall through to null.
                            IF.Common.ControlNS.Selection[] objSel = new IF.Common.ControlNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objSel[i] = (IF.Common.ControlNS.Selection)ar[i];
                            }
                            return objSel;
                        }
                    //linkbutton
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        {
                            IF.Common.LinkButtonNS.LinkButton[] objlnk = new IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objlnk[i] = (IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return objlnk;
                        }

                    //selection
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        {
                            IF.Common.SelectionDataNS.Selection[] objSel = new IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objSel[i] = (IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return objSel;
                        }
                    //errInfo
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            // StatusErrorInfo lives directly under IF.StatusInfoNS rather than
                            // IF.Common. Its fifth segment matches no pair, so only the library
                            // segment differs between the two sides.
                            IF.StatusInfoNS.StatusErrorInfo[] objErr = new IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objErr[i] = (IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return objErr;
                        }

                    //valuelistlist
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        {
                            // ValueList arrays are built the same way on both sides, and the
                            // element order of the source array is kept.
                            IF.Common.ValueListListNS.ValueList[] objVlList = new IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objVlList[i] = (IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return objVlList;
                        }
                    //resolutionsetting
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        {
                            IF.Common.ControlNS.Control[] objCon = new IF.Common.ControlNS.Control[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objCon[i] = (IF.Common.ControlNS.Control)ar[i];
                            }
                            return objCon;
                        }

                    //dev依存
                    //errInfo
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            // This is the MessageAuthBrowser4_7Library counterpart of the
                            // StatusErrorInfo case above, produced when converting toward that
                            // library.
                            MessageAuthBrowser4_7Library.IF.StatusInfoNS.StatusErrorInfo[] objErr = new MessageAuthBrowser4_7Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objErr[i] = (MessageAuthBrowser4_7Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return objErr;
                        }
                    //AuthenticationDevice
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            // AuthenticationDevice has a case on both sides, so device lists
                            // convert in either direction.
                            IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] objDev = new IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objDev[i] = (IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return objDev;
                        }
                    //dev依存
                    //AuthenticationDevice
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] objDev = new MessageAuthBrowser4_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objDev[i] = (MessageAuthBrowser4_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return objDev;
                        }

                    //AuthenticationServerInformation:
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            // AuthenticationServerInformation arrays are cast element by element
                            // into the typed array.
                            IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] objAuth = new IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAuth[i] = (IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return objAuth;
                        }

                    //dev依存
                    //AuthenticationServerInformation:
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] objAuth = new MessageAuthBrowser4_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAuth[i] = (MessageAuthBrowser4_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return objAuth;
                        }

                    //InterpreterInfo
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            // The PrintFunctionInformationNS types that follow (InterpreterInfo,
                            // RawPortInfo, Queue, PrinterUri, Operation) each have a case for both
                            // libraries.
                            IF.Common.PrintFunctionInformationNS.InterpreterInfo[] objInterpreterInfo = new IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objInterpreterInfo[i] = (IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            }
                            return objInterpreterInfo;
                        }


                    //dev依存
                    //InterpreterInfo
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] objInterpreterInfo = new MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objInterpreterInfo[i] = (MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            }
                            return objInterpreterInfo;
                        }

                    //RawPortInfo
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            IF.Common.PrintFunctionInformationNS.RawPortInfo[] objRawPortInfo = new IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objRawPortInfo[i] = (IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            }
                            return objRawPortInfo;
                        }

                    //dev依存
                    //RawPortInfo
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] objRawPortInfo = new MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objRawPortInfo[i] = (MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            }
                            return objRawPortInfo;
                        }

                    //Queue
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            IF.Common.PrintFunctionInformationNS.Queue[] objQueue = new IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objQueue[i] = (IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            }
                            return objQueue;
                        }

                    //dev依存
                    //Queue
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.Queue[] objQueue = new MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objQueue[i] = (MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            }
                            return objQueue;
                        }

                    //PrinterUri
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            // PrinterUri follows the same allocate-and-cast pattern. A null entry
                            // stays null at its index.
                            IF.Common.PrintFunctionInformationNS.PrinterUri[] objPrinterUri = new IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objPrinterUri[i] = (IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            }
                            return objPrinterUri;
                        }

                    //dev依存
                    //PrinterUri
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] objPrinterUri = new MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objPrinterUri[i] = (MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            }
                            return objPrinterUri;
                        }

                    //operation
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            IF.Common.PrintFunctionInformationNS.Operation[] objOperation = new IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objOperation[i] = (IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            }
                            return objOperation;
                        }

                    //dev依存
                    //operation
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.Operation[] objOperation = new MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objOperation[i] = (MessageAuthBrowser4_7Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            }
                            return objOperation;
                        }

                    //ShortCut
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        {
                            // ShortCut arrays keep their length, including any entries whose
                            // conversion failed.
                            IF.Common.ShortCutListNS.ShortCut[] objShortCut = new IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objShortCut[i] = (IF.Common.ShortCutListNS.ShortCut)ar[i];
                            }
                            return objShortCut;
                        }

                    //dev依存
                    //ShortCut
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.ShortCutListNS.ShortCut":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.ShortCutListNS.ShortCut[] objShortCut = new MessageAuthBrowser4_7Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objShortCut[i] = (MessageAuthBrowser4_7Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            }
                            return objShortCut;
                        }

                    //DocumentCharge
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            // DocumentCharge is under IF.Common, so its namespace differs between
                            // the libraries only in the library segment.
                            IF.Common.DocumentChargeListNS.DocumentCharge[] objCarge = new IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objCarge[i] = (IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            }
                            return objCarge;
                        }

                    //dev依存
                    //DocumentCharge
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.DocumentChargeListNS.DocumentCharge[] objCarge = new MessageAuthBrowser4_7Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objCarge[i] = (MessageAuthBrowser4_7Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            }
                            return objCarge;
                        }

                    //SpecialAddressAccount
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] objSpecialAddressAccount = new IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objSpecialAddressAccount[i] = (IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            }
                            return objSpecialAddressAccount;
                        }

                    //dev依存
                    //SpecialAddressAccount
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] objSpecialAddressAccount = new MessageAuthBrowser4_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objSpecialAddressAccount[i] = (MessageAuthBrowser4_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            }
                            return objSpecialAddressAccount;
                        }

                    //SpecialScanAddressCharge
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            // This type sits under ReqNotifyCounterNS here and under
                            // DevReqExtNotifyCounterNS in the other library. The pair registered
                            // for "NotifyCounter" makes ConvertFullName produce this name.
                            IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] objSpecialScanAddressCharge = new IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objSpecialScanAddressCharge[i] = (IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            }
                            return objSpecialScanAddressCharge;
                        }

                    //dev依存
                    //SpecialScanAddressCharge
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] objSpecialScanAddressCharge = new MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objSpecialScanAddressCharge[i] = (MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            }
                            return objSpecialScanAddressCharge;
                        }

                    //Destination
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        {
                            // Destination follows the same ReqNotifyCounterNS /
                            // DevReqExtNotifyCounterNS split as the case above.
                            IF.ReqNotifyCounterNS.Destination[] objDestination = new IF.ReqNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objDestination[i] = (IF.ReqNotifyCounterNS.Destination)ar[i];
                            }
                            return objDestination;
                        }

                    //dev依存
                    //Destination
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.Destination":
                        {
                            MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.Destination[] objDestination = new MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objDestination[i] = (MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                            }
                            return objDestination;
                        }



                    //messageButton
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        {
                            // This is the SequenceAuthLibrary MessageButton under ResGetDataNS.
                            // Its counterpart below is under DevResExtGetDataNS, matching the
                            // "GetData" pair.
                            IF.ResGetDataNS.MessageButton[] objMessageButton = new IF.ResGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objMessageButton[i] = (IF.ResGetDataNS.MessageButton)ar[i];
                            }
                            return objMessageButton;
                        }

                    //dev依存
                    //messageButton
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevResExtGetDataNS.MessageButton":
                        {
                            // Reached when converting SequenceAuthLibrary MessageButton elements
                            // toward MessageAuthBrowser4_7Library, after ConvertFullName turned
                            // ResGetDataNS into DevResExtGetDataNS.
                            MessageAuthBrowser4_7Library.IF.DevResExtGetDataNS.MessageButton[] objMessageButton = new MessageAuthBrowser4_7Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objMessageButton[i] = (MessageAuthBrowser4_7Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                            }
                            return objMessageButton;
                        }

                    //ScanDocumentAccount
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            // The AccountMapNS types (ScanDocumentAccount, FaxMap,
                            // FaxDocumentAccount) have a case on both sides.
                            IF.Common.AccountMapNS.ScanDocumentAccount[] objScanDocumentAccount = new IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objScanDocumentAccount[i] = (IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return objScanDocumentAccount;
                        }

                    //dev依存
                    //ScanDocumentAccount
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.AccountMapNS.ScanDocumentAccount[] objScanDocumentAccount = new MessageAuthBrowser4_7Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objScanDocumentAccount[i] = (MessageAuthBrowser4_7Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return objScanDocumentAccount;
                        }

                    //DocumentAccount
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            IF.Common.DocumentAccountListNS.DocumentAccount[] objDocumentAccount = new IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objDocumentAccount[i] = (IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return objDocumentAccount;
                        }

                    //dev依存
                    //DocumentAccount
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.DocumentAccountListNS.DocumentAccount[] objDocumentAccount = new MessageAuthBrowser4_7Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objDocumentAccount[i] = (MessageAuthBrowser4_7Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return objDocumentAccount;
                        }

                    //FaxDocument
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        {
                            // FaxDocument is another ReqNotifyCounterNS type, with its counterpart
                            // under DevReqExtNotifyCounterNS.
                            IF.ReqNotifyCounterNS.FaxDocument[] objFaxDocument = new IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objFaxDocument[i] = (IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return objFaxDocument;
                        }

                    //dev依存
                    //FaxDocument
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        {
                            MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] objFaxDocument = new MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objFaxDocument[i] = (MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return objFaxDocument;
                        }

                    //FaxMap
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        {
                            IF.Common.AccountMapNS.FaxMap[] objFaxMap = new IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objFaxMap[i] = (IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return objFaxMap;
                        }

                    //dev依存
                    //FaxMap
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.AccountMapNS.FaxMap":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.AccountMapNS.FaxMap[] objFaxMap = new MessageAuthBrowser4_7Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objFaxMap[i] = (MessageAuthBrowser4_7Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return objFaxMap;
                        }

                    //FaxDocumentAccount
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            IF.Common.AccountMapNS.FaxDocumentAccount[] objFaxDocumentAccount = new IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objFaxDocumentAccount[i] = (IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return objFaxDocumentAccount;
                        }

                    //dev依存
                    //FaxDocumentAccount
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.AccountMapNS.FaxDocumentAccount[] objFaxDocumentAccount = new MessageAuthBrowser4_7Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objFaxDocumentAccount[i] = (MessageAuthBrowser4_7Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return objFaxDocumentAccount;
                        }

                    //ScanDocumentCharge
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        {
                            // ScanDocumentCharge follows the same NotifyCounter namespace pairing.
                            IF.ReqNotifyCounterNS.ScanDocumentCharge[] objScanDocumentCharge = new IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objScanDocumentCharge[i] = (IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return objScanDocumentCharge;
                        }

                    //dev依存
                    //ScanDocumentCharge
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        {
                            MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] objScanDocumentCharge = new MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objScanDocumentCharge[i] = (MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return objScanDocumentCharge;
                        }

                    //MediaInfo
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            // MediaInfo is under IF.Common and has a case for each library.
                            IF.Common.MediaInfoNS.MediaInfo[] objMediaInfo = new IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objMediaInfo[i] = (IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return objMediaInfo;
                        }

                    //dev依存
                    //MediaInfo
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.MediaInfoNS.MediaInfo[] objMediaInfo = new MessageAuthBrowser4_7Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objMediaInfo[i] = (MessageAuthBrowser4_7Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return objMediaInfo;
                        }

                    //GeneralDocumentAccount
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            // GeneralDocumentAccount is built like the others. The result array's
                            // element type is the SequenceAuthLibrary GeneralDocumentAccount.
                            IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] objMediaInfo = new IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objMediaInfo[i] = (IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return objMediaInfo;
                        }

                    //dev依存
                    //GeneralDocumentAccount
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            MessageAuthBrowser4_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] objMediaInfo = new MessageAuthBrowser4_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objMediaInfo[i] = (MessageAuthBrowser4_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return objMediaInfo;
                        }

                }

            }
            // Reached for an empty list or an element type with no case. AToB reports both as a
            // failed conversion.
            return null;
        }


        /// <summary>
        /// 文字列で指定されたプロパティの値を取得する
        /// </summary>
        /// <param name="target">取得対象のプロパティ</param>
        /// <param name="obj">取得対象のインスタンス</param>
        /// <returns>取得した値</returns>
        private object GetTargetObject(string target, object obj)
        {
            // The list keeps every object reached along the path. Entry i-1 owns the property
            // named by segment i.
            ArrayList arrayList = new ArrayList();
            // Segment 0 names the root type and is not looked up. "X.A.B" reads obj.A and then
            // obj.A.B. A one-segment path returns obj itself.
            string[] strlist = target.Split('.');

            arrayList.Add(obj);
            for (int i = 1; i < strlist.Length; i++)
            {
                // The property is looked up by exact, case-sensitive name on the runtime type of
                // the current object, so a property declared only on a derived type is still
                // found.
                PropertyInfo proInfo = arrayList[i - 1].GetType().GetProperty(strlist[i]);
                if (proInfo == null)
                {
                    // A missing property and a null value both give null, so callers cannot tell
                    // an absent step from an empty one.
                    return null;
                }
                object returnValue = proInfo.GetValue(arrayList[i - 1], null);
                if (returnValue == null)
                {
                    return null;
                }
                arrayList.Add(returnValue);
            }

            // The last entry is the value at the end of the path.
            return arrayList[arrayList.Count - 1];
        }


        /// <summary>
        /// クラスの名前空間からインスタンスを作る
        /// </summary>
        /// <param name="typeName">作成するインスタンスの名前空間</param>
        /// <returns>作成したインスタンス</returns>
        private object InstanceObject(string typeName)
        {
            object instance;

            // Strings are answered without the factories. AToB then replaces this placeholder with
            // the source string itself, because both Names are "String" and the full name starts
            // with "System.".
            if (typeName == "System.String")
            {
                return "";
            }
            if (typeName == "System.Net.NetworkCredential")
            {
                // The credential is created directly. AToB afterwards swaps it for the source
                // credential object, which is then shared rather than copied.
                return new System.Net.NetworkCredential();
            }

            // This is a substring search anywhere in the full name. A generic type whose name
            // lists a MessageAuthBrowser4_7Library type argument also takes this branch.
            if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library"))
            {
                //MessageAuthBrowserLibraryからの場合
                Instance sequencelInstance = new Instance();
                // The name is converted before creation, so a MessageAuthBrowser4_7Library type
                // name yields an object of the SequenceAuthLibrary counterpart, created by the
                // class that resolves as Instance from this namespace.
                instance = sequencelInstance.Create(ConvertFullName(typeName));
            }
            else
            {
                //SequenceAuthLibraryからの場合 
                MessageAuthBrowser4_7Library.Instance dependInstance = new MessageAuthBrowser4_7Library.Instance();
                // Every other name goes to MessageAuthBrowser4_7Library.Instance after conversion.
                // Framework names pass through ConvertFullName unchanged.
                instance = dependInstance.Create(ConvertFullName(typeName));
            }

            // A null from the factory is returned as is. AToB treats it as a failed conversion.
            return instance;
        }

        /// <summary>
        /// オブジェクトを分離する
        /// </summary>
        /// <param name="obj">変換元のオブジェクト</param>
        /// <returns>変換後のオブジェクト</returns>
        private object[] SeparateObject(object obj)
        {
            object[] objs;

            // A null source yields null instead of an array of elements.
            if (obj == null)
            {
                return null;
            }
            // A full name longer than seven characters is required before Substring(0, 7) is
            // taken. A framework array such as System.String[] is reused as object[] through array
            // covariance, without copying.
            if ((7 < obj.GetType().FullName.Length)
                && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                objs = (object[])obj;
            }
            else if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library"))
            {
                //MessageAuthBrowserLibrary
                Instance sequencelInstance = new Instance();
                // Arrays of library types are split by the factory chosen with the same namespace
                // test as InstanceObject. The elements come back as object[] for AToB to iterate.
                objs = sequencelInstance.Separate(obj);
            }
            else
            {
                //SequenceAuthLibrary
                MessageAuthBrowser4_7Library.Instance dependInstance = new MessageAuthBrowser4_7Library.Instance();
                objs = dependInstance.Separate(obj);
            }
            return objs;
        }

        /// <summary>
        /// ネストして感情町のプロパテイの値を設定する
        /// </summary>
        /// <param name="obj">変換元のオブジェクト</param>
        /// <param name="str">変更先のプロパティ</param>
        /// <param name="Value">変換後のオブジェクト</param>
        /// <returns>true OK false NG</returns>
        private bool SetValue(object obj, string[] str, object Value)
        {
            // The list holds the chain from the root object down to the owner of the property
            // being set.
            var retObj = new ArrayList();
            retObj.Add(obj);

            PropertyInfo pro = null;
            // Segment 0 is the root type name and is skipped. A one-segment path runs no step and
            // returns true without setting anything. For ["Out","A","B"], obj.A is read, then
            // obj.A.B is set to Value.
            for (int i = 1; i < str.Length; i++)
            {
                pro = retObj[i - 1].GetType().GetProperty(str[i]);
                // An unknown name at any step stops the walk before anything is written.
                if (pro == null)
                {
                    return false;
                }
                //最後はvalueに置き換える
                if (i + 1 == str.Length)
                {
                    // The last list entry is the owner of this property, the same object as
                    // retObj[i-1], since one entry is added per earlier step. A read-only property
                    // or a value of an unassignable type makes this reflection call throw rather
                    // than return false.
                    pro.SetValue(retObj[retObj.Count - 1], Value, null);
                }
                else
                {
                    // An intermediate value must exist on the target. A null here returns false.
                    object retOb = pro.GetValue(retObj[i - 1], null);
                    if (retOb == null)
                    {
                        return false;
                    }
                    retObj.Add(retOb);
                }
            }

            // Reached only after the final property was assigned, or for a one-segment path.
            return true;
        }

        /// <summary>
        /// インスタンスを別のインスタンスへ変換するメソッド
        /// </summary>
        /// <param name="bTo">変換の方向、true Auth→Message、false Message→Auth</param>
        /// <param name="table">変換対映象テーブル</param>
        /// <param name="input">変換対象</param>
        /// <param name="output">出力先</param>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            //input null
            if (input == null)
            {
                // Both objects are checked before any reflection so a bad call fails at once with
                // the argument name.
                throw new ArgumentNullException("input");
            }
            //output null
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }
            int from;
            int to;

            // from and to pick the table columns. bTo true reads paths from column 1 on input and
            // writes column 0 on output. False reads column 0 and writes column 1.
            from = 0;
            to = 0;
            if (bTo)
            {
                //auth→message
                from = 1;
            }
            else
            {
                //message→Auth
                to = 1;
            }

            // table.Length counts every cell, so halving it gives the row count of a two-column
            // table. Rows run in order, and a later row writing the same path overwrites an
            // earlier one.
            for (int i = 0; i < (table.Length / 2); i++)
            {
                //変換先を割り出す
                object outObj = GetTargetObject(table[i, from], input);
                // The source value is read before the row is checked against the output. A null
                // from a missing property or a null value later makes AToB return false and leaves
                // the output untouched.
                object objB = null;
                // Only the first segment of the target path is compared, against the output's
                // simple type name without namespace. Rows for another root type are skipped, so
                // one table can serve several output types. The input path's first segment is
                // never checked.
                if ((output.GetType().Name == table[i, to].Split('.')[0]))  //エンド地点の名前を比較
                {
                    //Bの値を取得
                    objB = GetTargetObject(table[i, to], output);

                    // On success objB holds a newly built counterpart, or the shared source value
                    // for framework types. SetValue writes it along the target path. Its false
                    // result for a missing step is ignored, so such a row is passed over.
                    if (AToB(outObj, ref objB))
                    {
                        //属性を取得する
                        SetValue(output, table[i, to].Split('.'), objB);

                    }
                }
            }

        }

        /// <summary>
        /// インスタンスをコピーして変換を行う
        /// </summary>
        /// <param name="objA">変換元データ</param>
        /// <param name="objB">変換出力先データ</param>
        public bool AToB(object objA, ref object objB)
        {
            // A null source leaves objB as it was and returns false, so callers keep whatever
            // value the target already had.
            if (objA == null)
            {
                return false;
            }
            // Arrays are handled before anything else and are not created by name. Each element is
            // converted on its own and the typed array is rebuilt afterwards.
            if (objA.GetType().IsArray)
            {
                var arlist = new ArrayList();
                object[] obj = SeparateObject(objA);
                foreach (object item in obj)
                {
                    object outobj = null;

                    // Each element is converted according to its own runtime type. A failed
                    // element is kept as null so that indexes line up with the source array.
                    if (AToB(item, ref outobj))
                    {
                        arlist.Add(outobj);
                    }
                    else
                    {
                        // nullが入った場合の処置
                        arlist.Add(null);
                    }
                }
                // ToArrayObject gives null for an empty array, an all-null array or an element
                // type without a case. All three count as failures, so the target property keeps
                // its value.
                objB = ToArrayObject(arlist);
                if (objB == null)
                {
                    return false;
                }
                return true;
            }
            // For a non-array value a new counterpart is created from the source's full type name.
            // A MessageAuthBrowser4_7Library ...IF.DevResExtGetDataNS.MessageButton yields a
            // SequenceAuthLibrary ...IF.ResGetDataNS.MessageButton.
            objB = InstanceObject(objA.GetType().FullName);

            // Without a counterpart instance there is nothing to copy into, so the conversion
            // fails and the caller leaves its target alone.
            if (objB == null)
            {
                return false;
            }

            if ((objA.GetType() == null) || (objB.GetType() == null))
            {
                return false;
            }

            // Only simple names are compared, since the namespaces are expected to differ. If the
            // names differ, objB stays the fresh instance with no properties copied and the method
            // still returns true.
            if (objA.GetType().Name == objB.GetType().Name)
            {
                // The length check guards the Substring call, as in SeparateObject.
                if ((7 < objA.GetType().FullName.Length)
                    && objA.GetType().FullName.Substring(0, 7) == "System.")
                {
                    // Framework values are not rebuilt. The source object itself becomes the
                    // result, so strings, boxed values and credentials are shared with the input.
                    objB = objA;
                    return true;
                }

                //中身をコピーする
                foreach (PropertyInfo member in objA.GetType().GetProperties())
                {
                    PropertyInfo propertyB;
                    //プロパティの取得
                    propertyB = objB.GetType().GetProperty(member.Name);

                    // Properties are matched by name only, and a property of objA that objB lacks
                    // is skipped. Properties that exist only on objB keep what the factory gave
                    // them. Type differences between the two sides are handled by the recursive
                    // call.
                    if (propertyB != null)
                    {
                        object value = propertyB.GetValue(objB, null);
                        // The recursive call replaces value with the converted property. When the
                        // source property is null or fails to convert, the target property keeps
                        // its constructed value because the set below is skipped.
                        if (AToB(member.GetValue(objA, null), ref value))
                        {
                            //属性取得出来たら上書き
                            propertyB.SetValue(objB, value, null);

                        }

                    }
                }


            }
            // Success here only means a counterpart object was produced. It does not mean that any
            // property was copied.
            return true;

        }

    }
}
