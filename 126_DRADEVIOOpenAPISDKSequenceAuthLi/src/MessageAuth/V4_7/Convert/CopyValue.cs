/*
 * Converts message objects between the SequenceAuthLibrary type family and the
 * MessageAuth4_7Library type family, copying values by reflection. CopyTo walks a two-column table
 * of dotted property paths, reads each source value with GetTargetObject, rebuilds it for the
 * other side with AToB, and writes it back with SetValue. AToB recurses through arrays and public
 * properties, creating each target object by handing the counterpart type name from
 * ConvertFullName to an Instance factory. ConvertFullName depends on the namespace pairs the
 * constructor loads into m_NameSpaceKeyList, so that list is complete before any public method can
 * run.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    /// <summary>
    /// Besides the two name constants, the only state is the pair list filled in the constructor
    /// and read, never changed, by ConvertFullName; each conversion call creates its own factory
    /// objects.
    /// </summary>
    internal class CopyValue
    {
        /// <summary>
        /// Library segment names that ConvertFullName swaps for each other at index 2 of a dotted
        /// type name; a name whose third segment is neither of them keeps that segment as it is.
        /// </summary>
        const String MESSAGE_HEADER = "MessageAuth4_7Library";
        const String SEQUENCE_HEADER = "SequenceAuthLibrary";

        //開始ハッシュからコピーハッシュの項目へのマッピングを定義するリスト
        //"~NS"に統一されたため、設定内容が同一
        System.Collections.ArrayList m_NameSpaceKeyList = new System.Collections.ArrayList();

        /// <summary>
        /// Fills m_NameSpaceKeyList in a fixed order: all App pairs first, then the Dev request and
        /// response pairs, then the report pairs, then the single DeviceInfoNS pair.
        /// ConvertFullName stops at the first matching pair, so this order decides the result
        /// whenever the same namespace name appears in more than one pair.
        /// </summary>
        public CopyValue()
        {
            //App1.1~すでに~NSの項目と★NS項目が等しいものに対して追加
            //AppReq~, AppRes~
            AddAppReqNameSpaceKey("UserLogout");
            // Each App name yields two pairs; for example NotifyAuthenticate gives
            // ReqNotifyAuthenticateNS <-> AppReqExtNotifyAuthenticateNS and
            // ResNotifyAuthenticateNS <-> AppResExtNotifyAuthenticateNS.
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

            //Dev1.1～ReqNS→DevReqNS, ResNS→DevResNSへの対応
            //DevReq~, DevRes~
            AddDevReqNameSpaceKey("Authenticate");
            // Dev names use the same plain Req/Res prefixes as the App names but map to
            // DevReqExt/DevResExt; for example GetControlData gives ReqGetControlDataNS <->
            // DevReqExtGetControlDataNS and ResGetControlDataNS <-> DevResExtGetControlDataNS. A
            // name entered in both groups would map from its Req/Res form to the App form, because
            // the App pairs are added first.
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

            //DevRpt~
            AddDevRptNameSpaceKey("Disconnect");
            // Report names produce one pair each, with the Rpt prefix; for example JobStatus gives
            // RptJobStatusNS <-> DevRptExtJobStatusNS.
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");

            //2.2～NSの変更が入った項目
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }

        /// <summary>
        /// ハッシュキーを置き換えます。
        /// </summary>
        /// <param name="s">変換するハッシュキー文字列</param>
        /// <returns>変換結果のハッシュキー</returns>
        private String ConvertFullName(String s)
        {
            // Splits a dotted type name such as
            // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.AuthenticateRequest"
            // into six segments. Only segment [2] (the library name) and segment [4] (the
            // namespace name) are ever rewritten. The result is the full name of the matching type
            // on the other side:
            // "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtAuthenticateNS.AuthenticateRequest".
            String[] arKeys = s.Split('.');

            // At least four segments are needed before index 2 is touched; a shorter name such as
            // "System.String", with two segments, passes through the whole method unchanged.
            if (arKeys.Length > 3)
            {
                //インスタンス取得時の作成オブジェクト判定用ハッシュキーを置き換え
                if (arKeys[2].Equals(MESSAGE_HEADER)) { arKeys[2] = SEQUENCE_HEADER; }
                else if (arKeys[2].Equals(SEQUENCE_HEADER)) { arKeys[2] = MESSAGE_HEADER; }
            }

            // Index 4 is only looked up when the name has at least six segments, so a five-segment
            // name keeps its fifth segment even if it matches a pair. Segments that match no pair
            // stay as they are: in
            // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection" the segment
            // "Common" is in no pair, so only the library segment is swapped, giving the
            // MessageAuth4_7Library name of the same type.
            if (arKeys.Length > 5)
            {
                //[4]～(例:XmlMessage.IF.AppReqNS.AuthenticateRequest)までが作成オブジェクトのハッシュキー
                foreach (KeyPair kp in m_NameSpaceKeyList)
                {
                    // Each pair is tested in both directions and the scan stops at the first hit,
                    // so the map works either way: "ReqGetDataNS" becomes "DevReqExtGetDataNS",
                    // and "DevReqExtGetDataNS" becomes "ReqGetDataNS". When several pairs share a
                    // Key1, only the earliest-added one is ever used in that direction.
                    if (kp.Key1.Equals(arKeys[4]))
                    {
                        // The break is required: the comparison uses the already-rewritten
                        // arKeys[4], so continuing could match a later pair again; the two
                        // identical ChangeScreen pairs would turn AppReqExtChangeScreenNS straight
                        // back into ReqChangeScreenNS.
                        arKeys[4] = kp.Key2;
                        break;
                    }
                    else if (kp.Key2.Equals(arKeys[4]))
                    {
                        // Reverse direction, from the Ext form back to the plain prefix form, e.g.
                        // "DevRptExtJobStatusNS" becomes "RptJobStatusNS".
                        arKeys[4] = kp.Key1;
                        break;
                    }
                }

            }

            {
                // Rejoins the segments with '.', which gives the same result as String.Join; a
                // name without dots comes back unchanged.
                System.Text.StringBuilder ret = new System.Text.StringBuilder();

                for (int i = 0; i < arKeys.Length; i++)
                {
                    if (i != 0)
                        ret.Append(".");
                    ret.Append(arKeys[i]);
                }

                return ret.ToString();
            }
        }

        /// <summary>
        /// Registers the App-side request and response pairs for one message name; the Key1 side
        /// uses the plain Req/Res prefix, the Key2 side the AppReqExt/AppResExt prefix, and both
        /// end in "NS".
        /// </summary>
        private void AddAppReqNameSpaceKey(String name)
        {
            //AppReq～, AppRes～へのハッシュキー増加用
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));

        }
        /// <summary>
        /// Same pattern as AddAppReqNameSpaceKey but with DevReqExt/DevResExt on the Key2 side, so
        /// a name added through both helpers maps from Req/Res to whichever pair was added first.
        /// </summary>
        private void AddDevReqNameSpaceKey(String name)
        {
            //DevReq～, DevRes～へのハッシュキー増加用
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));

        }
        /// <summary>
        /// Adds one pair per name, with no response counterpart: "Rpt" + name + "NS" against
        /// "DevRptExt" + name + "NS".
        /// </summary>
        private void AddDevRptNameSpaceKey(String name)
        {
            //DevRpt～へのハッシュキー増加用
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));

        }
        /// <summary>
        /// ArrayListを配列に変換します。
        /// </summary>
        /// <param name="ar">変換するArrayList</param>
        /// <returns>変換結果の配列</returns>
        private object ToArrayObject(System.Collections.ArrayList ar)
        {
            //ArrayList→配列への変換(Object型では変換できないため、先頭のオブジェクト判定→配列キャストを行います)
            if (ar == null)
            {
                // A null list gives null.
                return null;
            }
            // An empty list skips the switch and reaches the final return null, so AToB reports an
            // empty source array as a failed conversion instead of producing a zero-length array.
            if (0 < ar.Count)
            {
                //先頭にnullが入っていると先頭要素→型判定がうまくできないので次を探す
                object Type = null;
                // The element type is taken from the first non-null entry because null entries
                // come from elements AToB could not convert; for [null, s1, s2] the type comes
                // from s1 and the result is a three-element array with null at index 0.
                for (int i = 0; i < ar.Count; i++)
                {
                    if (ar[i] != null)
                    {
                        Type = ar[i];
                        break;
                    }
                }
                // When every entry is null there is no type to take, so the conversion fails.
                if (Type == null)
                {
                    return null;
                }
                // The runtime full name selects the typed array to build. Every other entry must
                // be null or castable to that type, otherwise the cast inside the case throws
                // InvalidCastException. A type not listed here falls through to return null, so a
                // new array element type needs a case of its own for each library before AToB can
                // copy arrays of it.
                switch (Type.GetType().FullName)
                {
                    // String arrays come back as String[] with nulls kept in place.
                    case "System.String":
                        {
                            String[] ret = new String[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (String)ar[i];
                            }
                            return ret;
                        }
                    // Every case from here on follows one pattern: allocate an array of the listed
                    // type with the list's length, then cast each entry in order, keeping
                    // positions and nulls. Each library type listed has a case for its counterpart
                    // in the other library as well, since AToB may convert in either direction.
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ControlNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ControlNS.Selection[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ControlNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ControlNS.Selection)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.LinkButtonNS.LinkButton":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.LinkButtonNS.LinkButton[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return ret;
                        }
                    // Same short name as the ControlNS.Selection case; the switch keys on the full
                    // name, so the two Selection types stay apart.
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.SelectionDataNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.SelectionDataNS.Selection[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ValueListListNS.ValueList":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ValueListListNS.ValueList[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return ret;
                        }

                    // SequenceAuthLibrary types start here; from now on each is mostly followed by
                    // its MessageAuth4_7Library counterpart.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return ret;
                        }
                    // StatusErrorInfo sits under IF.StatusInfoNS instead of IF.Common, which the
                    // full-name key handles like any other namespace.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return ret;
                        }

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ControlNS.Control":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ControlNS.Control[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ControlNS.Control[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ControlNS.Control)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.StatusInfoNS.StatusErrorInfo[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.Queue[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.Operation[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ShortCutListNS.ShortCut":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ShortCutListNS.ShortCut[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.DocumentChargeListNS.DocumentCharge[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            }
                            return ret;
                        }
                    // For message-specific namespaces the libraries also differ in segment 4:
                    // ReqNotifyCounterNS on one side and DevReqExtNotifyCounterNS on the other,
                    // the same pair the constructor registers for NotifyCounter.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.Destination":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.Destination[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                            }
                            return ret;
                        }
                    // ResGetDataNS and DevResExtGetDataNS likewise match the response pair
                    // registered for GetData.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetDataNS.MessageButton":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetDataNS.MessageButton[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AccountMapNS.ScanDocumentAccount[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.DocumentAccountListNS.DocumentAccount[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.MediaInfoNS.MediaInfo[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AccountMapNS.FaxMap":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AccountMapNS.FaxMap[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AccountMapNS.FaxDocumentAccount[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] ret = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] ret = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return ret;
                        }
                }
            }
            // Reached for an empty list or a runtime type without a case.
            return null;
        }

        /// <summary>
        /// オブジェクトの指定部分を取得します。
        /// </summary>
        /// <param name="target">取得オブジェクトへのハッシュキー(「.」区切りの文字列)</param>
        /// <param name="obj">元オブジェクト</param>
        /// <returns>順番に辿って指定された先のオブジェクト</returns>
        /// <remarks>指定先の途中が見つからない時はnullを返します</remarks>
        private object GetTargetObject(String target, object obj)
        {
            //配列ハッシュキーから
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            // The first path segment names the root type and is skipped; the walk starts at obj
            // and applies segments 1 onward as public property names on each value's runtime type.
            // For "Root.A.B" the result is obj.A.B, and a one-segment path returns obj itself. obj
            // must be non-null whenever the path has more than one segment.
            String[] arKeys = target.Split('.');
            ar.Add(obj);
            //Keyを辿って順番に返します
            for (int i = 1; i < arKeys.Length; i++)
            {
                //ハッシュキーから順番にオブジェクトを取得
                System.Reflection.PropertyInfo pi = ar[i - 1].GetType().GetProperty(arKeys[i]);
                // A property name missing on the runtime type ends the walk with null, the same
                // result as a field that holds null.
                if (pi == null)
                {
                    return null;
                }
                // Read with no index arguments, so each segment must name a non-indexed property.
                object value = pi.GetValue(ar[i - 1], null);
                if (value == null)
                {
                    return null;
                }
                // The list keeps every intermediate value, so step i reads from ar[i - 1], the
                // value reached after i - 1 segments.
                ar.Add(value);
            }
            //ここまで来ていたら最後の要素のオブジェクトを返す
            return ar[ar.Count - 1];
        }

        /// <summary>
        /// オブジェクトの型名から新しいオブジェクトのインスタンスを作成する
        /// </summary>
        /// <param name="typeName">オブジェクト型名</param>
        private object InstanceObject(String typeName)
        {
            // For a string source the created object only serves the type-name comparison in AToB:
            // both sides are String there, so AToB takes the source string itself.
            // NetworkCredential likewise gets a fresh instance, and since its full name begins
            // with "System." AToB keeps the source object.
            if (typeName == "System.String")
            {
                return "";
            }
            else if (typeName == "System.Net.NetworkCredential")
            {
                //Password, UserName等
                return (new System.Net.NetworkCredential());
            }

            // A MessageAuth4_7Library type is created by the Instance class resolved from this
            // namespace, using the SequenceAuthLibrary name ConvertFullName gives it; any other
            // name, SequenceAuthLibrary types included, is converted toward MessageAuth4_7Library
            // and created by that library's Instance. A null result makes AToB report failure for
            // that value.
            if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_7Library"))
            {
                Instance ClsCreateInstance = new Instance();
                return ClsCreateInstance.Create(ConvertFullName(typeName));
            }
            else
            {
                //セットするオブジェクト
                DRADEVIO.OpenAPISDK.MessageAuth4_7Library.Instance ClsCreateInstance = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.Instance();
                // Other System type names, such as "System.Int32" with two segments, also reach
                // this branch unchanged by ConvertFullName, and whatever Create returns for them
                // decides whether AToB can continue.
                return ClsCreateInstance.Create(ConvertFullName(typeName));
            }
        }

        /// <summary>
        /// Turns an array into an Object[] so AToB can loop over its elements. Arrays whose full
        /// name starts with "System.", such as String[], are cast directly, which relies on array
        /// covariance and so needs reference-type elements; arrays of library types are handed to
        /// Instance.Separate of the library picked by the same name test as InstanceObject.
        /// </summary>
        private Object[] SeparateObject(Object obj)
        {
            // AToB only calls this after checking objA for null.
            if (obj == null)
            {
                return null;
            }
            // Guards the Substring call against names shorter than seven characters.
            if (7 < obj.GetType().FullName.Length)
            {
                if (obj.GetType().FullName.Substring(0, 7) == "System.")
                {
                    return (Object[])obj;
                }
            }

            // Unlike InstanceObject, the array itself is passed on instead of a converted name.
            if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_7Library"))
            {
                Instance ClsCreateInstance = new Instance();
                return ClsCreateInstance.Separate(obj);
            }
            else
            {
                //セットするオブジェクト
                DRADEVIO.OpenAPISDK.MessageAuth4_7Library.Instance ClsCreateInstance = new DRADEVIO.OpenAPISDK.MessageAuth4_7Library.Instance();
                return ClsCreateInstance.Separate(obj);
            }
        }

        /// <summary>
        /// オブジェクトへ指定項目の値をセットします
        /// </summary>
        /// <param name="obj">親オブジェクト</param>
        /// <param name="str">キーとなる値(attributeは不可)</param>
        /// <param name="Value">セットする値</param>
        /// <returns></returns>
        private bool SetValue(Object obj, String[] str, object Value)
        {
            // Walks the same dotted path as GetTargetObject, skipping the root-type segment, but
            // stops one step early: each segment before the last must lead to a non-null object,
            // and the last one is written. For "Root.A.B" it reads obj.A and assigns its B. A
            // one-segment path sets nothing and still returns true.
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            ar.Add(obj);
            System.Reflection.PropertyInfo pi = null;
            for (int i = 1; i < str.Length; i++)
            {
                pi = ar[i - 1].GetType().GetProperty(str[i]);
                if (pi == null)
                {
                    // A missing property on the way returns false before anything is written.
                    return false;
                }
                //ラスト手前まで来たらSetPropertyしてOKをかえす
                if (i + 1 == str.Length)
                {
                    // ar[ar.Count - 1] is the object reached so far, equal to ar[i - 1] because
                    // each earlier step added exactly one entry. PropertyInfo.SetValue throws when
                    // the property has no setter or Value does not fit its type.
                    pi.SetValue(ar[ar.Count - 1], Value, null);
                }
                else
                {
                    // A null intermediate object is not created on demand; the write is dropped
                    // and false returned.
                    Object tmp = pi.GetValue(ar[i - 1], null);
                    if (tmp == null)
                    {
                        return false;
                    }
                    ar.Add(tmp);
                }
            }

            // CopyTo ignores this result, so a path that cannot be followed leaves the output as
            // it was without any signal.
            return true;
        }

        /// <summary>
        /// オブジェクト間のコピーを行います
        /// </summary>
        /// <param name="input">変換元オブジェクト</param>
        /// <param name="output">変換先オブジェクト</param>
        /// <remarks>input, outputに複雑な型を指定された場合は正しくコピーされないことがあります</remarks>
        public void CopyTo(Boolean bTo, string[,] table, object input, object output)
        {
            // Copies each mapped field of input into output. table holds dotted paths that start
            // with a root type name; bTo picks the direction, and each row goes through
            // GetTargetObject, AToB and SetValue in turn. Both objects are required even if no row
            // applies.
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            if (output == null)
            {
                throw new ArgumentNullException("output");
            }
            // With bTo true paths are read from column 1 and written to column 0, with bTo false
            // the reverse, so one table serves both directions.
            int From = 0;
            int To = 0;
            if (bTo)
            {
                From = 1;
            }
            else
            {
                To = 1;
            }
            //正引き
            for (int i = 0; i < (table.Length / 2); i++)
            {
                // table.Length counts every cell of the two-dimensional array, so dividing by 2
                // gives the row count only for a table with exactly two columns; a five-row table
                // has Length 10 and the loop runs i = 0 to 4.
                object ValueIn = GetTargetObject(table[i, From], input);
                object ValueOut = null;
                // A row applies only when the first segment of its target path equals output's
                // short type name (Name, not FullName), so one table can hold rows for several
                // message types and each call uses just the rows for its own output. The input
                // side gets no such check; a path that does not fit input yields null.
                if (output.GetType().Name == table[i, To].Split('.')[0])
                {
                    // The current target value is fetched and passed by ref, but AToB replaces it
                    // with a newly built object whenever it succeeds, so existing contents of that
                    // field are not merged.
                    ValueOut = GetTargetObject(table[i, To], output);
                    // A null source value makes AToB return false, so the target field keeps
                    // whatever it held.
                    if (AToB(ValueIn, ref ValueOut) == true)
                    {
                        SetValue(output, table[i, To].Split('.'), ValueOut);
                    }
                }
            }
        }


        /// <summary>
        /// オブジェクト間のコピーを行います
        /// </summary>
        /// <param name="objA">変換元オブジェクト</param>
        /// <param name="objB">変換先オブジェクト</param>
        /// <remarks>objA, objBに複雑な型を指定された場合は正しくコピーされないことがあります</remarks>
        public Boolean AToB(object objA, ref object objB)
        {
            // Builds in objB a copy of objA made of the opposite library's types and reports
            // whether objB now holds a usable value; past this null check objB is overwritten on
            // every path. A null source returns false with objB unchanged.
            if (objA == null)
            {
                return (false);
            }

            // Arrays are converted element by element through recursive calls, keeping positions.
            if (objA.GetType().IsArray == true)
            {
                //オブジェクトの中身が配列の場合は個々にAToBを呼出し、戻った値をArrayListに格納し、
                //最後にObject[]に変換します
                System.Collections.ArrayList ar = new System.Collections.ArrayList();
                Object[] objs = SeparateObject(objA);
                foreach (Object obj in objs)
                {
                    Object ret = null;
                    // Each element starts from a null ref target, so the recursive call always
                    // builds it from scratch.
                    if (AToB(obj, ref ret))
                    {
                        ar.Add(ret);
                    }
                    else
                    {
                        // A failed or null element becomes a null entry, so the output keeps the
                        // same length as the input.
                        ar.Add(null);
                    }
                }
                //最後に配列型にキャストして返す
                objB = ToArrayObject(ar);
                // Fails when no element converted, when the array was empty, or when the element
                // type has no case in ToArrayObject; a partial success still returns true with
                // null entries.
                if (objB == null)
                {
                    return (false);
                }

                return (true);
            }

            //新しいオブジェクトを作る
            objB = InstanceObject(objA.GetType().FullName);

            // If no counterpart object could be created, this value is not copied.
            if (objB == null)
            {
                return (false);
            }

            if ((objA.GetType() == null) || (objB.GetType() == null))
            {
                return (false);
            }

            // Properties are copied only when the created object has the same short type name as
            // the source; both "ReqGetDataNS.MessageButton" and "DevResExtGetDataNS.MessageButton"
            // give MessageButton. If the names differ, the method still returns true with the
            // freshly created, unfilled object.
            if (objA.GetType().Name == objB.GetType().Name)
            {
                //intやstringなど変数が単独で入っている場合はそのまま返す
                if (7 < objA.GetType().FullName.Length && objA.GetType().FullName.Length > 6)
                {
                    // For System types the source value itself is returned instead of the new
                    // object: a string "abc" is compared against the created String, the names
                    // match, and objB becomes that same "abc". Reference types such as
                    // NetworkCredential are thus shared between input and output.
                    if (objA.GetType().FullName.Substring(0, 7) == "System.")
                    {
                        objB = objA;
                        return (true);
                    }
                }

                //processControlData→ProcessControlData等、完全一致は無くてもよいが
                //アルファベットが一致しないと別のオブジェクトと考える
                foreach (System.Reflection.PropertyInfo pi in objA.GetType().GetProperties())
                {
                    // GetProperty with a bare name matches public properties by exact,
                    // case-sensitive name, so a source property reaches objB only when objB has
                    // one spelled the same way; properties that only objB has keep the values it
                    // was created with.
                    System.Reflection.PropertyInfo piB = objB.GetType().GetProperty(pi.Name);

                    //もしあったらコピー
                    if (piB != null)
                    {
                        // This current value is read only to fill the ref argument; the recursive
                        // call overwrites it whenever it succeeds.
                        Object value = piB.GetValue(objB, null);
                        // Recursion converts nested objects and arrays the same way; a null source
                        // property returns false, and the target property is left as created
                        // instead of being set to null.
                        if (AToB(pi.GetValue(objA, null), ref value))
                        {
                            piB.SetValue(objB, value, null);
                        }
                    }
                }
            }
            // Reached after the property loop and also for mismatched type names, so true means a
            // new object exists, not that every field was copied.
            return (true);
        }
    }
}
