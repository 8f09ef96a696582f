/*
 * Copies values between two parallel families of message types, one under the SequenceAuthLibrary
 * namespace and one under MessageAuth4_2Library, using reflection. CopyTo walks a table of dotted
 * property paths. For each row it reads the source value with GetTargetObject, converts it into
 * the counterpart type with AToB, and writes it into the output with SetValue. AToB recurses
 * through public properties and creates each target object through InstanceObject, which gets the
 * counterpart type name from ConvertFullName and the namespace pair list the constructor fills.
 * Arrays are split by SeparateObject, converted element by element, and rebuilt into typed arrays
 * by ToArrayObject. The pair list is filled in the constructor and afterwards only searched.
 */
using System;
using System.Text;
using System.Collections;
using System.Reflection;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_2.Convert
{
    /// <summary>
    /// オブジェクトの値コピークラス
    /// </summary>
    internal class CopyValue
    {
        /// <summary>
        /// Compared with segment index 2 of a dotted type name in ConvertFullName and swapped with
        /// SEQUENCE_HEADER there. The text must equal the library segment exactly, because a
        /// segment that matches neither constant is left unchanged.
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuth4_2Library";
        /// <summary>
        /// Counterpart of MESSAGE_HEADER. ConvertFullName turns this segment into MESSAGE_HEADER
        /// and the reverse, so a type name moves between the two libraries while its other segments
        /// stay in place.
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        /// <summary>
        /// キーペアのリスト
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CopyValue()
        {
            // アプリケーションリクエスト通知
            AddAppReqNameSpaceKey("UserLogout");
            // The previous call, with "UserLogout", added ("ReqUserLogoutNS",
            // "AppReqExtUserLogoutNS") and ("ResUserLogoutNS", "AppResExtUserLogoutNS"). Every
            // call in this group adds the same two-entry pattern for its own name, in call order.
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

            // ChangeScreen was already registered above. This call appends two more pairs
            // identical to the earlier ones. Because ConvertFullName stops at the first match,
            // these later copies are never the ones that decide a result.
            AddAppReqNameSpaceKey("ChangeScreen");
            AddAppReqNameSpaceKey("CloseApplication");

            AddAppReqNameSpaceKey("SetJobReceiptState");

            // デバイスリクエスト通知
            AddDevReqNameSpaceKey("Authenticate");
            // Device-request names get the same Req/Res shape, but with DevReqExt and DevResExt on
            // the extended side, for example ("ReqGetControlDataNS", "DevReqExtGetControlDataNS").
            // The app group is added first, so if one name were registered in both groups, only
            // its app pairs would ever be used.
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

            // デバイスレポート通知
            AddDevRptNameSpaceKey("Disconnect");
            // Report names add a single Rpt pair and no response pair, for example
            // ("RptJobStatusNS", "DevRptExtJobStatusNS") for the "JobStatus" name.
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");

            // This pair is added directly because it fits none of the prefix patterns: the plain
            // segment "DeviceInfoNS" maps to "AppResExtGetDeviceInfoNS". Added last, it is tried
            // only after every generated pair has failed to match.
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }

        #region フルネーム変換
        /// <summary>
        /// 型のフルネームを相手側の名前空間へ変換
        /// </summary>
        /// <param name="s">型のフルネーム</param>
        private string ConvertFullName(string s)
        {
            // The name is split on dots into fixed positions: index 2 is the library segment and
            // index 4 is the message namespace. For example,
            // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.MessageButton" becomes
            // "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevResExt…" only where a pair matches.
            // With "ReqGetDataNS", the pair ("ReqGetDataNS", "DevReqExtGetDataNS") gives
            // "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtGetDataNS.MessageButton". The
            // same call maps that result back again, so one method serves both directions.
            string[] ps = s.Split('.');
            // Index 2 is read only when the name has at least four segments, so a short framework
            // name such as "System.Net.NetworkCredential" (three segments) passes through
            // unchanged. A longer name whose third segment is neither library header also keeps it
            // as is.
            if (3 < ps.Length)
            {
                if (ps[2].Equals(MESSAGE_HEADER))
                {
                    ps[2] = SEQUENCE_HEADER;
                }
                else if (ps[2].Equals(SEQUENCE_HEADER))
                {
                    ps[2] = MESSAGE_HEADER;
                }
            }
            // Index 4 is mapped only when at least one segment follows it, so the final segment
            // (the type name itself) is never rewritten. In
            // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection", index 4 is
            // "Common", which no pair holds, so only the library segment changes.
            if (5 < ps.Length)
            {
                // Linear search in insertion order, testing each KeyPair in both directions, so
                // one list serves both conversion directions. No Key1 value contains "Ext" and
                // every Key2 value does, so a segment can match only one side of the pairs.
                foreach (KeyPair key in m_NameSpaceKeyList)
                {
                    if (key.Key1.Equals(ps[4]))
                    {
                        ps[4] = key.Key2;
                        // Without the break, the swapped value would be compared with the
                        // remaining pairs. For ChangeScreen, which is registered twice, the second
                        // identical pair would then match the new value on its other side and swap
                        // it back to the original.
                        break;
                    }
                    else if (key.Key2.Equals(ps[4]))
                    {
                        ps[4] = key.Key1;
                        break;
                    }
                }
            }

            // Rejoins the segments with dots, the same result string.Join would give. A name with
            // no dots comes back as its single segment.
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < ps.Length; i++)
            {
                if (0 != i)
                {
                    sb.Append(".");
                }
                sb.Append(ps[i]);
            }

            return sb.ToString();
        }
        #endregion

        #region 名前空間キーリスト追加
        /// <summary>
        /// キーワードの名前空間キーリスト追加：アプリケーションリクエスト通知用
        /// </summary>
        /// <param name="name">名前空間キー</param>
        private void AddAppReqNameSpaceKey(string name)
        {
            // Key1 is the plain Req/Res namespace segment and Key2 the AppReqExt/AppResExt one.
            // The paired case labels in ToArrayObject show the plain form in SequenceAuthLibrary
            // names and the Ext form in MessageAuth4_2Library names. Each call adds exactly two
            // entries: request first, then response.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// キーワードの名前空間キーリスト追加：デバイスリクエスト通知用
        /// </summary>
        /// <param name="name">名前空間キー</param>
        private void AddDevReqNameSpaceKey(string name)
        {
            // Same two-entry shape as AddAppReqNameSpaceKey, with DevReqExt/DevResExt on the
            // extended side. For "NotifyCounter" it produces ("ReqNotifyCounterNS",
            // "DevReqExtNotifyCounterNS"), which is the pairing ToArrayObject's NotifyCounter case
            // labels follow.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// キーワードの名前空間キーリスト追加：デバイスレポート通知用
        /// </summary>
        /// <param name="name">名前空間キー</param>
        private void AddDevRptNameSpaceKey(string name)
        {
            // Only one entry is added, with the Rpt prefix on the plain side and DevRptExt on the
            // extended side; no Res entry is made for report names.
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }
        #endregion

        #region 配列へ変換
        /// <summary>
        /// 要素の型に合わせた配列への変換
        /// </summary>
        /// <param name="ar">配列になるオブジェクト配列</param>
        private object ToArrayObject(ArrayList ar)
        {
            // ar is the list AToB builds from converted elements. It can hold null wherever an
            // element failed to convert.
            if (null == ar)
            {
                return null;
            }
            // An empty list skips the whole block and reaches the final return null. AToB
            // therefore reports a zero-length source array as not copied, and CopyTo leaves the
            // target property as it was.
            if (0 < ar.Count)
            {
                // The element type is taken from the first non-null entry, since null entries
                // carry no type. For [null, Selection, Selection] the second entry decides, and
                // the result is a three-slot Selection array whose first slot stays null.
                object obj = null;
                for (int i = 0; i < ar.Count; i++)
                {
                    if (null != ar[i])
                    {
                        obj = ar[i];
                        break;
                    }
                }
                // Every entry is null, so no element type can be chosen and nothing is returned.
                if (null == obj)
                {
                    return null;
                }
                // Dispatch is on the exact runtime full name, so a derived type, or any type
                // without a case here, reaches the final return null. Every entry is then cast to
                // the chosen element type, and an entry of a different type makes the cast throw
                // InvalidCastException.
                switch (obj.GetType().FullName)
                {
                    // String arrays come through with string elements on both sides, because AToB
                    // hands System values back unchanged. One case therefore covers both
                    // directions.
                    case "System.String":
                        String[] retStr = new String[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retStr[i] = (string)ar[i];
                        }
                        return retStr;
                        #region 存在チェック用
                    // From here the cases come in pairs, one per library, because the converted
                    // elements may belong to either family depending on the copy direction. A new
                    // array element type in the message classes needs both of its cases here;
                    // otherwise arrays of it end in null and are never copied.
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ControlNS.Selection":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ControlNS.Selection[] retMSG_C_S = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ControlNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_C_S[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ControlNS.Selection)ar[i];
                        }
                        return retMSG_C_S;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.LinkButtonNS.LinkButton":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.LinkButtonNS.LinkButton[] retMSG_L_L = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_L_L[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return retMSG_L_L;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.SelectionDataNS.Selection[] retMSG_S_S = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_S_S[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return retMSG_S_S;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ValueListListNS.ValueList":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ValueListListNS.ValueList[] retMSG_V_L = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_V_L[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return retMSG_V_L;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] retSEA_C_S = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_C_S[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                        }
                        return retSEA_C_S;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] retSEA_L_L = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_L_L[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return retSEA_L_L;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] retSEA_S_S = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_S_S[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return retSEA_S_S;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] retSEA_S_S_E_I = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_S_S_E_I[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return retSEA_S_S_E_I;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] retSEA_V_L = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_V_L[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return retSEA_V_L;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] retSEA_C_C = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_C_C[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                        }
                        return retSEA_C_C;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ControlNS.Control":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ControlNS.Control[] retMSG_C_C = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ControlNS.Control[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_C_C[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ControlNS.Control)ar[i];
                        }
                        return retMSG_C_C;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.StatusInfoNS.StatusErrorInfo[] retMSG_S_S_E_I = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_S_S_E_I[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return retMSG_S_S_E_I;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] retSEA_A_D_A_D = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_A_D_A_D[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return retSEA_A_D_A_D;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] retMSG_A_D_A_D = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_A_D_A_D[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return retMSG_A_D_A_D;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] retSEA_A_Inf_A_S_Inf = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_A_Inf_A_S_Inf[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return retSEA_A_Inf_A_S_Inf;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] retMSG_A_Inf_A_S_Inf = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_A_Inf_A_S_Inf[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return retMSG_A_Inf_A_S_Inf;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] retSEA_P_F_Inf_I_E_Inf = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_P_F_Inf_I_E_Inf[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return retSEA_P_F_Inf_I_E_Inf;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] retMSG_P_F_Inf_I_E_Inf = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_P_F_Inf_I_E_Inf[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return retMSG_P_F_Inf_I_E_Inf;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] retSEA_P_F_Inf_R_P_Inf = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_P_F_Inf_R_P_Inf[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return retSEA_P_F_Inf_R_P_Inf;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] retMSG_P_F_Inf_R_P_Inf = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_P_F_Inf_R_P_Inf[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return retMSG_P_F_Inf_R_P_Inf;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] retSEA_P_F_Inf_Q = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_P_F_Inf_Q[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return retSEA_P_F_Inf_Q;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.Queue[] retMSG_P_F_Inf_Q = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_P_F_Inf_Q[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return retMSG_P_F_Inf_Q;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] retSEA_P_F_Inf_P_U = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_P_F_Inf_P_U[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return retSEA_P_F_Inf_P_U;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] retMSG_P_F_Inf_P_U = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_P_F_Inf_P_U[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return retMSG_P_F_Inf_P_U;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] retSEA_P_F_Inf_O = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_P_F_Inf_O[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return retSEA_P_F_Inf_O;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.Operation[] retMSG_P_F_Inf_O = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_P_F_Inf_O[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return retMSG_P_F_Inf_O;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] retSEA_S_C_S_C = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_S_C_S_C[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return retSEA_S_C_S_C;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ShortCutListNS.ShortCut[] retMSG_S_C_S_C = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_S_C_S_C[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return retMSG_S_C_S_C;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] retSEA_D_C_L_D_C = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_D_C_L_D_C[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return retSEA_D_C_L_D_C;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DocumentChargeListNS.DocumentCharge[] retMSG_D_C_L_D_C = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_D_C_L_D_C[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return retMSG_D_C_L_D_C;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] retSEA_S_A_A_L_S_A_A = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_S_A_A_L_S_A_A[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return retSEA_S_A_A_L_S_A_A;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] retMSG_S_A_A_L_S_A_A = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_S_A_A_L_S_A_A[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return retMSG_S_A_A_L_S_A_A;
                    // Where the namespace segment differs between libraries, the two labels follow
                    // the pair table: ReqNotifyCounterNS on the SequenceAuthLibrary side matches
                    // DevReqExtNotifyCounterNS on the MessageAuth4_2Library side, as in the case
                    // below.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] retSEA_N_C_S_S_A_C = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_N_C_S_S_A_C[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return retSEA_N_C_S_S_A_C;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] retMSG_R_N_C_S_S_A_C = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_R_N_C_S_S_A_C[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return retMSG_R_N_C_S_S_A_C;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[] retSEA_N_C_S_P_A_C = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_N_C_S_P_A_C[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                        }
                        return retSEA_N_C_S_P_A_C;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[] retMSG_R_N_C_S_P_A_C = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_R_N_C_S_P_A_C[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                        }
                        return retMSG_R_N_C_S_P_A_C;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] retSEA_N_C_S_D = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_N_C_S_D[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                        }
                        return retSEA_N_C_S_D;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.Destination[] retMSG_R_N_C_S_D = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_R_N_C_S_D[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                        }
                        return retMSG_R_N_C_S_D;
                    // ResGetDataNS here matches DevResExtGetDataNS in the next case, the
                    // Res/DevResExt pair that AddDevReqNameSpaceKey("GetData") creates in the
                    // constructor.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] retSEA_R_G_D_M_B = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_R_G_D_M_B[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                        }
                        return retSEA_R_G_D_M_B;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevResExtGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevResExtGetDataNS.MessageButton[] retMSG_R_E_G_D_M_B = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_R_E_G_D_M_B[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                        }
                        return retMSG_R_E_G_D_M_B;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] retSEA_A_M_S_D_A = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_A_M_S_D_A[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return retSEA_A_M_S_D_A;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.ScanDocumentAccount[] retMSG_A_M_S_D_A = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_A_M_S_D_A[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return retMSG_A_M_S_D_A;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] retSEA_D_A_L_D_A = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_D_A_L_D_A[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return retSEA_D_A_L_D_A;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DocumentAccountListNS.DocumentAccount[] retMSG_D_A_L_D_A = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_D_A_L_D_A[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return retMSG_D_A_L_D_A;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] retSEA_N_C_F_D = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_N_C_F_D[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return retSEA_N_C_F_D;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] retMSG_R_N_C_F_D = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_R_N_C_F_D[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return retMSG_R_N_C_F_D;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] retSEA_M_I_M_I = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_M_I_M_I[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return retSEA_M_I_M_I;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.MediaInfoNS.MediaInfo[] retMSG_M_I_M_I = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_M_I_M_I[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return retMSG_M_I_M_I;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] retSEA_A_M_F_M = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_A_M_F_M[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return retSEA_A_M_F_M;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.FaxMap[] retMSG_A_M_F_M = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_A_M_F_M[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return retMSG_A_M_F_M;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] retSEA_A_M_F_D_A = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_A_M_F_D_A[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return retSEA_A_M_F_D_A;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.FaxDocumentAccount[] retMSG_A_M_F_D_A = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_A_M_F_D_A[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return retMSG_A_M_F_D_A;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] retSEA_N_C_S_D_C = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_N_C_S_D_C[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return retSEA_N_C_S_D_C;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] retMSG_R_N_C_S_D_C = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_R_N_C_S_D_C[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return retMSG_R_N_C_S_D_C;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] retSEA_G_D_A_L_G_D_A = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retSEA_G_D_A_L_G_D_A[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return retSEA_G_D_A_L_G_D_A;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] retMSG_G_D_A_L_G_D_A = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            retMSG_G_D_A_L_G_D_A[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return retMSG_G_D_A_L_G_D_A;
                        #endregion
                }
            }
            // Reached for an empty list or for an element type that has no case above; AToB then
            // returns false for the whole array.
            return null;
        }
        #endregion

        #region オブジェクトフィールド取得
        /// <summary>
        /// オブジェクトフィールド取得
        /// </summary>
        /// <param name="target">フィールドの場所</param>
        /// <param name="obj">対象のオブジェクト</param>
        private object GetTargetObject(string target, object obj)
        {
            // ar keeps the chain of objects walked so far. Because it grows by one entry per
            // resolved segment, ar[i - 1] is always the object whose property segment i names.
            ArrayList ar = new ArrayList();
            // Segment 0 is the root type name and is never resolved here; CopyTo compares it with
            // the output's type name instead. For the path "Root.A.B" the loop reads obj.A and
            // then the B of that value.
            string[] keystr = target.Split('.');

            //初期値追加
            ar.Add(obj);

            PropertyInfo property;
            object objTemp;

            for (int i = 1; i < keystr.Length; i++)
            {
                // The property is looked up by public name on the runtime type of the current
                // object. A name that is not found returns null instead of throwing, and callers
                // treat that the same as a null value.
                property = ar[i - 1].GetType().GetProperty(keystr[i]);
                if (null == property)
                {
                    return null;
                }
                // A null value at any level, the last included, returns null. AToB then treats the
                // row as having nothing to copy.
                objTemp = property.GetValue(ar[i - 1], null);
                if (null == objTemp)
                {
                    return null;
                }
                ar.Add(objTemp);
            }


            // With a one-segment path the loop never runs, and obj itself is returned.
            return ar[ar.Count - 1];            
        }
        #endregion

        #region オブジェクトのインスタンス化
        /// <summary>
        /// オブジェクトのインスタンス化
        /// </summary>
        /// <param name="typeName">インスタンス化するオブジェクトの型名</param>
        private object InstanceObject(string typeName)
        {
            // Returning an empty string rather than null gives AToB a target whose short type name
            // equals the source's. AToB then takes its System branch and replaces this placeholder
            // with the source string itself.
            if ("System.String" == typeName)
            {
                return "";
            }
            // NetworkCredential belongs to neither message library, so it is created directly. Its
            // full name starts with "System.", so AToB afterwards replaces this instance with the
            // source object instead of copying its properties.
            if ("System.Net.NetworkCredential" == typeName)
            {
                return new System.Net.NetworkCredential();
            }
            // The type named here is always the opposite side's. A source type from
            // MessageAuth4_2Library is created through this namespace's Instance, and any other
            // type through the MessageAuth4_2Library Instance, with the converted name in both
            // cases. Types outside DRADEVIO that are not special-cased above are also passed on to
            // the MessageAuth4_2Library Instance, with their names unchanged by ConvertFullName.
            if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_2Library"))
            {
                Instance ins = new Instance();
                return ins.Create(this.ConvertFullName(typeName));
            }
            else
            {
                DRADEVIO.OpenAPISDK.MessageAuth4_2Library.Instance ins = 
                    new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.Instance();
                return ins.Create(this.ConvertFullName(typeName));
            }
        }
        #endregion

        #region 配列分割
        /// <summary>
        /// オブジェクトの配列分割
        /// </summary>
        /// <param name="obj">分解するオブジェクト</param>
        private object[] SeparateObject(object obj)
        {
            // AToB calls this only for arrays, so obj is expected to be an array whose elements
            // are then converted one by one.
            if (null == obj)
            {
                return null;
            }
            // The length test keeps Substring from throwing on names shorter than seven
            // characters. Framework arrays such as "System.String[]" are cast straight to
            // object[], which relies on array covariance and so holds only for arrays of reference
            // types.
            if (7 < obj.GetType().FullName.Length)
            {
                if ("System." == obj.GetType().FullName.Substring(0, 7))
                {
                    return (object[])obj;
                }
            }
            // Message-type arrays go to the Instance class chosen by the same prefix rule
            // InstanceObject uses. An array type's full name, such as "...ControlNS.Selection[]",
            // still contains the library prefix, so the test sees the element family.
            if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_2Library"))
            {
                Instance ins = new Instance();
                return ins.Separate(obj);
            }
            else
            {
                DRADEVIO.OpenAPISDK.MessageAuth4_2Library.Instance ins =
                    new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.Instance();
                return ins.Separate(obj);
            }
        }
        #endregion

        #region フィールドに値設定
        /// <summary>
        /// オブジェクトに値を設定
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <param name="str">プロパティへのパス</param>
        /// <param name="Value">値</param>
        private bool SetValue(object obj, string[] str, object Value)
        {
            // The path has the same form as in GetTargetObject: segment 0 is the root type name
            // and is skipped. An intermediate property that is null returns false.
            ArrayList ar = new ArrayList();

            //初期値追加
            ar.Add(obj);
            
            PropertyInfo property = null;
            for (int i = 1; i < str.Length; i++)
            {
                property = ar[i - 1].GetType().GetProperty(str[i]);
                if (null == property)
                {
                    return false;
                }
                // On the last segment the value is written into the deepest object walked, which
                // at this point is ar[i - 1]. For the path "Root.A.B" this sets output.A.B and
                // leaves the output.A object itself in place.
                if ((i + 1) == str.Length)
                {
                    property.SetValue(ar[ar.Count - 1], Value, null);
                }
                else
                {
                    // Intermediate objects are only read, never created. The target must already
                    // hold a non-null object at every level above the last segment, or nothing is
                    // written.
                    object objTemp = property.GetValue(ar[i - 1], null);
                    if (null == objTemp)
                    {
                        return false;
                    }
                    ar.Add(objTemp);
                }
            }
            // A path with only the root segment returns true without writing anything. A property
            // name missing at any level returns false. CopyTo does not look at the result, so a
            // failed write leaves the target unchanged without any error.
            return true;
        }
        #endregion

        #region オブジェクト間の値コピー
        /// <summary>
        /// オブジェクト間の値コピー
        /// </summary>
        /// <param name="bTo">変換先。PhDownStreamのアプリケーションならtrue</param>
        /// <param name="table">対応するメソッド名、対応するフィールド名</param>
        /// <param name="input">文書管理の入力引数。Undefined可。</param>
        /// <param name="output">通常受信していた出力引数。</param>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            // Both root objects are required. Null values inside them are tolerated: they only
            // cause the affected rows to be skipped.
            if (null == input)
            {
                throw new ArgumentNullException("input");
            }
            if (null == output)
            {
                throw new ArgumentNullException("output");
            }
            // Column indexes into the table. Each row holds two paths, and bTo decides which
            // column is read from input and which is written to output.
            int iIN = 0;
            int iOUT = 0;
            // bTo true reads column 1 and writes column 0; false reads column 0 and writes column
            // 1. So the row ("A.X", "B.Y") with bTo true copies input's Y into output's X,
            // provided the output type is named A.
            if (bTo)
            {
                // PhDownStreamへ
                iIN = 1;
            }
            else
            {
                // PHDownStreamから
                iOUT = 1;
            }
            // table.Length counts every cell of the two-dimensional array, so halving it gives the
            // row count: 4 rows give a Length of 8 and 4 iterations. This holds only for a table
            // with exactly two columns.
            for (int i = 0; i < table.Length / 2; i++)
            {
                // The root segment of the input path is not checked against input's type; only its
                // property segments are followed.
                object objIn = GetTargetObject(table[i, iIN], input);
                object objOut = null;
                // A row is applied only when the output's short type name, without namespace,
                // equals the root segment of its output path. One table can therefore list rows
                // for several message types, and each call uses only the rows for the object
                // passed; other rows are skipped silently.
                if (output.GetType().Name == table[i, iOUT].Split('.')[0])
                {
                    objOut = GetTargetObject(table[i, iOUT], output);
                    // AToB replaces objOut with a newly built counterpart. When it returns false
                    // (for a null or missing source value, or an array it cannot rebuild), the
                    // output property is left as it was.
                    if (AToB(objIn, ref objOut))
                    {
                        // The output path is split again because SetValue takes the segments, root
                        // included, and skips the root itself.
                        SetValue(output, table[i, iOUT].Split('.'), objOut);
                    }
                }
            }
        }
                
        /// <summary>
        /// オブジェクトの値コピー
        /// </summary>
        /// <param name="objA">アプリケーションからの入力（A）</param>
        /// <param name="objB">通信呼い出しの入力（B）</param>
        public bool AToB(object objA, ref object objB)
        {
            // A null source reports false, so callers leave the target property untouched instead
            // of writing null into it.
            if (null == objA)
            {
                return false;
            }
            // Arrays are handled before InstanceObject is reached. Each element is converted on
            // its own, and ToArrayObject then rebuilds a typed array from the results.
            if (objA.GetType().IsArray)
            {
                ArrayList ar = new ArrayList();
                object[] objs = SeparateObject(objA);
                foreach (object obj in objs)
                {
                    // Each element starts from a null target. The caller's objB plays no part in
                    // converting elements.
                    object objWK = null;
                    if (AToB(obj, ref objWK))
                    {
                        ar.Add(objWK);
                    }
                    else
                    {
                        // A failed element becomes null rather than being dropped, so the result
                        // keeps the source length and positions. Converting [a, null, c] gives a
                        // three-slot array with its middle slot null.
                        ar.Add(null);
                    }
                }

                // The result's element type comes from the first converted element. For example, a
                // source array of SequenceAuthLibrary ControlNS Selection items becomes a
                // MessageAuth4_2Library ControlNS Selection array, and the reverse.
                objB = ToArrayObject(ar);
                // No result means an empty source, all elements failed, or an element type
                // ToArrayObject has no case for. The whole array is then reported as not copied.
                if (null == objB)
                {
                    return false;
                }
                return true;
            }
                // Whatever objB held on entry is discarded. The target is a new object of the
                // counterpart type that InstanceObject derives from the source's full name, or its
                // special values for strings and NetworkCredential.
                objB = InstanceObject(objA.GetType().FullName);
                if (null == objB)
                {
                    return false;
                }
            if (null == objA.GetType() || null == objB.GetType())
            {
                return false;
            }

            // フィールドをコピーしていく
            // もしstringなら直接コピー
            if (objA.GetType().Name == objB.GetType().Name)
            {
                // Counterpart types share their short name and differ only in namespace, so equal
                // Name values mean the created type fits the source. When the names differ, no
                // property is copied, yet the empty new object is still returned with true.
                if (7 < objA.GetType().FullName.Length)
                {
                    // When the created target has the same short name and the source's full name
                    // starts with "System.", the source object itself becomes the result. This
                    // ends the recursion for leaf values such as strings instead of walking their
                    // properties.
                    if ("System." == objA.GetType().FullName.Substring(0, 7))
                    {
                        objB = objA;
                        return true;
                    }
                }
                // Every public property of the source is visited, read-only ones included. The
                // target needs a property of the same name with a getter, and a setter for the
                // converted value to be stored, since PropertyInfo.SetValue throws
                // ArgumentException on a property without one.
                PropertyInfo[] property = objA.GetType().GetProperties();
                foreach (PropertyInfo type in property)
                {
                    PropertyInfo typeB = objB.GetType().GetProperty(type.Name);
                    // objBにプロパティが無い場合は飛ばす
                    if (null != typeB)
                    {
                        object objTempB = typeB.GetValue(objB, null);
                        // Each property is converted recursively, so nested message objects and
                        // arrays become their counterparts too. A null source property makes the
                        // call return false, and the target property keeps whatever the new
                        // instance holds.
                        if (AToB(type.GetValue(objA, null), ref objTempB))
                        {
                            typeB.SetValue(objB, objTempB, null);
                        }
                    }
                }
            }

            // True here also covers the case where the short type names differed and no property
            // was copied, so callers store that empty new object.
            return true;
        }
        #endregion
    }
}
