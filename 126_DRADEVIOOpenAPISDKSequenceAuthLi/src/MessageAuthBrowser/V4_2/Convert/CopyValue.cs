/*
 * Converts message objects between the SequenceAuthLibrary types and their
 * MessageAuthBrowser4_2Library counterparts by reflection, copying values property by property.
 * CopyTo walks a two-column table of dotted property paths. It reads each source value with
 * GetTargetObject, converts it with AToB and writes the result into the output object with
 * SetValue. AToB recurses through nested objects and arrays: it creates each counterpart object
 * through InstanceObject, whose type name comes from ConvertFullName, and it splits and rebuilds
 * arrays through SeparateObject and ToArrayObject. ConvertFullName depends on the namespace pairs
 * in m_NameSpaceKeyList, which the constructor fills once and which are only read afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_2.Convert
{
    /// <summary>
    ///  値のコピー用クラスです。
    /// </summary>
    internal class CopyValue
    {
        #region "Filed Declaration."
        /// <summary>
        /// Library segment used on the MessageAuthBrowser side. ConvertFullName swaps it with
        /// SEQUENCE_HEADER. InstanceObject and SeparateObject do not use this constant: they search
        /// type names for the longer MessageAuthBrowser4_2Library namespace prefix written out in
        /// full.
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuthBrowser4_2Library";
        /// <summary>
        /// Counterpart of MESSAGE_HEADER. ConvertFullName swaps the third dot-separated segment
        /// only when it equals one of these two strings exactly, so a type from any other assembly
        /// keeps its library segment.
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";
        /// <summary>
        /// Holds KeyPair entries that map namespace segments. Key1 is the SequenceAuthLibrary-style
        /// segment, such as ReqUserLogoutNS, and Key2 is the MessageAuthBrowser-style segment, such
        /// as AppReqExtUserLogoutNS. Entries are appended in the order the constructor registers
        /// them and are searched front to back, so the earliest entry naming a segment decides how
        /// that segment is mapped.
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();
        #endregion

        #region "Constructor"
        /// <summary>
        /// <see cref="DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_2.Convert.CopyValue">CopyValue</see> 
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public CopyValue()
        {
            // アプリケーションリクエスト系
            //  UserLogout
            AddAppReqNameSpaceKey("UserLogout");

            // アプリケーションリクエスト（通知）系<DLA_SERNO_023>
            //  NotifyAuthenticate
            AddAppReqNameSpaceKey("NotifyAuthenticate");

            // アプリケーションリクエスト(画面制御要求)<DLA_SERNO_027>
            //  ChangeScreen
            AddAppReqNameSpaceKey("ChangeScreen");

            // アプリケーションリクエスト系
            //  Confirm
            AddAppReqNameSpaceKey("Confirm");

            // アプリケーションリクエスト。
            //  ChangeAuthenticationSetting
            AddAppReqNameSpaceKey("ChangeAuthenticationSetting");

            // アプリケーションリクエスト系
            //  ClearUserProperties
            AddAppReqNameSpaceKey("ClearUserProperties");

            // アプリケーションリクエスト系
            //  SetDeviceSetting
            AddAppReqNameSpaceKey("SetDeviceSetting");

            // アプリケーションレスポンス系
            //  GetDeviceSetting
            AddAppReqNameSpaceKey("GetDeviceSetting");

            // アプリケーションリクエスト系
            //  Reboot
            AddAppReqNameSpaceKey("Reboot");

            // アプリケーションリクエスト系
            //  SetAccountMapConfiguration
            AddAppReqNameSpaceKey("SetAccountMapConfiguration");

            // アプリケーションレスポンス系
            //  GetAccountMapConfiguration
            AddAppReqNameSpaceKey("GetAccountMapConfiguration");

            // アプリケーションリクエスト(画面制御要求)<DLA_SERNO_027>
            //  ChangeScreen
            AddAppReqNameSpaceKey("ChangeScreen");

            // アプリケーションリクエスト系
            //  CloseApplication
            AddAppReqNameSpaceKey("CloseApplication");

            // アプリケーションリクエスト
            // SetJobReceiptState
            AddAppReqNameSpaceKey("SetJobReceiptState");

            // デバイスリクエスト系
            //  Authenticate
            AddDevReqNameSpaceKey("Authenticate");

            // デバイスレスポンス系
            //  GetControlData
            AddDevReqNameSpaceKey("GetControlData");

            // デバイスレスポンス系
            //  GetApplicationConfiguration
            AddDevReqNameSpaceKey("GetApplicationConfiguration");

            // デバイスレスポンス系
            //  GetData
            AddDevReqNameSpaceKey("GetData");

            // デバイスレスポンス系
            //  GetScreen
            AddDevReqNameSpaceKey("GetScreen");

            // デバイスレスポンス系
            //  ConfirmSetting
            AddDevReqNameSpaceKey("ConfirmSetting");

            // デバイスレスポンス系
            //  StartJob
            AddDevReqNameSpaceKey("StartJob");

            // デバイスレスポンス系
            //  SetPrintLimitation
            AddDevReqNameSpaceKey("SetPrintLimitation");

            // デバイスレスポンス系
            //  DeleteObject
            // OpenAPI仕様書(デバイスレスポンス系)ではDevResExtDeleteObjectNSですが、コード内で定義している
            // RequestDeleteObjectと組リストで使用されているため、Reqとします。
            AddDevReqNameSpaceKey("DeleteObject");

            // デバイスリクエスト系
            //  ConfirmConnect
            AddDevReqNameSpaceKey("ConfirmConnect");

            // デバイスレスポンス系
            //  GetFunctionLimitation
            AddDevReqNameSpaceKey("GetFunctionLimitation");

            // デバイスリクエスト系
            //  GetCounterTicket
            AddDevReqNameSpaceKey("GetCounterTicket");

            // デバイスレスポンス系
            //  ReturnCounterTicket
            AddDevReqNameSpaceKey("ReturnCounterTicket");

            // デバイスリクエスト系
            //  NotifyCounter
            AddDevReqNameSpaceKey("NotifyCounter");

            // デバイスレスポンス系
            //  Connect
            AddDevReqNameSpaceKey("Connect");

            // デバイスレスポンス系
            //  SetDefaultApplication
            AddDevReqNameSpaceKey("SetDefaultApplication");

            // デバイスレスポンス系
            //  GetUserConfiguration
            AddDevReqNameSpaceKey("GetUserConfiguration");

            // デバイスレスポンス系
            //  SetMyPanelInfo
            AddDevReqNameSpaceKey("SetMyPanelInfo");

            // デバイスリクエスト系
            //  NotifyLogout
            AddDevReqNameSpaceKey("NotifyLogout");

            // デバイスレスポンス系
            //  GetAccountMap
            AddDevReqNameSpaceKey("GetAccountMap");

            // デバイスリクエスト系
            //  CloseScreen
            AddDevReqNameSpaceKey("CloseScreen");

            // デバイスレスポンス系
            //  ConfirmStartJob
            AddDevReqNameSpaceKey("ConfirmStartJob");

            // デバイスレスポンス系
            //  NotifyCustomData
            AddDevReqNameSpaceKey("NotifyCustomData");

            // デバイス通知系
            //  Disconnect
            AddDevRptNameSpaceKey("Disconnect");

            // デバイス通知系
            //  JobStatus
            AddDevRptNameSpaceKey("JobStatus");

            // デバイス通知系
            //  NotifyCloseScreen
            AddDevRptNameSpaceKey("NotifyCloseScreen");

            // デバイス通知系
            // AuthenticationStatus
            AddDevRptNameSpaceKey("AuthenticationStatus");

            // 名前空間違いのクラスの登録
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));

        }
        #endregion

        #region "Private"
        /// <summary>
        /// クラスの完全限定名を変換します。
        /// </summary>
        /// <param name="s">変換対象文字列</param>
        /// <returns>変換語の文字列</returns>
        private string ConvertFullName(string s)
        {
            // Splits the full type name on dots. The segment count stays the same through every
            // step below: only the segments at index 2 and index 4 may be replaced, and all
            // others, including the class name, are kept as they are.
            string[] ar = s.Split(new char[] { '.' });
            // Needs at least four segments so that index 2 exists and something follows it. A
            // two-segment name such as System.String fails both length checks and comes back
            // unchanged.
            if (ar.Length > 3){
                // アセンブリ名による切り分け
                if (ar[2].Equals(CopyValue.MESSAGE_HEADER))
                {
                    // For example, "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.X" becomes
                    // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.X".
                    ar[2] = CopyValue.SEQUENCE_HEADER;
                }
                else if(ar[2].Equals(CopyValue.SEQUENCE_HEADER))
                {
                    // In reverse, a seven-segment SequenceAuthLibrary name continuing
                    // IF.Common.LinkButtonNS.LinkButton gets MessageAuthBrowser4_2Library at index
                    // 2. Its index 4 segment, Common, matches no pair, so nothing else changes and
                    // only the library segment differs between the two forms.
                    ar[2] = CopyValue.MESSAGE_HEADER;
                }
            }

            //  例：完全限定名 DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Instance
            if (ar.Length > 5)
            {
                // 名前空間対応付け
                foreach (KeyPair kp in m_NameSpaceKeyList)
                {
                    // Index 4 is the namespace segment under IF. The list is checked in both
                    // directions, so the mapping is symmetric: ResGetDataNS becomes
                    // DevResExtGetDataNS, and DevResExtGetDataNS becomes ResGetDataNS. This
                    // matches the two MessageButton cases in ToArrayObject.
                    if (kp.Key1.Equals(ar[4]))
                    {
                        ar[4] = kp.Key2;
                        // Stopping at the first hit means a replaced segment is never looked up
                        // again and mapped back. It also means a name registered more than once,
                        // such as ChangeScreen, is always resolved by its earliest pair.
                        break;
                    }
                    else if (kp.Key2.Equals(ar[4]))
                    {
                        // Reverse lookup for names from the MessageAuthBrowser side. For example,
                        // AppResExtGetDeviceInfoNS becomes DeviceInfoNS through the pair the
                        // constructor registers last, which follows no Req/Res naming scheme.
                        ar[4] = kp.Key1;
                        break;
                    }
                }
            }

            // Rejoins the segments with single dots. The first segment gets no leading dot, so the
            // layout matches the input apart from the replaced segments.
            StringBuilder buff = new StringBuilder();
                for (int i = 0; i < ar.Length; i++)
                {
                    if (i != 0)
                    {
                        buff.Append(".");
                    }
                    buff.Append(ar[i]);
                }
                // A name that matched nothing comes back equal to the input, so a caller cannot
                // tell from the result alone whether any mapping was applied.
                return buff.ToString();

        }

        /// <summary>
        /// 制御アプリケーションへのコールバック系要求の名前空間を追加します。
        /// </summary>
        /// <param name="name">コールバック系要求</param>
        private void AddAppReqNameSpaceKey(string name)
        {
            // Each application name yields two pairs, request first. For example, UserLogout gives
            // ReqUserLogoutNS paired with AppReqExtUserLogoutNS, and ResUserLogoutNS paired with
            // AppResExtUserLogoutNS.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            // The response pair is always registered alongside the request pair, so both the Req
            // and the Res segment of every name passed here can be converted.
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// デバイスへのソケット通信による要求の名前空間を追加します。
        /// </summary>
        /// <param name="name">ソケット要求</param>
        private void AddDevReqNameSpaceKey(string name)
        {
            // Same scheme with a Dev prefix: GetData gives ReqGetDataNS paired with
            // DevReqExtGetDataNS, and ResGetDataNS paired with DevResExtGetDataNS. Key1 carries no
            // App or Dev marker. So if one name were passed both here and to
            // AddAppReqNameSpaceKey, two pairs would share a Key1, and only the one added first
            // would ever be used.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// デバイスソケット通信による通知の名前空間を追加します。
        /// </summary>
        /// <param name="name">ソケット通知</param>
        private void AddDevRptNameSpaceKey(string name)
        {
            // Notifications get a single pair with an Rpt prefix and no response pair. For
            // example, JobStatus gives RptJobStatusNS paired with DevRptExtJobStatusNS.
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }


        /// <summary>
        /// ArrayList を配列に変更し、Object を返却します。
        /// </summary>
        /// <param name="ar">ArrayList</param>
        /// <returns>Object</returns>
        private object ToArrayObject(ArrayList ar)
        {
            // Turns the untyped ArrayList built by AToB back into a strongly typed array, so it
            // can be assigned through reflection to a property of that array type. It returns null
            // for a null list, an empty list, a list of only nulls, or a list whose first non-null
            // element has a type not listed in the switch. AToB treats that null as a failed
            // conversion.
            if (ar == null)
            {
                return null;
            }
            // An empty list skips straight to the final return null. AToB then reports failure, so
            // an empty source array leaves the destination property as it was.
            if (0 < ar.Count)
            {
                // 型を探す
                object o = null;
                // The element type is taken from the first non-null entry, because AToB stores
                // failed element conversions as null placeholders. For example, [null, LinkButton,
                // null] picks LinkButton and yields a three-element LinkButton array with nulls at
                // index 0 and 2.
                for (int i = 0; i < ar.Count; i++)
                {
                    // Null entries are only passed over while searching. They stay in the list and
                    // become null slots in the returned array.
                    if (ar[i] != null)
                    {
                        o = ar[i];
                        break;
                    }
                }
                if (o == null)
                {
                    return null;
                }
                // The array type is chosen from this one element's full name, so every element
                // must be of that exact type or null. A null casts through unchanged, while an
                // element of any other type makes its cast throw InvalidCastException.
                switch (o.GetType().FullName)
                {
                    case "System.String":
                        // String arrays arise when a string[] property is copied. AToB hands back
                        // each element as the same string object, so the new string[] holds the
                        // original string references.
                        string[] sar = new string[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sar[i] = (string)ar[i];
                        }
                        return sar;
                    // Cases come in pairs, one per library, because AToB builds each element as
                    // the counterpart type. This MessageAuthBrowser4_2Library LinkButton array is
                    // the result of converting SequenceAuthLibrary LinkButtons.
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.LinkButtonNS.LinkButton":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.LinkButtonNS.LinkButton[] MABr42l_lbar = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_lbar[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return MABr42l_lbar;
                    // SelectionDataNS keeps its name on both sides. So the
                    // MessageAuthBrowser4_2Library case label differs from its SequenceAuthLibrary
                    // partner only in the library segment, which is what ConvertFullName produces.
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.SelectionDataNS.Selection[] MABr42l_sdsar = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_sdsar[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return MABr42l_sdsar;
                    // The switch matches the element type (ValueList), not the containing list
                    // namespace, because the ArrayList holds already converted single elements.
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ValueListListNS.ValueList":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ValueListListNS.ValueList[] MABr42l_vllar = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_vllar[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return MABr42l_vllar;
                    // ControlNS.Selection is a different type from SelectionDataNS.Selection. The
                    // switch compares full names, so equal simple names in different namespaces
                    // need separate cases.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] SAl_cnsar = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_cnsar[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                        }
                        return SAl_cnsar;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] SAl_lbar = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_lbar[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return SAl_lbar;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] SAl_sdsar = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_sdsar[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return SAl_sdsar;
                    // StatusErrorInfo sits directly under IF.StatusInfoNS rather than under
                    // IF.Common. No pair names StatusInfoNS, so ConvertFullName leaves it
                    // unchanged and the two StatusErrorInfo cases differ only in the library
                    // segment.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] SAl_seiar = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_seiar[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return SAl_seiar;
                    // Case order has no effect on the result, because each full name can appear
                    // only once as a case label. This SequenceAuthLibrary ValueList case therefore
                    // need not sit next to its MessageAuthBrowser4_2Library partner.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                          DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] SAl_vnvlar = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                          for (int i=0; i < ar.Count; i++) {
                              SAl_vnvlar[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                          }
                          return SAl_vnvlar;
                    // ControlNS holds both Selection and Control. Each needs its own case because
                    // the element's own type, not its namespace, selects the array type.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                          DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] SAl_cncar = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                          for (int i=0; i < ar.Count; i++) {
                              SAl_cncar[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                          }
                          return SAl_cncar;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.StatusInfoNS.StatusErrorInfo[] MABr42l_seiar = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_seiar[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return MABr42l_seiar;
                    //再ログイン要求反映処理<DLA_SERNO_007>
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] SAl_adar = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_adar[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return SAl_adar;
                    //再ログイン要求反映処理<DLA_SERNO_007>
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] MAbr42l_adar = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MAbr42l_adar[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return MAbr42l_adar;
                    // AuthenticationServerInformation lives in AuthenticationInformationNS, whose
                    // name differs from the element class. A case label must use the element's
                    // real full name, not one derived from the namespace.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] SAl_asiar = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_asiar[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return SAl_asiar;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] MABr42l_asiar = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_asiar[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return MABr42l_asiar;

                    // The PrintFunctionInformationNS cases (InterpreterInfo, RawPortInfo, Queue,
                    // PrinterUri, Operation) each need their own pair. The array built here is
                    // later given to PropertyInfo.SetValue, which accepts it only if it is
                    // assignable to the property's array type.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] SAl_piIar = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_piIar[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return SAl_piIar;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] MABr42l_piIar = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_piIar[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return MABr42l_piIar;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] SAl_rpIar = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_rpIar[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return SAl_rpIar;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] MABr42l_rpIar = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_rpIar[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return MABr42l_rpIar;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] SAl_qIar = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_qIar[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return SAl_qIar;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.Queue[] MABr42l_qIar = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_qIar[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return MABr42l_qIar;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] SAl_prIar = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_prIar[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return SAl_prIar;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] MABr42l_prIar = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_prIar[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return MABr42l_prIar;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] SAl_oIar = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_oIar[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return SAl_oIar;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.Operation[] MABr42l_oIar = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_oIar[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return MABr42l_oIar;
                    // ShortCut elements come from ShortCutListNS. The case builds ShortCut[], the
                    // element array, because that is what the destination property receives.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] SAl_scar = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_scar[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return SAl_scar;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ShortCutListNS.ShortCut[] MABr42l_scar = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_scar[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return MABr42l_scar;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] SAl_ardc = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_ardc[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return SAl_ardc;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.DocumentChargeListNS.DocumentCharge[] MABr42l_ardc = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_ardc[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return MABr42l_ardc;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] SAl_arsaa = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_arsaa[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return SAl_arsaa;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] MABr42l_arsaa = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_arsaa[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return MABr42l_arsaa;
                    // Here the namespace differs between the two sides: ReqNotifyCounterNS for
                    // SequenceAuthLibrary and DevReqExtNotifyCounterNS for
                    // MessageAuthBrowser4_2Library, the pair registered for NotifyCounter. A new
                    // case for a type in such a namespace must use the mapped segment on each
                    // side.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] SAl_arsac = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_arsac[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return SAl_arsac;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] MABr42l_arsac = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_arsac[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return MABr42l_arsac;
                    // Destination shares the NotifyCounter namespace mapping with
                    // SpecialScanAddressCharge above and with FaxDocument and ScanDocumentCharge
                    // below.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] SAl_ard = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_ard[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                        }
                        return SAl_ard;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.Destination[] MABr42l_ard = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_ard[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                        }
                        return MABr42l_ard;
                    // MessageButton follows the GetData pair: ResGetDataNS on the
                    // SequenceAuthLibrary side and DevResExtGetDataNS on the
                    // MessageAuthBrowser4_2Library side.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] SAl_armb = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_armb[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                        }
                        return SAl_armb;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtGetDataNS.MessageButton[] MABr42l_armb = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_armb[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                        }
                        return MABr42l_armb;
                    // AccountMapNS sits under Common. So ScanDocumentAccount, FaxMap and
                    // FaxDocumentAccount keep the same namespace on both sides and differ only in
                    // the library segment.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] SAl_arsda = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_arsda[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return SAl_arsda;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AccountMapNS.ScanDocumentAccount[] MABr42l_arsda = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_arsda[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return MABr42l_arsda;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] SAl_arda = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_arda[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return SAl_arda;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.DocumentAccountListNS.DocumentAccount[] MABr42l_arda = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_arda[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return MABr42l_arda;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] SAl_arfd = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_arfd[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return SAl_arfd;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] MABr42l_arfd = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_arfd[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return MABr42l_arfd;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] SAl_arfm = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_arfm[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return SAl_arfm;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AccountMapNS.FaxMap[] MABr42l_arfm = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_arfm[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return MABr42l_arfm;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] SAl_arfda = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_arfda[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return SAl_arfda;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AccountMapNS.FaxDocumentAccount[] MABr42l_arfda = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_arfda[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return MABr42l_arfda;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] SAl_arsdc = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_arsdc[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return SAl_arsdc;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] MABr42l_arsdc = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_arsdc[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return MABr42l_arsdc;
                    // MediaInfoNS also keeps its name across libraries, so its two case labels
                    // differ only in the library segment.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] SAl_armi = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_armi[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return SAl_armi;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.MediaInfoNS.MediaInfo[] MABr42l_armi = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_armi[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return MABr42l_armi;

                    // Supporting another element type means adding one case per library with the
                    // exact full name. An array of a type not listed here makes AToB return false,
                    // and the destination property is left untouched.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] SAl_argda = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            SAl_argda[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return SAl_argda;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] MABr42l_argda = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            MABr42l_argda[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return MABr42l_argda;

                }
            }
            // Reached for an empty list, and for a first non-null element whose type matches no
            // case.
            return null;
        }

        /// <summary>
        /// ターゲットのオブジェクトを返却する。
        /// </summary>
        /// <param name="target">ターゲット文字列</param>
        /// <param name="obj">対象オブジェクト</param>
        /// <returns></returns>
        private object GetTargetObject(string target, object obj)
        {
            // ターゲットのクラスを配列に格納します。
            ArrayList ar = new ArrayList();
            // Resolves a dotted path against obj. The first segment is only the root class name
            // and is skipped; each later segment is read as a public property of the previous
            // value. For Root.Header.Id the result is obj.Header.Id, and a one-segment path
            // returns obj itself.
            string[] s = target.Split(new char[] { '.' });
            // 親オブジェクトを格納する
            ar.Add(obj);
            // 先頭から二番目から取得する。
            for (int i = 1; i < s.Length; i++)
            {
                // A misspelled segment, or one naming a field rather than a property, is not found
                // by GetProperty and yields null. CopyTo passes that null on to AToB, which then
                // copies nothing for the row.
                PropertyInfo property = ar[i - 1].GetType().GetProperty(s[i]);
                if (property == null)
                {
                    return null;
                } else {
                    object o = property.GetValue(ar[i - 1], null);
                    // A null intermediate value ends the walk, since the next lookup needs its
                    // type. A null final value also gives null, which looks the same to the caller
                    // as a missing property.
                    if (o == null)
                    {
                        return null;
                    }
                    ar.Add(o);
                }
            }
            // ar keeps every value along the path, one per segment, and the last one is the
            // target.
            return ar[ar.Count - 1];
        }

        /// <summary>
        /// オブジェクトの Instance を生成して返却します。
        /// </summary>
        /// <param name="typeName">型名文字列</param>
        /// <returns>生成した Instance オブジェクト</returns>
        private object InstanceObject(string typeName)
        {
            // Creates an empty object of the counterpart type for AToB to fill. A string gets a
            // new empty string, which AToB then replaces with the source string itself.
            if (typeName == "System.String")
            {
                return "";
            }
            else if (typeName == "System.Net.NetworkCredential")
            {
                // This full name also starts with System., so AToB replaces the new object with
                // the source instance. The credential is therefore shared with the source, not
                // copied property by property.
                return new System.Net.NetworkCredential();
            }
            else if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library"))
            {
                // A MessageAuthBrowser4_2Library type is created through the Instance class of
                // this Convert namespace. The name it receives is the SequenceAuthLibrary
                // counterpart produced by ConvertFullName.
                Convert.Instance instance = new Convert.Instance();
                return instance.Create(ConvertFullName(typeName));
            }
            else
            {
                // Every other name goes to the MessageAuthBrowser4_2Library Instance. For a
                // SequenceAuthLibrary type it receives the MessageAuthBrowser4_2Library
                // counterpart name; a two-segment System name passes through ConvertFullName
                // unchanged.
                DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.Instance instance = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.Instance();
                return instance.Create(ConvertFullName(typeName));

            }
        }

        /// <summary>
        /// Object を配列に分割して返却します。
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <returns>分割後の Object</returns>
        private object[] SeparateObject(object obj)
        {
            // Null 確認
            if (obj == null)
            {
                // AToB never passes null here, because it returns before its array branch when the
                // source is null.
                return null;
            }
            // Type.Name が配列の System.String で返却されるため FullName で確認します。
            else if(7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                //（本メソッド上では）string や utint など List 形式でXML 化出来ないオブジェクトを渡した時に返却します。
                return (object[])obj;
            }
            else if(0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library"))
            {
                // A System array such as string[] never reaches this point: it was already cast to
                // object[], which relies on array covariance and so works for arrays of reference
                // types. Arrays of MessageAuthBrowser4_2Library types are split by this
                // namespace's Instance class, and all others by the MessageAuthBrowser4_2Library
                // Instance. This is the same routing InstanceObject uses, except that the object
                // itself is passed instead of a converted name.
                Convert.Instance instance = new Convert.Instance();
                return instance.Separate(obj);
            }
            else
            {
                DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.Instance instance = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.Instance();
                return instance.Separate(obj);
            }
        }

        /// <summary>
        /// 指定した値をクラスに設定します。
        /// </summary>
        /// <param name="obj">設定先オブジェクト</param>
        /// <param name="str">ターゲット文字列配列</param>
        /// <param name="Value">設定値</param>
        /// <returns></returns>
        private bool SetValue(object obj, string[] str, object Value)
        {
            // キャストまで遡る
            ArrayList ar = new ArrayList();
            // Walks the same dotted path as GetTargetObject, skipping the root class name, but
            // assigns Value to the last property instead of reading it. It returns false when a
            // segment names no property or an intermediate value is null; in both cases nothing is
            // written. A one-segment path writes nothing and returns true.
            ar.Add(obj);
            PropertyInfo pi = null;
            // １つ目は必ずキャスト
            for (int i = 1; i < str.Length; i++)
            {
                pi = ar[i - 1].GetType().GetProperty(str[i]);
                if (pi == null)
                {
                    return false;
                }
                // On the last segment, ar's last entry is the object that owns the property,
                // because one value is appended for each earlier segment. For Root.Header.Id, ar
                // holds obj and obj.Header when Id is set.
                if (i + 1 == str.Length)
                {
                    // PropertyInfo.SetValue throws if the property has no set accessor or Value
                    // cannot be assigned to its type. The exception propagates out of CopyTo.
                    pi.SetValue(ar[ar.Count - 1], Value, null);
                }
                else
                {
                    // Intermediate objects are read, not recreated, so the value lands inside the
                    // output's existing object graph.
                    object o = pi.GetValue(ar[i - 1], null);
                    if (o == null)
                    {
                        return false;
                    }
                    ar.Add(o);
                }
            }
            return true;
        }
        #endregion

        #region "Public"
        /// <summary>
        /// 指定したクラス間でキー項目に一致したデータを変換する処理を実行します。
        /// </summary>
        /// <param name="bTo">true: 高バージョンから低バージョン, false: 低バージョンから高バージョン</param>
        /// <param name="table">対象データのキー項目を管理しているテーブルとのキー名一覧が格納されている配列</param>
        /// <param name="input">入力オブジェクト</param>
        /// <param name="output">出力オブジェクト</param>
        /// <exception cref="System.ArgumentNullException">
        /// input または output に null が指定されました。
        /// </exception>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            // Both roots are required. A null input or output throws before any row is processed,
            // so no row is ever half applied against a null root.
            if (input == null)
            {
                throw new System.ArgumentNullException("input");
            }
            else if (output == null)
            {
                throw new System.ArgumentNullException("output");
            }
            // inc and outc pick the table column for the source and destination paths. With bTo
            // true the source path is in column 1 and the destination in column 0; false swaps
            // them, so one table serves both directions.
            int inc, outc;
            if(bTo)
            {
                inc = 1;
                outc = 0;
            }
            else
            {
                inc = 0;
                outc = 1;
            }
            // テーブルループ
            for (int i = 0; i < table.Length / 2; i++)
            {
                // table.Length counts every cell of the two-column array, so halving it gives the
                // row count: a 4x2 table has Length 8 and four rows. The source path's root
                // segment is never checked against input's class, because GetTargetObject skips
                // it.
                object objA = GetTargetObject(table[i, inc], input);
                object objB = null;
                // A row is applied only if its destination path starts with output's simple class
                // name (Type.Name, not FullName). One table can therefore hold rows for several
                // classes; each call applies only the rows for its own output and skips the rest
                // without error.
                if (output.GetType().Name == table[i, outc].Split(new char[] { '.' })[0])
                {
                    // The current destination value is fetched but only passed by ref. When the
                    // source is non-null, AToB replaces it; when the source is null, AToB returns
                    // false and the destination keeps its value.
                    objB = GetTargetObject(table[i, outc], output);
                    if (AToB(objA, ref objB))
                    {
                        // The path is split again for SetValue, and its boolean result is ignored.
                        // A destination path whose parent object is null leaves output unchanged
                        // for that row, and nothing signals it.
                        SetValue(output, table[i, outc].Split(new char[] { '.' }), objB);
                    }
                }
            }
        }

        /// <summary>
        /// 指定したクラス間でキー項目に一致したデータを変換する処理を実行します。
        /// </summary>
        /// <param name="objA">上位 VersionExt オブジェクト</param>
        /// <param name="objB">下位 VersionExt オブジェクト</param>
        public bool AToB(object objA, ref object objB)
        {
            // Returns true when objB holds a converted value for objA. A null source returns false
            // and leaves objB as it was passed in. CopyTo and the property loop below rely on this
            // to keep an existing destination value.
            if (objA == null)
            {
                return false;
            }
            // Arrays are converted element by element. Each element goes through this method
            // recursively, and ToArrayObject packs the results into a typed array.
            if (objA.GetType().IsArray)
            {
                ArrayList ar = new ArrayList();
                object[] aObjA;
                // 分割してリスト化
                aObjA = SeparateObject(objA);
                // Each element starts from a fresh null target, because this method creates a new
                // counterpart object for it.
                foreach (object o in aObjA)
                {
                    object obj = null;
                    if (AToB(o, ref obj) == true)
                    {
                        ar.Add(obj);
                    }
                    else
                    {
                        // A failed element becomes a null slot, so positions stay aligned with the
                        // source: [a, null, c] yields [a', null, c'].
                        ar.Add(null);
                    }
                }
                // オブジェクト返却用に配列化
                objB = ToArrayObject(ar);
                // An empty array, an all-null result, or an element type ToArrayObject does not
                // list gives null, and the whole array is reported as not converted. Trace for
                // string[] {"x", null}: "x" comes back as the same string, null becomes a null
                // slot, and ToArrayObject returns a new string[] {"x", null}.
                if (objB == null)
                {
                    return false;
                }
            }
            else
            {
                // For a single object, the counterpart is created from its full name via
                // InstanceObject. For example, a SequenceAuthLibrary LinkButtonNS.LinkButton
                // yields a new MessageAuthBrowser4_2Library LinkButton. Any objB passed in is
                // discarded at this point.
                objB = InstanceObject(objA.GetType().FullName);
                if (objB == null)
                {
                    return false;
                }
                if (objA.GetType() == null || objB.GetType() == null)
                {
                    return false;
                }
                // Counterpart types share their simple name, so Type.Name is compared. When the
                // names differ, objB stays the fresh instance with no values copied, and the
                // method still returns true.
                if (objA.GetType().Name == objB.GetType().Name)
                {
                    // Type.Name が同じ値なら FullName で確認。
                    // 面倒だが、配列タグを含まないようにした。
                    if (7 < objA.GetType().FullName.Length && objA.GetType().FullName.Substring(0, 7) == "System.")
                    {
                        // System types such as String and NetworkCredential are not rebuilt. objB
                        // takes the source reference itself, so the destination shares that object
                        // with the source.
                        objB = objA;
                        return true;
                    }
                    // Every public property of objA is copied to the same-named property of objB,
                    // recursing so that nested objects and arrays are converted too. Properties
                    // that objB lacks are skipped.
                    foreach (PropertyInfo property in objA.GetType().GetProperties())
                    {
                        PropertyInfo piB = objB.GetType().GetProperty(property.Name);
                        if (piB != null)
                        {
                            // oB is the counterpart's current value, passed by ref so the
                            // recursive call can replace it. If objA's property is null, the call
                            // returns false and the value set at construction is kept.
                            object oB = piB.GetValue(objB, null);
                            // 再帰呼び出し
                            if (AToB(property.GetValue(objA, null), ref oB))
                            {
                                // Written only on success, so a failed nested conversion never
                                // overwrites the constructed value with null.
                                piB.SetValue(objB, oB, null);
                            }
                        }
                    }
                }
            }
            // Both the array path and the single-object path end here with true once objB has been
            // assigned.
            return true;
        }
        #endregion
    }
}
