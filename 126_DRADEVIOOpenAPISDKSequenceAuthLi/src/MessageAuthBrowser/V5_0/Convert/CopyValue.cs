/*
 * Copies message objects by reflection between two parallel type families, one under the
 * SequenceAuthLibrary namespace and one under MessageAuthBrowser5_0Library. A type's full name is
 * mapped to its counterpart by swapping the library segment and, through the pair table built in
 * the constructor, the message namespace segment. An Instance factory then creates the
 * counterpart. AToB walks a source object recursively, creates the counterpart, copies each
 * same-named public property, and rebuilds arrays as typed arrays of converted elements. CopyTo
 * drives AToB from a two-column table of dotted property paths, reading from one object and
 * writing the converted value into the other, with the columns chosen by direction.
 */
using System;
using System.Reflection;
using System.Collections;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    /// <summary>
    /// プロパティコピー用クラス
    /// </summary>
    internal class CopyValue
    {

        #region 定数

        /// <summary>
        /// MessageAuthヘッダ
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuthBrowser5_0Library";

        /// <summary>
        /// SequenceAuthヘッダ
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        #endregion 定数

        #region 変数

        /// <summary>
        /// キー情報
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        #endregion 変数

        #region メソッド

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public CopyValue()
        {
            /// <summary>
            /// App : AppReqの名前空間対応表
            /// </summary>
            AddAppReqNameSpaceKey("UserLogout");
            // Each call appends the Req and Res namespace pairs for one App request name to
            // m_NameSpaceKeyList. For "UserLogout" the pairs are ReqUserLogoutNS with
            // AppReqExtUserLogoutNS and ResUserLogoutNS with AppResExtUserLogoutNS.
            // ConvertFullName scans the list in insertion order and stops at the first pair where
            // either side matches, so the order of these calls decides which pair wins when the
            // same text appears more than once. The list is filled only here and is only read
            // afterwards.
            AddAppReqNameSpaceKey("NotifyAuthenticate");
            AddAppReqNameSpaceKey("ChangeScreen");
            AddAppReqNameSpaceKey("Confirm");
            AddAppReqNameSpaceKey("ChangeAuthenticationSetting");
            AddAppReqNameSpaceKey("ClearUserProperties");
            AddAppReqNameSpaceKey("GetUserProperties");
            AddAppReqNameSpaceKey("SetDeviceSetting");
            AddAppReqNameSpaceKey("GetDeviceSetting");
            AddAppReqNameSpaceKey("Reboot");
            AddAppReqNameSpaceKey("SetAccountMapConfiguration");
            AddAppReqNameSpaceKey("GetAccountMapConfiguration");
            AddAppReqNameSpaceKey("CloseCostCenterResetScreen");
            AddAppReqNameSpaceKey("ResetCostCenter");
            AddAppReqNameSpaceKey("ChangeScreen");
            AddAppReqNameSpaceKey("CloseApplication");
			// Last App entry. Every App name so far yields two pairs whose second side starts with
			// AppReqExt or AppResExt, so those namespaces convert back to the plain Req and Res
			// forms as well.
			AddAppReqNameSpaceKey("SetJobReceiptState");
            /// <summary>
            /// Dev : DevReqの名前空間対応表
            /// </summary>
            AddDevReqNameSpaceKey("Authenticate");
            // Dev request names use the same Req and Res prefixes on the first side but DevReqExt
            // and DevResExt on the second. For example, ReqAuthenticateNS pairs with
            // DevReqExtAuthenticateNS. App and Dev first sides have the same form, so a name
            // registered in both groups would resolve to whichever pair was added first.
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
            // Last Dev request entry. The report names that follow add only one pair each, with no
            // Res pair.
            AddDevReqNameSpaceKey("GetCostCenterResetScreen");
            /// <summary>
            /// Dev : DevRptの名前空間対応表
            /// </summary>
            AddDevRptNameSpaceKey("Disconnect");
            // Report names map RptXNS to DevRptExtXNS, for example RptJobStatusNS with
            // DevRptExtJobStatusNS, so only the report namespace of these messages is converted.
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");
            AddDevRptNameSpaceKey("LogoutNotification");
            AddDevRptNameSpaceKey("NotifySMBFBInfo");
            AddDevRptNameSpaceKey("NotifyCostCenterResettingResult");
            // After this last report entry, the constructor adds one written-out pair,
            // DeviceInfoNS with AppResExtGetDeviceInfoNS, which does not follow the Req, Res or
            // Rpt pattern of the helper methods.
            AddDevRptNameSpaceKey("ClearUserPropertiesResult");

            /// <summary>
            /// Dev : GetDeviceInfoの名前空間対応表
            /// </summary>
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }

        /// <summary>
        /// フルネーム変換
        /// </summary>
        /// <param name="s">フルネーム</param>
        /// <returns>変更後のフルネーム</returns>
        private string ConvertFullName(string s)
        {

            // Maps a dotted full type name to its counterpart in the other library. The name is
            // split on dots. Segment 2, the library name, and segment 4, the message namespace,
            // are each swapped on their own, then all segments are joined again. For
            // DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination, segment 2
            // becomes MessageAuthBrowser5_0Library and segment 4 becomes DevReqExtNotifyCounterNS.
            // That gives exactly the full name listed in the matching ToArrayObject case. A
            // one-segment name, or one shorter than the limits below, comes back unchanged.
            string[] strs = s.Split('.');

            //-----------------------------------------------------
            //
            //ヘッダ変換
            //
            //-----------------------------------------------------
            if (strs.Length > 3)
            {
                // The library segment is only examined when there are at least four segments, so a
                // name like System.String keeps its text. The comparison swaps MESSAGE_HEADER and
                // SEQUENCE_HEADER in both directions. Any other text at index 2 is kept as it is.
                if (strs[2].Equals(MESSAGE_HEADER))
                {
                    // A MessageAuthBrowser5_0Library name becomes a SequenceAuthLibrary name,
                    // which is how InstanceObject reaches the Sequence-side types.
                    strs[2] = SEQUENCE_HEADER;
                }
                else if (strs[2].Equals(SEQUENCE_HEADER))
                {
                    // And the reverse, so the same method serves both copy directions.
                    strs[2] = MESSAGE_HEADER;
                }
            }

            //-----------------------------------------------------
            //
            //ネームスペース変換
            //
            //-----------------------------------------------------
            if (strs.Length > 5)
            {
                //キー情報を参照する
                foreach (KeyPair key in m_NameSpaceKeyList)
                {
                    // Namespace conversion needs at least six segments, so index 4 is a namespace
                    // and not the final type name. Each pair is checked on both sides, so one
                    // table converts in either direction. A segment such as Common or StatusInfoNS
                    // that appears in no pair is left unchanged, and only the library segment
                    // differs in the result.
                    if (key.Key1.Equals(strs[4]))
                    {
                        strs[4] = key.Key2;
                        // Stopping at the first match keeps a segment from being swapped and then
                        // swapped back by a later pair holding the same text.
                        break;
                    }
                    else if (key.Key2.Equals(strs[4]))
                    {
                        // Reverse lookup: an Ext namespace such as AppResExtRebootNS becomes
                        // ResRebootNS.
                        strs[4] = key.Key1;
                        break;
                    }
                }
            }

            //-----------------------------------------------------
            //
            //返却データ作成
            //
            //-----------------------------------------------------
            System.Text.StringBuilder buff = new System.Text.StringBuilder();
            // The segments are rejoined in their original order with single dots, the same result
            // as string.Join with '.'. Only segments 2 and 4 can differ from the input.
            for (int i = 0; i < strs.Length; i++)
            {
                if (i != 0)
                {
                    buff.Append(".");
                }
                buff.Append(strs[i]);
            }
            // The returned string is what InstanceObject passes to the Instance factories' Create.
            return buff.ToString();
        }



        /// <summary>
        /// App : AppReqの名前空間キーを追加する
        /// </summary>
        /// <param name="name">名前空間の名称</param>
        private void AddAppReqNameSpaceKey(string name)
        {
            // App request names produce two pairs, one for the request namespace and one for the
            // response namespace. For "Reboot" these are ReqRebootNS with AppReqExtRebootNS and
            // ResRebootNS with AppResExtRebootNS. Pairs are appended, so registration order is
            // lookup order.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// Dev : DevReqの名前空間キーを追加する
        /// </summary>
        /// <param name="name">名前空間の名称</param>
        private void AddDevReqNameSpaceKey(string name)
        {
            // Same pattern as the App helper but with DevReqExt and DevResExt on the second side.
            // ReqGetDataNS maps to DevReqExtGetDataNS, and ResGetDataNS maps to
            // DevResExtGetDataNS.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// Dev : DevRptの名前空間キーを追加する
        /// </summary>
        /// <param name="name">名前空間の名称</param>
        private void AddDevRptNameSpaceKey(string name)
        {
            // Reports get a single pair, for example RptDisconnectNS with DevRptExtDisconnectNS.
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }




        /// <summary>
        /// ArrayList を Object[] に変換する
        /// </summary>
        /// <param name="ar">ArrayList</param>
        /// <returns>Object[]</returns>
        private object ToArrayObject(ArrayList ar)
        {

            // Builds a strongly typed array from the list of converted elements. The result can
            // then be stored through PropertyInfo.SetValue into a property declared with that
            // array type, which a plain object[] would not fit. A null list gives null.
            if (ar == null)
            {
                return null;
            }

            // An empty list falls through to the final return null. AToB therefore treats an empty
            // source array as a failed copy, and the target keeps its existing value.
            if (0 < ar.Count)
            {
                // The element type comes from the first non-null element. Leading nulls, which
                // AToB stores for elements it could not convert, are skipped.
                object obj = null;
                for (int i = 0; i < ar.Count; i++)
                {
                    if (ar[i] != null)
                    {
                        obj = ar[i];
                        break;
                    }
                }

                // All elements are null, so no type can be determined. The caller gets null and
                // reports failure.
                if (obj == null)
                {
                    return null;
                }

                // The switch matches the exact runtime full name of that first element, so a
                // subclass or any unlisted type reaches the final return null. Every element is
                // then cast to that one type. Null elements stay null, but an element of a
                // different type makes the cast throw InvalidCastException.
                switch (obj.GetType().FullName)
                {
                    // Strings arrive here after AToB has handed back the source string itself for
                    // each element.
                    case "System.String":
                        {
                            // Each case allocates an array as long as the list, so positions,
                            // including null gaps, line up with the source array.
                            string[] ret = new string[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (string)ar[i];
                            }
                            // The typed array is returned as object and stored by AToB through its
                            // ref argument.
                            return ret;
                        }
                    // Types under IF.Common have Common at index 4, which no pair names. Their two
                    // full names therefore differ only in the library segment, and most of them
                    // are listed once per library so either copy direction can be rebuilt.
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.LinkButtonNS.LinkButton":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.LinkButtonNS.LinkButton[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.SelectionDataNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.SelectionDataNS.Selection[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.ValueListListNS.ValueList":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.ValueListListNS.ValueList[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return ret;
                        }
                    // ControlNS.Selection and ControlNS.Control are listed only in their
                    // SequenceAuthLibrary form. An array whose first element has a full name
                    // without a case returns null, and AToB reports failure.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return ret;
                        }
                    // StatusErrorInfo sits under IF.StatusInfoNS. No pair names StatusInfoNS, so
                    // only the library segment changes, and this case and the
                    // MessageAuthBrowser5_0Library one below are exact counterparts.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.StatusInfoNS.StatusErrorInfo[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return ret;
                        }
                    // The print-function types all sit under Common.PrintFunctionInformationNS.
                    // Each appears in both libraries, one case right after the other.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.Queue[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.Operation[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.ShortCutListNS.ShortCut":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.ShortCutListNS.ShortCut[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.DocumentChargeListNS.DocumentCharge[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            }
                            return ret;
                        }
                    // Here the two libraries place the type in differently named namespaces.
                    // ReqNotifyCounterNS and DevReqExtNotifyCounterNS are the pair that
                    // ConvertFullName maps onto each other, so both full names must be listed for
                    // the two directions.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.Destination":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.Destination[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                            }
                            return ret;
                        }
                    // ResGetDataNS maps to DevResExtGetDataNS through the Dev response pair. This
                    // case holds MessageButton arrays created on the MessageAuthBrowser5_0Library
                    // side.
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetDataNS.MessageButton":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetDataNS.MessageButton[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AccountMapNS.ScanDocumentAccount[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.DocumentAccountListNS.DocumentAccount[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AccountMapNS.FaxMap":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AccountMapNS.FaxMap[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AccountMapNS.FaxDocumentAccount[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.MediaInfoNS.MediaInfo[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return ret;
                        }
                    // The User types share a simple name but live in different namespaces.
                    // Matching on the full name keeps ClearUserProperties users and
                    // GetUserProperties users apart.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtClearUserPropertiesNS.User":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtClearUserPropertiesNS.User[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtClearUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtClearUserPropertiesNS.User)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtGetUserPropertiesNS.User":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtGetUserPropertiesNS.User[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtGetUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtGetUserPropertiesNS.User)ar[i];
                            }
                            return ret;
                        }
                    // ResGetUserPropertiesNS is the App response namespace, so its counterpart is
                    // AppResExtGetUserPropertiesNS, listed in the next case.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult)ar[i];
                            }
                            return ret;
                        }
                    // A report namespace: RptClearUserPropertiesResultNS pairs with
                    // DevRptExtClearUserPropertiesResultNS through the single Rpt pair added for
                    // ClearUserPropertiesResult.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation[] ret =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation)ar[i];
                            }
                            return ret;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation[] ret =
                                new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                ret[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation)ar[i];
                            }
                            return ret;
                        }
                }
            }

            // Reached for an empty list or an element type with no case above. Callers treat null
            // as a failed conversion.
            return null;
        }


        /// <summary>
        /// ネストされたオブジェクトを取得する
        /// StatusInfo.ErrorCode等を取得する
        /// </summary>
        /// <param name="target">ネストを"."で区切った文字列</param>
        /// <param name="obj">オブジェクト</param>
        /// <returns>目的の情報</returns>
        private object GetTargetObject(string target, object obj)
        {
            // Resolves a dotted path whose first segment names obj itself and is not looked up.
            // Each later segment is read as a public property of the previous value. For a path
            // X.StatusInfo.ErrorCode the result is obj.StatusInfo.ErrorCode, and a one-segment
            // path returns obj. A missing property or a null value anywhere along the path gives
            // null, which callers cannot tell apart from a property that holds null.
            ArrayList arObj = new ArrayList();
            string[] str = target.Split('.');
            arObj.Add(obj);
            for (int i = 1; i < str.Length; i++)
            {
                // arObj[i - 1] is always the last value added, since each pass adds exactly one
                // entry. GetProperty looks up public properties by exact, case-sensitive name.
                PropertyInfo pro = arObj[i - 1].GetType().GetProperty(str[i]);
                if (pro == null)
                {
                    return null;
                }
                // Reads through the getter with no index arguments, so the path can only name
                // non-indexed properties.
                object instanceObj = pro.GetValue(arObj[i - 1], null);
                if (instanceObj == null)
                {
                    return null;
                }
                arObj.Add(instanceObj);
            }
            // The last value in the chain is the target of the whole path.
            return arObj[arObj.Count - 1];
        }

        /// <summary>
        /// オブジェクトを初期化する
        /// </summary>
        /// <param name="typeName">型名</param>
        /// <returns>初期化したオブジェクト</returns>
        private object InstanceObject(string typeName)
        {
            //string型
            if (typeName == "System.String")
            {
                // Creates the empty counterpart AToB copies into, keyed by the source's full type
                // name. A string gives an empty string, which AToB then replaces with the source
                // string itself because its full name starts with System.
                return "";
            }
            //ネットワーク資格情報
            if (typeName == "System.Net.NetworkCredential")
            {
                // The new credential does not survive either: its full name also starts with
                // System., so AToB sets the target to the source credential object and both sides
                // share one instance.
                return new System.Net.NetworkCredential();
            }
            //AppReq
            if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library"))
            {
                // A name containing MessageAuthBrowser5_0Library has its library segment swapped
                // to SequenceAuthLibrary by ConvertFullName, and creation goes through the
                // unqualified Instance type.
                Instance instMessage = new Instance();
                // Create receives the converted name, not the source name. The created object's
                // simple name must match the source's for AToB to copy properties.
                return instMessage.Create(this.ConvertFullName(typeName));
            }

            // Every other name goes to the Instance type of MessageAuthBrowser5_0Library. That
            // covers Sequence-side names, converted here to MessageAuthBrowser5_0Library names,
            // and System names other than the two above, which pass through unchanged. If Create
            // returns null, AToB reports failure.
            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.Instance inst = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.Instance();
            return inst.Create(this.ConvertFullName(typeName));
        }

        /// <summary>
        /// objをArrayに展開する
        /// </summary>
        /// <param name="obj">展開するObject</param>
        /// <returns>Object[]</returns>
        private object[] SeparateObject(object obj)
        {
            // Expands an array into object[] so AToB can convert its elements one by one. A null
            // input gives null.
            if (obj == null)
            {
                return null;
            }

            //objがSystemだったらそのままObject[]にキャストして返す
            if ((7 < obj.GetType().FullName.Length) && (obj.GetType().FullName.Substring(0, 7) == "System."))
            {
                // Arrays whose runtime type name starts with System., such as System.String[], are
                // cast directly. Reference-type arrays pass through array covariance, but a
                // value-type array such as System.Int32[] cannot be cast to object[] and throws
                // InvalidCastException.
                return (object[])obj;
            }

            //AppReq
            if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library"))
            {
                // Arrays of library types go to the Instance type matching their library, with the
                // same split as in InstanceObject. Separate produces the elements that AToB
                // iterates.
                Instance instMessage = new Instance();
                return instMessage.Separate(obj);
            }

            // Sequence-side arrays, and any name outside both checks above, go to the
            // MessageAuthBrowser5_0Library Instance.
            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.Instance inst = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.Instance();
            return inst.Separate(obj);
        }


        /// <summary>
        /// ネストされたオブジェクトの値を設定する
        /// </summary>
        /// <param name="obj">設定するオブジェクト</param>
        /// <param name="str">プロパティ</param>
        /// <param name="Value">上書きデータ</param>
        /// <returns>更新</returns>
        private bool SetValue(object obj, string[] str, object Value)
        {
            // Writes Value into the property named by the last segment of the path, after walking
            // the middle segments from obj. As in GetTargetObject, the first segment names obj and
            // is skipped. Returns false if a property is missing or an intermediate value is null.
            // A one-segment path sets nothing and still returns true.
            ArrayList arObj = new ArrayList();
            arObj.Add(obj);
            PropertyInfo pro = null;
            for (int i = 1; i < str.Length; i++)
            {
                // The list grows by one per middle segment, so arObj[i - 1] is the parent of the
                // current segment.
                pro = arObj[i - 1].GetType().GetProperty(str[i]);
                if (pro == null) return false;
                // On the last segment the value is set on the parent reached so far.
                // PropertyInfo.SetValue throws if Value is not assignable to the property type,
                // which is why ToArrayObject builds typed arrays.
                if (i + 1 == str.Length)
                {
                    pro.SetValue(arObj[arObj.Count - 1], Value, null);
                    // After the last segment i + 1 equals the length, so continue ends the loop.
                    continue;
                }
                // Middle segments must already hold an object. Nothing is created on the way, so a
                // null intermediate stops the write.
                object instanceObj = pro.GetValue(arObj[i - 1], null);
                if (instanceObj == null) return false;
                arObj.Add(instanceObj);

            }
            // Reached only after the final property was set, or when the path had a single
            // segment.
            return true;
        }


        /// <summary>
        /// Copies values between two message objects according to table, which has one row per
        /// mapping and two columns of dotted paths. With bTo true, column 1 is read from input and
        /// column 0 is written into output. With false the columns swap, so one table serves both
        /// directions. input and output must be non-null; table is used without a null check.
        /// </summary>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            // Column indexes chosen by direction: exactly one of nInput and nOutput becomes 1 and
            // the other stays 0.
            int nInput = 0;
            int nOutput = 0;
            if (bTo)
            {
                nInput = 1;
            }
            else
            {
                nOutput = 1;
            }

            // For a two-column table, Length is rows times two, so this visits every row. With 3
            // rows, Length is 6 and i runs from 0 to 2.
            for (int i = 0; i < (table.Length / 2); i++)
            {
                // The source value is read before the row is filtered. A missing path gives null,
                // which makes AToB return false and skips the row.
                object parameter = GetTargetObject(table[i, nInput], input);
                object ret = null;
                // A row is used only when the first segment of its output path equals output's
                // simple type name. One table can therefore hold rows for several message classes.
                // For output of a class named Foo, a row Foo.StatusInfo is applied, and a row
                // Bar.StatusInfo is ignored.
                if (output.GetType().Name == table[i, nOutput].Split('.')[0])
                {
                    // The current output value is passed by reference. AToB assigns its ref
                    // argument on every path that returns true, so what gets written back is
                    // always the freshly converted value.
                    ret = GetTargetObject(table[i, nOutput], output);
                    if (this.AToB(parameter, ref ret))
                    {
                        // The write happens only when AToB succeeds, so a null or unconvertible
                        // source leaves the output's existing value untouched. SetValue's own
                        // boolean result is ignored.
                        this.SetValue(output, table[i, nOutput].Split('.'), ret);
                    }
                }
            }
        }


        /// <summary>
        /// A（extend wsdl）の内容をBへコピーする。
        /// </summary>
        /// <param name="objA">コピー元のオブジェクト</param>
        /// <param name="objB">コピー先のオブジェクト</param>
        /// <returns>true:コピー成功　false:コピー失敗</returns>
        public bool AToB(object objA, ref object objB)
        {
            //objAがnullの場合はfalseを返却する
            if (objA == null)
            {
                // A null source reports failure without touching objB, which lets callers keep the
                // target's existing value.
                return false;
            }

            //objAが配列だった場合
            if (objA.GetType().IsArray)
            {
                //objAの要素を分解する
                ArrayList arObj = new ArrayList();
                // Array case: each element is converted recursively into a new counterpart and
                // collected in order. ToArrayObject then types the list by its first converted
                // element. For a source array of two SequenceAuthLibrary Destination objects, the
                // result is a two-element array of the MessageAuthBrowser5_0Library Destination
                // type.
                foreach (object o in this.SeparateObject(objA))
                {
                    // Each element starts from null, because AToB creates its own target on
                    // success. Elements that fail, including null elements, are stored as null so
                    // positions stay aligned.
                    object oNull = null;
                    if (AToB(o, ref oNull))
                    {
                        arObj.Add(oNull);
                    }
                    else
                    {
                        arObj.Add(null);
                    }
                }
                // The typed array replaces whatever objB held, even when the result is null.
                objB = this.ToArrayObject(arObj);
                if (objB == null)
                {
                    // Empty arrays, all-null results and element types without a ToArrayObject
                    // case end here as a failed copy.
                    return false;
                }
                return true;

            }


            //コピー先オブジェクトの生成
            objB = InstanceObject(objA.GetType().FullName);
            // The counterpart is created from the converted type name before any copying. If
            // creation gives null, objB is left null and the copy fails.
            if (objB == null)
            {
                return false;
            }

            //コピー先のオブジェクトに異常がある場合はfalseを返却する
            if (objA.GetType() == null || objB.GetType() == null)
            {
                return false;
            }

            //クラスの名前が同じ場合
            if (objA.GetType().Name == objB.GetType().Name)
            {
                //System.String型はプロパティの存在確認は行わずオブジェクトをそのまま設定
                if ((7 < objA.GetType().FullName.Length) && (objA.GetType().FullName.Substring(0, 7) == "System."))
                {
                    // Objects whose full name starts with System., including strings and the
                    // NetworkCredential created above, are not copied property by property. objB
                    // becomes the source reference itself, so both sides share one instance.
                    objB = objA;
                    return true;
                }


                //objA（extend wsdl）のプロパティを取得
                foreach (PropertyInfo proA in objA.GetType().GetProperties())
                {
                    //objB（Copy to wsdl）にobjAと同じ名前のプロパティを取得
                    PropertyInfo proB = objB.GetType().GetProperty(proA.Name);

                    //objBにプロパティが存在している場合
                    if (proB != null)
                    {
                        //objBの対象のオブジェクトを取得
                        object instanceOupput = proB.GetValue(objB, null);

                        //プロパティの情報をAからB
                        if (AToB(proA.GetValue(objA, null), ref instanceOupput))
                        {
                            //親オブジェクトにセットする
                            proB.SetValue(objB, instanceOupput, null);
                        }
                    }
                }
            }
            // When the simple names match and the type is not a System type, each public property
            // of the source is paired with the same-named property of the new target. The value is
            // converted recursively and set only if that conversion succeeds, and properties
            // missing on the target are skipped. When the simple names differ, nothing is copied,
            // yet true is still returned with the empty counterpart.
            return true;
        }

        #endregion メソッド
    }
}
