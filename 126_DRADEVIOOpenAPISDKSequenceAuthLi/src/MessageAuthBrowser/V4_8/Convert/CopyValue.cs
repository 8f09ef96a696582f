/*
 * Copies values from model objects of one library, MessageAuthBrowser4_8Library or
 * SequenceAuthLibrary, into the matching objects of the other, using reflection. The constructor
 * fills a list of namespace-segment pairs. ConvertFullName uses that list to turn a type's full
 * name into its counterpart's: it swaps the third segment and translates the fifth. CopyTo is the
 * entry point. For each row of a two-column path table it reads a value with GetTargetObject,
 * converts it with AToB and writes it with SetValue. AToB recurses through properties, creates
 * counterparts through InstanceObject, splits arrays with SeparateObject and rebuilds them as
 * typed arrays with ToArrayObject.
 */
using System;
using System.Collections;
using System.Net;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_8.Convert
{
    /// <summary>
    /// 値コピークラス
    /// ★注意★
    /// コードの変更等、変更を行った場合は、
    /// プロジェクト AddressbookLib\UC1\CopyValue.cs と、
    /// プロジェクト CommonLib\UC1\SmartDevice\CopyValue.cs も修正すること
    /// </summary>
    internal class CopyValue
    {
        #region フィールド

        private const string MESSAGE_HEADER = "MessageAuthBrowser4_8Library";
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        /// <summary>名前空間のｷｰ</summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CopyValue()
        {
            // キーペアを登録する
            // KeyPair("req/res/rpt名(拡張版)","items名(非拡張版)")

            // 外部向け
            AddAppReqNameSpaceKey("UserLogout");
            // Each external name adds two pairs, one for the request and one for the response. For
            // example, NotifyAuthenticate maps ReqNotifyAuthenticateNS to
            // AppReqExtNotifyAuthenticateNS and ResNotifyAuthenticateNS to
            // AppResExtNotifyAuthenticateNS.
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

            // 内部向け
            AddDevReqNameSpaceKey("Authenticate");
            // Internal names use the DevReqExt and DevResExt forms instead. GetData yields
            // ReqGetDataNS with DevReqExtGetDataNS and ResGetDataNS with DevResExtGetDataNS; the
            // second pair matches the two MessageButton namespaces listed in ToArrayObject.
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

            // Reports add only one pair per name, for example RptJobStatusNS with
            // DevRptExtJobStatusNS; a Req or Res segment for these names finds no pair.
            AddDevRptNameSpaceKey("Disconnect");
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");

            // 単発
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));

        }
        #endregion コンストラクタ

        /// <summary>
        /// 名前空間を変換する。
        /// </summary>
        /// <param name="s"></param>
        /// <returns>変換結果</returns>
        private string ConvertFullName(string s)
        {
            // Inside this method these locals take precedence over the class constants of the same
            // names, so only these values control the library-segment swap below.
            const string MESSAGE_HEADER = "MessageAuthBrowser4_8Library";
            const string SEQUENCE_HEADER = "SequenceAuthLibrary";

            // ドット毎に分ける。
            string[] items = s.Split('.');

            // ３階層目が 'MessageAuthBrowser4_8Library' の場合、 'SequenceAuthLibrary' にする。
            // ３階層目が 'SequenceAuthLibrary' の場合、 'MessageAuthBrowser4_8Library' にする。
            if (3 < items.Length)
            {
                // Only names with at least four dot-separated segments are candidates, and only
                // the exact segment at index 2 is compared. So
                // "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.LinkButtonNS.LinkButton"
                // comes back with SequenceAuthLibrary in that position and everything else kept.
                if (items[2].Equals(MESSAGE_HEADER))
                {
                    items[2] = SEQUENCE_HEADER;
                }
                else if (items[2].Equals(SEQUENCE_HEADER))
                {
                    // The else branch makes the swap symmetric, so swapping the third segment
                    // twice restores it. A third segment naming neither library is left as it is.
                    items[2] = MESSAGE_HEADER;
                }
            }

            // ５階層目をキーペアのキーと比較し名前が一致したら、
            // キーペアの値の文字列へ置き換える。
            if (5 < items.Length)
            {
                // The fifth segment is only looked at when the name has at least six segments.
                // Pairs are searched in the order they were registered, and each pair is tried in
                // both directions, Key1 first. The search stops at the first match. A segment that
                // matches no pair, such as Common in the LinkButton name, is kept unchanged.
                foreach (KeyPair n in m_NameSpaceKeyList)
                {
                    // 名前空間の展開
                    if (n.Key1.Equals(items[4]))
                    {
                        // Example: in
                        // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination"
                        // the fifth segment ReqNotifyCounterNS is a Key1, so it becomes
                        // DevReqExtNotifyCounterNS.
                        items[4] = n.Key2;
                        break;
                    }
                    else if (n.Key2.Equals(items[4]))
                    {
                        // The reverse lookup lets one table serve both copy directions:
                        // DevReqExtNotifyCounterNS matches as a Key2 and turns back into
                        // ReqNotifyCounterNS.
                        items[4] = n.Key1;
                        break;
                    }
                }
            }

            // 文字列を連結する。
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Rejoins the segments with single dots, so the result has as many segments as the
            // input. A name without dots comes back unchanged.
            for (int i = 0; i < items.Length; i++)
            {
                if (i != 0)
                {
                    sb.Append(".");
                }
                sb.Append(items[i]);
            }

            // Full trace:
            // "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.Destination"
            // splits into six segments. The third becomes SequenceAuthLibrary and the fifth
            // becomes ReqNotifyCounterNS, giving
            // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination".
            // "System.String" has two segments and passes through untouched.
            return sb.ToString();
        }

        /// <summary>
        /// 外部向けの名前空間の登録
        /// </summary>
        /// <param name="name">登録名</param>
        private void AddAppReqNameSpaceKey(string name)
        {
            // Each call adds a request pair and a response pair, in the two forms ConvertFullName
            // translates between. A call name registered here must not also go through the Dev
            // registration, or the first pair found would win.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// 内部向けの req と res の名前空間を登録する
        /// </summary>
        /// <param name="name">登録名</param>
        private void AddDevReqNameSpaceKey(string name)
        {
            // Same shape as the external registration but with the DevReqExt and DevResExt
            // prefixes, for example ReqConnectNS with DevReqExtConnectNS.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// 内部向けの rpt の名前空間を登録する
        /// </summary>
        /// <param name="name">登録名</param>
        private void AddDevRptNameSpaceKey(string name)
        {
            // Only an Rpt pair is added, so a segment such as ResJobStatusNS finds no pair and
            // stays unchanged.
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        /// <summary>
        /// ArrayList をオブジェクトの配列型にして返す。
        /// </summary>
        /// <param name="ar">配列型への変換元 ArrayList を指定します。</param>
        /// <returns></returns>   
        private object ToArrayObject(ArrayList ar)
        {
            // A null list yields null, which AToB treats as a failed copy.
            if (ar == null)
            {
                return null;
            }

            // An empty list skips the switch and reaches the final null. A zero-length source
            // array is therefore not copied, and the destination keeps its previous value.
            if (0 < ar.Count)
            {
                // 配列を作る前に１番最初の型を見る
                object type = null;
                // The new array's element type is taken from the first non-null element, so
                // earlier nulls are skipped. A list holding only nulls leaves type null and also
                // ends in null.
                for (int i = 0; i < ar.Count; i++)
                {
                    if (ar[i] != null)
                    {
                        type = ar[i];
                        break;
                    }
                }
                if (type != null)
                {
                    // The switch compares exact full type names, so only listed types produce an
                    // array; any other name, including a subclass of a listed type, falls through
                    // to null. Every element is cast to the first element's type. Null elements
                    // stay null, but a list mixing different types would throw
                    // InvalidCastException.
                    switch (type.GetType().FullName)
                    {
                        #region 配列のコピー

                        #region 拡張
                        // A typed array is needed because a plain object[] could not be assigned
                        // by reflection to a property declared as a specific array type. Strings
                        // reach this list as the source string objects themselves, because AToB
                        // hands them over directly.
                        case "System.String":
                            // 配列を作成して値を入れる
                            string[] str = new string[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                str[i] = (string)ar[i];
                            }
                            // 値を入れた配列を返す
                            return str;

                        // Most model types appear twice, once per library. AToB has already
                        // converted the elements to the other library, and which library that is
                        // depends on the copy direction.
                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.LinkButtonNS.LinkButton":
                            MessageAuthBrowser4_8Library.IF.Common.LinkButtonNS.LinkButton[] model_Message_Common_LinkButtonNS_LinkButton = new MessageAuthBrowser4_8Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_LinkButtonNS_LinkButton[i] = (MessageAuthBrowser4_8Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return model_Message_Common_LinkButtonNS_LinkButton;

                        // This SelectionDataNS.Selection case is separate from the
                        // ControlNS.Selection case below. The switch keys on the full name, so
                        // classes sharing the short name Selection get different arrays.
                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.SelectionDataNS.Selection":
                            MessageAuthBrowser4_8Library.IF.Common.SelectionDataNS.Selection[] model_Message_Common_SelectionDataNS_Selection = new MessageAuthBrowser4_8Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_SelectionDataNS_Selection[i] = (MessageAuthBrowser4_8Library.IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return model_Message_Common_SelectionDataNS_Selection;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ValueListListNS.ValueList":
                            MessageAuthBrowser4_8Library.IF.Common.ValueListListNS.ValueList[] model_Input_Common_ValueListListNS_ValueList = new MessageAuthBrowser4_8Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Input_Common_ValueListListNS_ValueList[i] = (MessageAuthBrowser4_8Library.IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return model_Input_Common_ValueListListNS_ValueList;

                        // This full name has Common as its fifth segment, which is in no pair, so
                        // the ControlNS types keep every segment except the library one.
                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] model_Sequence_Common_ControlNS_Selection = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_ControlNS_Selection[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                            }
                            return model_Sequence_Common_ControlNS_Selection;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                            SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] model_Sequence_Common_LinkButtonNS_LinkButton = new SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_LinkButtonNS_LinkButton[i] = (SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return model_Sequence_Common_LinkButtonNS_LinkButton;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                            SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] model_Sequence_Common_SelectionDataNS_Selection = new SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_SelectionDataNS_Selection[i] = (SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return model_Sequence_Common_SelectionDataNS_Selection;

                        // StatusInfoNS is the fifth segment here and is in no pair, so the
                        // counterpart name differs only in the library segment. That counterpart
                        // is the MessageAuthBrowser4_8Library StatusErrorInfo case further down.
                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                            SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] model_Sequence_StatusInfoNS_StatusErrorInfo = new SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_StatusInfoNS_StatusErrorInfo[i] = (SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return model_Sequence_StatusInfoNS_StatusErrorInfo;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                            SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] model_Sequence_Common_ValueListListNS_ValueList = new SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_ValueListListNS_ValueList[i] = (SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return model_Sequence_Common_ValueListListNS_ValueList;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] model_Sequence_Common_ControlNS_Control = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_ControlNS_Control[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                            }
                            return model_Sequence_Common_ControlNS_Control;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.StatusInfoNS.StatusErrorInfo":
                            MessageAuthBrowser4_8Library.IF.StatusInfoNS.StatusErrorInfo[] model_Message_StatusInfoNS_StatusErrorInfo = new MessageAuthBrowser4_8Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_StatusInfoNS_StatusErrorInfo[i] = (MessageAuthBrowser4_8Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return model_Message_StatusInfoNS_StatusErrorInfo;
                        #endregion

                        #region 新規
                        // Each case allocates exactly ar.Count slots and copies by index. Null
                        // entries left by failed element copies therefore stay at their original
                        // positions.
                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                            SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] model_Sequence_Common_AuthenticationDeviceNS_AuthenticationDevice = new SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_AuthenticationDeviceNS_AuthenticationDevice[i] = (SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return model_Sequence_Common_AuthenticationDeviceNS_AuthenticationDevice;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                            MessageAuthBrowser4_8Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] model_Message_Common_AuthenticationDeviceNS_AuthenticationDevice = new MessageAuthBrowser4_8Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_AuthenticationDeviceNS_AuthenticationDevice[i] = (MessageAuthBrowser4_8Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return model_Message_Common_AuthenticationDeviceNS_AuthenticationDevice;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                            SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] model_Sequence_Common_AuthenticationInformationNS_AuthenticationServerInformation = new SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_AuthenticationInformationNS_AuthenticationServerInformation[i] = (SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return model_Sequence_Common_AuthenticationInformationNS_AuthenticationServerInformation;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                            MessageAuthBrowser4_8Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] model_Message_Common_AuthenticationInformationNS_AuthenticationServerInformation = new MessageAuthBrowser4_8Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_AuthenticationInformationNS_AuthenticationServerInformation[i] = (MessageAuthBrowser4_8Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return model_Message_Common_AuthenticationInformationNS_AuthenticationServerInformation;

                        // Every element type of PrintFunctionInformationNS needs its own pair of
                        // cases, because the array's element type must be fixed when the array is
                        // created.
                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                            SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] model_Sequence_Common_PrintFunctionInformationNS_InterpreterInfo = new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_PrintFunctionInformationNS_InterpreterInfo[i] = (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            }
                            return model_Sequence_Common_PrintFunctionInformationNS_InterpreterInfo;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                            MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] model_Message_Common_PrintFunctionInformationNS_InterpreterInfo = new MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_PrintFunctionInformationNS_InterpreterInfo[i] = (MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            }
                            return model_Message_Common_PrintFunctionInformationNS_InterpreterInfo;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                            SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] model_Sequence_Common_PrintFunctionInformationNS_RawPortInfo = new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_PrintFunctionInformationNS_RawPortInfo[i] = (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            }
                            return model_Sequence_Common_PrintFunctionInformationNS_RawPortInfo;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                            MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] model_Message_Common_PrintFunctionInformationNS_RawPortInfo = new MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_PrintFunctionInformationNS_RawPortInfo[i] = (MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            }
                            return model_Message_Common_PrintFunctionInformationNS_RawPortInfo;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                            SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] model_Sequence_Common_PrintFunctionInformationNS_Queue = new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_PrintFunctionInformationNS_Queue[i] = (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            }
                            return model_Sequence_Common_PrintFunctionInformationNS_Queue;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.Queue":
                            MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.Queue[] model_Message_Common_PrintFunctionInformationNS_Queue = new MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_PrintFunctionInformationNS_Queue[i] = (MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            }
                            return model_Message_Common_PrintFunctionInformationNS_Queue;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                            SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] model_Sequence_Common_PrintFunctionInformationNS_PrinterUri = new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_PrintFunctionInformationNS_PrinterUri[i] = (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            }
                            return model_Sequence_Common_PrintFunctionInformationNS_PrinterUri;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                            MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] model_Message_Common_PrintFunctionInformationNS_PrinterUri = new MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_PrintFunctionInformationNS_PrinterUri[i] = (MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            }
                            return model_Message_Common_PrintFunctionInformationNS_PrinterUri;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                            SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] model_Sequence_Common_PrintFunctionInformationNS_Operation = new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_PrintFunctionInformationNS_Operation[i] = (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            }
                            return model_Sequence_Common_PrintFunctionInformationNS_Operation;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.Operation":
                            MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.Operation[] model_Message_Common_PrintFunctionInformationNS_Operation = new MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_PrintFunctionInformationNS_Operation[i] = (MessageAuthBrowser4_8Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            }
                            return model_Message_Common_PrintFunctionInformationNS_Operation;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                            SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] model_Sequence_Common_ShortCutListNS_ShortCut = new SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_ShortCutListNS_ShortCut[i] = (SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            }
                            return model_Sequence_Common_ShortCutListNS_ShortCut;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ShortCutListNS.ShortCut":
                            MessageAuthBrowser4_8Library.IF.Common.ShortCutListNS.ShortCut[] model_Message_Common_ShortCutListNS_ShortCut = new MessageAuthBrowser4_8Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_ShortCutListNS_ShortCut[i] = (MessageAuthBrowser4_8Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            }
                            return model_Message_Common_ShortCutListNS_ShortCut;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                            SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] model_Sequence_Common_DocumentChargeListNS_DocumentCharge = new SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_DocumentChargeListNS_DocumentCharge[i] = (SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            }
                            return model_Sequence_Common_DocumentChargeListNS_DocumentCharge;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                            MessageAuthBrowser4_8Library.IF.Common.DocumentChargeListNS.DocumentCharge[] model_Message_Common_DocumentChargeListNS_DocumentCharge = new MessageAuthBrowser4_8Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_DocumentChargeListNS_DocumentCharge[i] = (MessageAuthBrowser4_8Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            }
                            return model_Message_Common_DocumentChargeListNS_DocumentCharge;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                            SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] model_Sequence_Common_SpecialAddressAccountListNS_SpecialAddressAccount = new SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_SpecialAddressAccountListNS_SpecialAddressAccount[i] = (SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            }
                            return model_Sequence_Common_SpecialAddressAccountListNS_SpecialAddressAccount;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                            MessageAuthBrowser4_8Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] model_Message_Common_SpecialAddressAccountListNS_SpecialAddressAccount = new MessageAuthBrowser4_8Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_SpecialAddressAccountListNS_SpecialAddressAccount[i] = (MessageAuthBrowser4_8Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            }
                            return model_Message_Common_SpecialAddressAccountListNS_SpecialAddressAccount;

                        // In the NotifyCounter types the fifth segment differs between the
                        // libraries: ReqNotifyCounterNS on this side, DevReqExtNotifyCounterNS on
                        // the other. They are linked by the pair registered for NotifyCounter.
                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                            SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] model_Sequence_Common_ReqNotifyCounterNS_SpecialScanAddressCharge = new SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_ReqNotifyCounterNS_SpecialScanAddressCharge[i] = (SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            }
                            return model_Sequence_Common_ReqNotifyCounterNS_SpecialScanAddressCharge;

                        // This is the counterpart of the previous case's name. ConvertFullName
                        // produces it by swapping both the library segment and ReqNotifyCounterNS
                        // for DevReqExtNotifyCounterNS.
                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                            MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] model_Message_Common_DevReqExtNotifyCounterNS_SpecialScanAddressCharge = new MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_DevReqExtNotifyCounterNS_SpecialScanAddressCharge[i] = (MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            }
                            return model_Message_Common_DevReqExtNotifyCounterNS_SpecialScanAddressCharge;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                            SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] model_Sequence_Common_ReqNotifyCounterNS_Destination = new SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_ReqNotifyCounterNS_Destination[i] = (SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                            }
                            return model_Sequence_Common_ReqNotifyCounterNS_Destination;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.Destination":
                            MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.Destination[] model_Message_Common_DevReqExtNotifyCounterNS_Destination = new MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_DevReqExtNotifyCounterNS_Destination[i] = (MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                            }
                            return model_Message_Common_DevReqExtNotifyCounterNS_Destination;

                        // Response types follow the Res pair: ResGetDataNS maps to
                        // DevResExtGetDataNS through the pair added for GetData by
                        // AddDevReqNameSpaceKey.
                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                            SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] model_Sequence_Common_ResGetDataNS_MessageButton = new SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_ResGetDataNS_MessageButton[i] = (SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                            }
                            return model_Sequence_Common_ResGetDataNS_MessageButton;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevResExtGetDataNS.MessageButton":
                            MessageAuthBrowser4_8Library.IF.DevResExtGetDataNS.MessageButton[] model_Message_Common_DevResExtGetDataNS_MessageButton = new MessageAuthBrowser4_8Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_DevResExtGetDataNS_MessageButton[i] = (MessageAuthBrowser4_8Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                            }
                            return model_Message_Common_DevResExtGetDataNS_MessageButton;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                            SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] model_Sequence_Common_AccountMapNS_ScanDocumentAccount = new SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_AccountMapNS_ScanDocumentAccount[i] = (SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return model_Sequence_Common_AccountMapNS_ScanDocumentAccount;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                            MessageAuthBrowser4_8Library.IF.Common.AccountMapNS.ScanDocumentAccount[] model_Message_Common_AccountMapNS_ScanDocumentAccount = new MessageAuthBrowser4_8Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_AccountMapNS_ScanDocumentAccount[i] = (MessageAuthBrowser4_8Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return model_Message_Common_AccountMapNS_ScanDocumentAccount;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                            SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] model_Sequence_Common_DocumentAccountListNS_DocumentAccount = new SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_DocumentAccountListNS_DocumentAccount[i] = (SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return model_Sequence_Common_DocumentAccountListNS_DocumentAccount;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                            MessageAuthBrowser4_8Library.IF.Common.DocumentAccountListNS.DocumentAccount[] model_Message_Common_DocumentAccountListNS_DocumentAccount = new MessageAuthBrowser4_8Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_DocumentAccountListNS_DocumentAccount[i] = (MessageAuthBrowser4_8Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return model_Message_Common_DocumentAccountListNS_DocumentAccount;

                        // FaxDocument also sits in the NotifyCounter namespaces, so its two names
                        // differ in two segments, like Destination.
                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                            SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] model_Sequence_Common_ReqNotifyCounterNS_FaxDocument = new SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_ReqNotifyCounterNS_FaxDocument[i] = (SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return model_Sequence_Common_ReqNotifyCounterNS_FaxDocument;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                            MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] model_Message_Common_DevReqExtNotifyCounterNS_FaxDocument = new MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_DevReqExtNotifyCounterNS_FaxDocument[i] = (MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return model_Message_Common_DevReqExtNotifyCounterNS_FaxDocument;

                        // AccountMapNS is the sixth segment, after Common, so these names differ
                        // only in the library segment.
                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                            SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] model_Sequence_Common_AccountMapNS_FaxMap = new SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_AccountMapNS_FaxMap[i] = (SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return model_Sequence_Common_AccountMapNS_FaxMap;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.AccountMapNS.FaxMap":
                            MessageAuthBrowser4_8Library.IF.Common.AccountMapNS.FaxMap[] model_Message_Common_AccountMapNS_FaxMap = new MessageAuthBrowser4_8Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_AccountMapNS_FaxMap[i] = (MessageAuthBrowser4_8Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return model_Message_Common_AccountMapNS_FaxMap;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                            SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] model_Sequence_Common_AccountMapNS_FaxDocumentAccount = new SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_AccountMapNS_FaxDocumentAccount[i] = (SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return model_Sequence_Common_AccountMapNS_FaxDocumentAccount;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                            MessageAuthBrowser4_8Library.IF.Common.AccountMapNS.FaxDocumentAccount[] model_Message_Common_AccountMapNS_FaxDocumentAccount = new MessageAuthBrowser4_8Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_AccountMapNS_FaxDocumentAccount[i] = (MessageAuthBrowser4_8Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return model_Message_Common_AccountMapNS_FaxDocumentAccount;


                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                            SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] model_Sequence_Common_ReqNotifyCounterNS_ScanDocumentCharge = new SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_ReqNotifyCounterNS_ScanDocumentCharge[i] = (SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return model_Sequence_Common_ReqNotifyCounterNS_ScanDocumentCharge;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                            MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] model_Message_Common_DevReqExtNotifyCounterNS_ScanDocumentCharge = new MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_DevReqExtNotifyCounterNS_ScanDocumentCharge[i] = (MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return model_Message_Common_DevReqExtNotifyCounterNS_ScanDocumentCharge;

                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                            SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] model_Sequence_Common_MediaInfoNS_MediaInfo = new SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_MediaInfoNS_MediaInfo[i] = (SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return model_Sequence_Common_MediaInfoNS_MediaInfo;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.MediaInfoNS.MediaInfo":
                            MessageAuthBrowser4_8Library.IF.Common.MediaInfoNS.MediaInfo[] model_Message_Common_MediaInfoNS_MediaInfo = new MessageAuthBrowser4_8Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_MediaInfoNS_MediaInfo[i] = (MessageAuthBrowser4_8Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return model_Message_Common_MediaInfoNS_MediaInfo;

                        // Last pair of cases. A model array type not listed in this switch cannot
                        // be copied; supporting one needs a case for each library.
                        case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                            SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] model_Sequence_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount = new SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Sequence_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount[i] = (SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return model_Sequence_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount;

                        case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                            MessageAuthBrowser4_8Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] model_Message_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount = new MessageAuthBrowser4_8Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                model_Message_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount[i] = (MessageAuthBrowser4_8Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return model_Message_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount;

                        #endregion

                        #endregion
                    }
                }
            }
            // Reached for a null-only list, an empty list or an unlisted type. AToB then returns
            // false and CopyTo leaves the destination unset.
            return null;
        }

        /// <summary>
        /// 取得対象のオブジェクトを取得（再帰）
        /// </summary>
        /// <param name="target">取得するオブジェクトのポイント</param>
        /// <param name="obj">取得元オブジェクト</param>
        /// <returns></returns>
        private object GetTargetObject(string target, object obj)
        {
            // 取得するオブジェクトのポイントの置き場
            ArrayList al = new ArrayList();
            // Segment 0 names the root object's type and is not looked up. So "Root.A.B" reads
            // obj.A.B, and a one-segment path returns obj itself.
            string[] str = target.Split('.');
            // al holds the chain of objects walked so far, so al[i - 1] is the owner of the
            // property named by str[i].
            al.Add(obj);

            // プロパティの取得
            for (int i = 1; i < str.Length; i++)
            {
                // プロパティを取得
                System.Reflection.PropertyInfo pi = al[i - 1].GetType().GetProperty(str[i]);
                // GetProperty finds only public properties with the exact, case-sensitive name. A
                // missing one ends the walk with null.
                if (pi == null)
                {
                    // プロパティがなければ無いのでnullを返す
                    return null;
                }

                // プロパティに値があるかを取得する
                object null_check = pi.GetValue(al[i - 1], null);
                // A null value at any step also returns null, so callers cannot tell a missing
                // property from a null one.
                if (null_check == null)
                {
                    return null;
                }

                al.Add(null_check);
            }
            // The last object added is the value at the end of the path.
            return al[al.Count - 1];
        }

        /// <summary>
        /// オブジェクトをインスタンス化 Instanceで作ったテーブルを、検索して使用
        /// </summary>
        /// <param name="typeName">オブジェクトの型名</param>
        /// <returns></returns>
        private object InstanceObject(string typeName)
        {

            // string 型と NetworkCredential 型の場合は、 new されているものを使用する
            if (typeName == "System.String")
            {
                // String has no parameterless constructor, so an empty string stands in as the new
                // instance. AToB then replaces it with the source string.
                return "";
            }
            else if (typeName == "System.Net.NetworkCredential")
            {
                // NetworkCredential is created directly, without name conversion. AToB later hands
                // over the source instance itself because its name starts with System.
                return new System.Net.NetworkCredential();
            }

            // 名前が、 MessageAuthBrowser4_8Library と同じだったら、 SequenceAuthLibrary にする。
            // 名前が、 SequenceAuthLibrary と同じだったら、 MessageAuthBrowser4_8Library にする。
            if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library"))
            {
                // A message-library type is created through Instance, using the name converted by
                // ConvertFullName. If Create returns null, AToB counts the value as not copied.
                Instance gi = new Instance();
                return gi.Create(ConvertFullName(typeName));
            }
            else
            {
                // Every other name goes to the MessageAuthBrowser4_8Library factory, both
                // SequenceAuthLibrary types and System types such as System.Int32. A two-segment
                // System name passes through ConvertFullName unchanged.
                DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.Instance gi = 
                    new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.Instance();
                return gi.Create(ConvertFullName(typeName));
            }
        }

        /// <summary>
        /// 渡されたオブジェクトを配列に分解
        /// </summary>
        /// <param name="obj">分解するオブジェクト</param>
        /// <returns></returns>
        private object[] SeparateObject(object obj)
        {
            if (obj == null)
            {
                return null;
            }

            // Arrays whose full name starts with "System.", such as System.String[] or
            // System.Object[], are cast straight to object[]. Reference-type arrays allow this
            // through array covariance.
            if (7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                return (object[])obj;
            }

            // 名前が、 MessageAuthBrowser4_8Library と同じだったら、 SequenceAuthLibrary にする。
            // 名前が、 SequenceAuthLibrary と同じだったら、 MessageAuthBrowser4_8Library にする。
            if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library"))
            {
                // Model arrays are split by a factory chosen from the library named in the type,
                // the same selection InstanceObject makes.
                Instance gi = new Instance();
                return gi.Separate(obj);
            }
            else
            {
                DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.Instance gi =
                    new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.Instance();
                return gi.Separate(obj);
            }
        }

        /// <summary>
        /// オブジェクトに値をセットして返す
        /// </summary>
        /// <param name="obj">対象のオブジェクト</param>
        /// <param name="str">対象のオブジェクトのポイント</param>
        /// <param name="Value">セットする値</param>
        /// <returns></returns>
        private bool SetValue(object obj, string[] str, object Value)
        {
            // 取得対象のポイントを作る
            ArrayList al = new ArrayList();
            // 取得開始オブジェクトを登録
            al.Add(obj);

            System.Reflection.PropertyInfo pi = null;

            // 最後のオブジェクトの設定以外のオブジェクトを取得する
            for (int i = 1; i < str.Length; i++)
            {
                // Propertyを取得
                pi = al[i - 1].GetType().GetProperty(str[i]);
                // A missing property anywhere on the path returns false before anything is
                // written.
                if (pi == null)
                {
                    return false;
                }

                // On the final segment the value is assigned to the last owner collected in al;
                // earlier segments only navigate. For "Root.A.B", A is read from obj and B is then
                // set on obj.A.
                if (i + 1 == str.Length)
                {
                    // 最後の値の場合は、値をセットする
                    pi.SetValue(al[al.Count - 1], Value, null);//値をセット
                }
                else
                {
                    // An intermediate null stops the write with false rather than creating the
                    // missing object, so the destination's parent objects must already exist.
                    object null_check = pi.GetValue(al[i - 1], null);
                    if (null_check == null)
                    {
                        return false;
                    }
                    al.Add(null_check);
                }

            }
            // A path with only the root segment skips the loop and returns true without writing
            // anything.
            return true;
        }

        /// <summary>
        /// プロパティからプロパティに値をコピー
        /// </summary>
        /// <param name="bTo">false:input to output true:output to input</param>
        /// <param name="table">対象のポイントの配列</param>
        /// <param name="input">入力側オブジェクト</param>
        /// <param name="output">出力側オブジェクト</param>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            // Both objects must exist because every path is walked on them, so a null argument
            // throws before any row is processed.
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            // プロパティのポイントの置き場
            int in_out = 0;
            int out_in = 0;
            // bTo picks the table columns. With false, the input is read at column 0 and the
            // output written at column 1; with true, the columns are reversed. The input is always
            // the side read and the output the side written.
            if (bTo)
            {
                in_out = 1;
            }
            else
            {
                out_in = 1;
            }

            // 対象のポイント名分ループ
            for (int i = 0; i < table.Length / 2; i++)
            {
                // コピー元オブジェクトを取得
                object pObjA = GetTargetObject(table[i, in_out], input);
                // table.Length counts every cell, so halving it gives the row count only for a
                // two-column table: a 3-by-2 table has Length 6 and loops 3 times. A row applies
                // only when the output's short type name equals the first segment of its
                // destination path, so one table can serve several root types. If AToB fails, for
                // example on a null source, the destination is untouched; SetValue's result is not
                // checked.
                object pObjB = null;

                // 入力側のオブジェクトの名前と出力側のオブジェクトの名前が同じ物のみがTrue
                if (output.GetType().Name == table[i, out_in].Split('.')[0])
                {

                    // コピー先オブジェクトを取得
                    pObjB = GetTargetObject(table[i, out_in], output);

                    // コピー開始
                    if (AToB(pObjA, ref pObjB))
                    {
                        // コピー終了後 pObjBのコピー先オブジェクトに値をセット
                        SetValue(output, table[i, out_in].Split('.'), pObjB);
                    }
                }
            }
        }

        /// <summary>
        /// AのプロパティからBのプロパティに再帰でコピー
        /// </summary>
        /// <param name="objA">コピー元オブジェクト</param>
        /// <param name="objB">コピー先オブジェクト</param>
        /// <returns></returns>
        public bool AToB(object objA, ref object objB)
        {
            // A null source counts as not copied, and objB is left as the caller passed it.
            if (objA == null)
            {
                return false;
            }

            // Arrays are converted element by element, so each element becomes the other library's
            // type before the typed array is rebuilt.
            if (objA.GetType().IsArray)
            {
                ArrayList al = new ArrayList();

                // 配列なので、配列を分解、配列 al に一個一個入れて配列に変換して返す
                object[] divObjA = SeparateObject(objA);
                // The elements come from SeparateObject in source order, and al receives one entry
                // per element.
                foreach (object o in divObjA)
                {
                    object divObjB = null;
                    // Each element starts with a null target because AToB creates the destination
                    // instance itself.
                    if (AToB(o, ref divObjB))
                    {
                        al.Add(divObjB);
                    }
                    else
                    {
                        // A failed element becomes null rather than being dropped, so the rebuilt
                        // array keeps the source's length and order.
                        al.Add(null);
                    }
                }
                // The element type comes from the first non-null converted element. If no element
                // converted, or its type is not listed in ToArrayObject, the whole array counts as
                // not copied.
                objB = ToArrayObject(al);
                if (objB == null)
                {
                    return false;
                }
                // objB now holds a newly built array, not the one the caller passed in.
                return true;
            }
            else
            {
                // コピー先のインスタンス作成
                objB = InstanceObject(objA.GetType().FullName);

                // コピー先のインスタンス作成に失敗
                if (objB == null)
                {
                    // A factory that returns null for the counterpart name makes this value count
                    // as not copied.
                    return false;
                }

                // 型不明のためそのままコピー以外しない。
                if (objA.GetType() == null || objB.GetType() == null)
                {
                    return false;
                }

                // objAのプロパティの配列のポイントを取得
                if (objA.GetType().Name == objB.GetType().Name)
                {
                    // Names are compared without namespaces, so a model class matches a
                    // counterpart with the same class name. Types under System. stop here and skip
                    // the property walk.
                    if (7 < objA.GetType().FullName.Length && objA.GetType().FullName.Substring(0, 7) == "System.")
                    {
                        // objAとobjBの型がプリミティヴ型であれば、値をつっこんで返る
                        objB = objA;
                        // The source object itself is handed over, so strings and
                        // NetworkCredential instances are shared with the source rather than
                        // duplicated.
                        return true;
                    }
                    // Every public property of the source is tried, and one absent from the
                    // counterpart is skipped. Nested objects and arrays go through the same
                    // recursion, so the depth of the copy follows the depth of the source.
                    foreach (System.Reflection.PropertyInfo pi in objA.GetType().GetProperties())
                    {
                        // objAのプロパティの型が一致するobjBのプロパティを探す
                        System.Reflection.PropertyInfo piobjB = objB.GetType().GetProperty(pi.Name);

                        // objBが無かった場合は、コピーをしない。
                        if (piobjB != null)
                        {
                            // The current destination value is passed in, but the recursive call
                            // replaces it with a new instance or array. If the source value is
                            // null, the call returns false and the destination property keeps its
                            // value.
                            object objB2 = piobjB.GetValue(objB, null);

                            // pi がオブジェクトだったらそのオブジェクトを再帰へ
                            if (AToB(pi.GetValue(objA, null), ref objB2))
                            {
                                // 帰ってきたら値をセットする
                                piobjB.SetValue(objB, objB2, null);
                            }
                        }
                    }
                }
            }

            // Reached after the property walk, or when the short names differ; in that case objB
            // is the fresh counterpart with nothing copied into it.
            return true;
        }
    }
}
