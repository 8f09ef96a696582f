/*
 * Copies values between two parallel families of types: one under the MessageAuthBrowser4_1Library
 * namespace and one under SequenceAuthLibrary, whose classes share simple names but sit in
 * different namespaces. CopyTo walks a two-column table of dotted property paths and reads each
 * source value by reflection. AToB then builds a counterpart object of the other family and
 * recursively copies same-named properties into it, and SetValue stores the result at the
 * destination path. Counterpart type names come from ConvertFullName, which swaps the third
 * namespace segment and, using the key pairs filled in by the constructor, the fifth one; Instance
 * classes are then asked to create or split objects by those names. Arrays are split into
 * elements, converted one by one and rebuilt as typed arrays by ToArrayObject. m_NameSpaceKeyList
 * is filled only during construction and only read afterwards, so every conversion sees the
 * complete list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_1.Convert
{
    /// <summary>
    /// コピー処理
    /// </summary>
    internal class CopyValue
    {
        //Messageレイヤ名の分割名
        private const string MESSAGE_HEADER = "MessageAuthBrowser4_1Library";

        //Sequenceレイヤ名の分割名
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        //バージョンで変更されるネームスペースIDのリスト
        private System.Collections.ArrayList m_NameSpaceKeyList = new System.Collections.ArrayList();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CopyValue()
        {
            //Appリクエストレスポンスのキー情報を追加
            AddAppReqNameSpaceKey("UserLogout");
            // Each call here adds two pairs; "NotifyAuthenticate" yields ReqNotifyAuthenticateNS
            // with AppReqExtNotifyAuthenticateNS, and ResNotifyAuthenticateNS with
            // AppResExtNotifyAuthenticateNS. ConvertFullName stops at the first pair that matches,
            // so a name listed more than once converts exactly as if it were listed once.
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

            //Deviceリクエストレスポンスのキー情報を追加
            AddDevReqNameSpaceKey("Authenticate");
            // Device names use the DevReqExt and DevResExt forms. GetData, for example, gives
            // ResGetDataNS paired with DevResExtGetDataNS, which is the mapping that links the
            // ResGetDataNS.MessageButton and DevResExtGetDataNS.MessageButton cases in
            // ToArrayObject.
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

            //Deviceリクエスト(Reportのみ)のキー情報を追加
            AddDevRptNameSpaceKey("Disconnect");
            // Report names add a single Rpt pair each and no response pair, so JobStatus gives
            // only RptJobStatusNS paired with DevRptExtJobStatusNS.
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");

            // Added directly because it does not follow the Req, Res or Rpt prefix pattern: the
            // Sequence segment DeviceInfoNS maps to AppResExtGetDeviceInfoNS and back. Its
            // position after the helper calls does not matter for lookup, since ConvertFullName
            // scans the whole list until it finds a match.
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));

        }

        /// <summary>
        /// MessageレイヤとSequenceのレイヤのネームスペース名を変換する
        /// </summary>
        /// <param name="s">レイヤの完全名称
        /// 例）DRADEVIO.OpenAPISDK.SequenceLibrary.IFCommonLib.Format.CData;</param>
        /// <returns>変換後の完全名称</returns>
        private string ConvertFullName(string s)
        {
            // Splits the full type name on dots so single segments can be swapped. For example,
            // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton" becomes
            // "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevResExtGetDataNS.MessageButton",
            // and the reverse input gives back the first name.
            string[] vec = s.Split('.');
            // With three segments or fewer there is no namespace segment at index 2 to swap, so
            // such a name keeps its third part. A name whose third segment is neither header, such
            // as System.Net.NetworkCredential, also passes through this block unchanged.
            if (vec.Length > 3)
            {
                // The header swap works in both directions, so running ConvertFullName twice on a
                // library type name restores its third segment. The fifth segment also round-trips
                // as long as its key appears in only one pair.
                if (vec[2].Equals(MESSAGE_HEADER))
                {
                    vec[2] = SEQUENCE_HEADER;
                }
                else if (vec[2].Equals(SEQUENCE_HEADER))
                {
                    vec[2] = MESSAGE_HEADER;
                }
            }

            // At least six segments are required so that vec[4] is a namespace and not the type
            // name. In a five-segment name like
            // DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.SomeType, vec[4] is the class name itself
            // and is left alone.
            if (vec.Length > 5)
            {
                //変更される可能性のあるネームスペースを変更する
                foreach (KeyPair pair in m_NameSpaceKeyList)
                {
                    // Each pair is matched in either direction: a Sequence-style segment such as
                    // ReqNotifyCounterNS becomes DevReqExtNotifyCounterNS, and
                    // DevReqExtNotifyCounterNS becomes ReqNotifyCounterNS. A segment like Common
                    // that matches no pair is kept as is. The break after a hit stops a later pair
                    // from matching the newly written value and swapping it again.
                    if (pair.Key1.Equals(vec[4]))
                    {
                        vec[4] = pair.Key2;
                        break;
                    }
                    else if (pair.Key2.Equals(vec[4]))
                    {
                        vec[4] = pair.Key1;
                        break;
                    }
                }
            }

            // Rejoins the segments with dots; the result always has the same number of segments as
            // the input, with at most the third and fifth changed.
            StringBuilder ss = new StringBuilder();
            for (int i = 0; i < vec.Length; i++)
            {
                if (i != 0)
                {
                    ss.Append(".");
                }
                ss.Append(vec[i]);
            }

            return ss.ToString();

        }

        /// <summary>
        /// バージョンにより変更する可能性のあるアプリリクエストレスポンスのネームスペース情報追加
        /// </summary>
        private void AddAppReqNameSpaceKey(string name)
        {
            // Every application name yields a request pair and a response pair. The left key is
            // the Sequence-layer form and the right key the Message-layer form, just as
            // ReqNotifyCounterNS and DevReqExtNotifyCounterNS pair up in the ToArrayObject cases.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// バージョンにより変更する可能性のあるデバリクエストレスポンスのネームスペース情報追加
        /// </summary>
        private void AddDevReqNameSpaceKey(string name)
        {
            // Same two-pair pattern with the DevReqExt and DevResExt prefixes; NotifyCounter gives
            // ReqNotifyCounterNS with DevReqExtNotifyCounterNS, and ResNotifyCounterNS with
            // DevResExtNotifyCounterNS.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// バージョンにより変更する可能性のあるデバリクエストレポートのネームスペース情報追加
        /// </summary>
        private void AddDevRptNameSpaceKey(string name)
        {
            // Only one pair per report name is added, since report names are not given a response
            // pair here.
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));

        }

        /// <summary>
        /// ArrayListを配列変換
        /// </summary>
        /// <param name="ar">変換対象</param>
        /// <returns>配列</returns>
        private object ToArrayObject(System.Collections.ArrayList ar)
        {
            // A null list gives null, and so does an empty list, which skips the block below and
            // reaches the final return. AToB treats a null result as no conversion for the whole
            // array.
            if (ar == null)
            {
                return null;
            }
            if (0 < ar.Count)
            {
                object obj = null;
                // The element type is taken from the first non-null entry, because AToB stores
                // null for elements it could not convert. For the list [null, linkButton, null]
                // the second entry decides the array type.
                for (int i = 0; i < ar.Count; i++)
                {
                    if (ar[i] != null)
                    {
                        obj = ar[i];
                        break;
                    }
                }
                // If every entry is null there is no type to build an array of, so the result is
                // null instead of an array filled with nulls.
                if (obj == null)
                {
                    return null;
                }

                // The switch keys on the full type name and returns a strongly typed array of the
                // same length and order, with null entries kept as null. A typed array is needed
                // because it is later assigned through PropertyInfo.SetValue to properties
                // declared with that array type, which an object[] cannot be assigned to. Every
                // non-null entry is cast to the type of the first one, so a list that mixes types
                // throws InvalidCastException.
                switch (obj.GetType().FullName)
                {
                    // Strings reach here from AToB's System branch, which returns the source
                    // string itself, so this case rebuilds a string[] from the same references.
                    case "System.String":
                        string[] outStrings = new string[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            // Casting null to string is allowed, so failed or null entries carry
                            // over as null slots.
                            outStrings[i] = (string)ar[i];
                        }
                        return outStrings;
                    // Message-layer and Sequence-layer cases sit side by side because arrays are
                    // converted in both directions. The case chosen follows the type of the
                    // converted elements, so a Sequence LinkButton[] source is rebuilt here as a
                    // Message LinkButton[].
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.LinkButtonNS.LinkButton":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.LinkButtonNS.LinkButton[] outMessageIFCommonLibLinkButtonLibLinkButton_ = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibLinkButtonLibLinkButton_[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return (object)outMessageIFCommonLibLinkButtonLibLinkButton_;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.SelectionDataNS.Selection":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.SelectionDataNS.Selection[] outMessageIFCommonLibSelectionLibSelection = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibSelectionLibSelection[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return (object)outMessageIFCommonLibSelectionLibSelection;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.ValueListListNS.ValueList":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.ValueListListNS.ValueList[] outMessageIFCommonLibValueListLibValueList_ = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibValueListLibValueList_[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return (object)outMessageIFCommonLibValueListLibValueList_;


                    // Selection exists under both ControlNS and SelectionDataNS; only the full
                    // name keeps the two apart, so both must be listed separately.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] outSequenceIFCommonLibControlLibSelection = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibControlLibSelection[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                        }
                        return (object)outSequenceIFCommonLibControlLibSelection;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] outSequenceIFCommonLibLinkButtonLibLinkButton_ = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibLinkButtonLibLinkButton_[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return (object)outSequenceIFCommonLibLinkButtonLibLinkButton_;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] outSequenceIFCommonLibSelectionLibSelection = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibSelectionLibSelection[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return (object)outSequenceIFCommonLibSelectionLibSelection;
                    // StatusErrorInfo arrays have a case for each layer; the Message counterpart
                    // comes further down, and the order of cases has no effect on which one
                    // matches.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] outSequenceIFStatusInfoLibStatusErrorInfo = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFStatusInfoLibStatusErrorInfo[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return (object)outSequenceIFStatusInfoLibStatusErrorInfo;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] outSequenceIFCommonLibValueListLibValueList_ = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibValueListLibValueList_[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return (object)outSequenceIFCommonLibValueListLibValueList_;

                    // Control shares the ControlNS namespace with the Selection case above and is
                    // told apart by the last segment only.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] outSequenceIFCommonLibControlLibControl = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibControlLibControl[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                        }
                        return (object)outSequenceIFCommonLibControlLibControl;

                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.StatusInfoNS.StatusErrorInfo":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.StatusInfoNS.StatusErrorInfo[] outMessageIFStatusInfoLibStatusErrorInfo = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFStatusInfoLibStatusErrorInfo[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return (object)outMessageIFStatusInfoLibStatusErrorInfo;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] outSequenceIFCommonLibIOSettingLibAuthenticationDeviceLibAuthenticationDevice = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibIOSettingLibAuthenticationDeviceLibAuthenticationDevice[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return (object)outSequenceIFCommonLibIOSettingLibAuthenticationDeviceLibAuthenticationDevice;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] outMessageIFCommonLibIOSettingLibAuthenticationDeviceLibAuthenticationDevice = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibIOSettingLibAuthenticationDeviceLibAuthenticationDevice[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return (object)outMessageIFCommonLibIOSettingLibAuthenticationDeviceLibAuthenticationDevice;
                    // Authentication server information, like the authentication device cases just
                    // above, is listed once for each layer with identical remaining segments, so
                    // ConvertFullName changes only the third segment for these types.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] outSequenceIFCommonLibIOSettingLibAuthenticationInformationLibAuthenticationServerInformation = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibIOSettingLibAuthenticationInformationLibAuthenticationServerInformation[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return (object)outSequenceIFCommonLibIOSettingLibAuthenticationInformationLibAuthenticationServerInformation;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] outMessageIFCommonLibIOSettingLibAuthenticationInformationLibAuthenticationServerInformation = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibIOSettingLibAuthenticationInformationLibAuthenticationServerInformation[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return (object)outMessageIFCommonLibIOSettingLibAuthenticationInformationLibAuthenticationServerInformation;

                    // The print-function types InterpreterInfo, RawPortInfo, Queue, PrinterUri and
                    // Operation under PrintFunctionInformationNS each have one case per layer.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] outSequenceIFCommonLibIOSettingLibPrintFunctionInformationLibInterpreterInfo = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibIOSettingLibPrintFunctionInformationLibInterpreterInfo[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return (object)outSequenceIFCommonLibIOSettingLibPrintFunctionInformationLibInterpreterInfo;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] outMessageIFCommonLibIOSettingLibPrintFunctionInformationLibInterpreterInfo = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibIOSettingLibPrintFunctionInformationLibInterpreterInfo[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return (object)outMessageIFCommonLibIOSettingLibPrintFunctionInformationLibInterpreterInfo;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] outSequenceIFCommonLibIOSettingLibPrintFunctionInformationLibRawPortInfo = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibIOSettingLibPrintFunctionInformationLibRawPortInfo[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return (object)outSequenceIFCommonLibIOSettingLibPrintFunctionInformationLibRawPortInfo;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] outMessageIFCommonLibIOSettingLibPrintFunctionInformationLibRawPortInfo = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibIOSettingLibPrintFunctionInformationLibRawPortInfo[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return (object)outMessageIFCommonLibIOSettingLibPrintFunctionInformationLibRawPortInfo;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] outSequenceIFCommonLibIOSettingLibPrintFunctionInformationLibQueue = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibIOSettingLibPrintFunctionInformationLibQueue[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return (object)outSequenceIFCommonLibIOSettingLibPrintFunctionInformationLibQueue;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.Queue":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.Queue[] outMessageIFCommonLibIOSettingLibPrintFunctionInformationLibQueue = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibIOSettingLibPrintFunctionInformationLibQueue[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return (object)outMessageIFCommonLibIOSettingLibPrintFunctionInformationLibQueue;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] outSequenceIFCommonLibIOSettingLibPrintFunctionInformationLibPrinterUri = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibIOSettingLibPrintFunctionInformationLibPrinterUri[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return (object)outSequenceIFCommonLibIOSettingLibPrintFunctionInformationLibPrinterUri;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] outMessageIFCommonLibIOSettingLibPrintFunctionInformationLibPrinterUri = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibIOSettingLibPrintFunctionInformationLibPrinterUri[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return (object)outMessageIFCommonLibIOSettingLibPrintFunctionInformationLibPrinterUri;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] outSequenceIFCommonLibIOSettingLibPrintFunctionInformationLibOperation = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibIOSettingLibPrintFunctionInformationLibOperation[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return (object)outSequenceIFCommonLibIOSettingLibPrintFunctionInformationLibOperation;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.Operation":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.Operation[] outMessageIFCommonLibIOSettingLibPrintFunctionInformationLibOperation = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibIOSettingLibPrintFunctionInformationLibOperation[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return (object)outMessageIFCommonLibIOSettingLibPrintFunctionInformationLibOperation;


                    // ShortCut arrays follow the same allocate, cast and return steps as every
                    // other case; only the element type differs.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] outSequenceIFCommonLibShortCutLibShortCut = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibShortCutLibShortCut[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return (object)outSequenceIFCommonLibShortCutLibShortCut;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.ShortCutListNS.ShortCut":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.ShortCutListNS.ShortCut[] outMessageIFCommonLibShortCutLibShortCut = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibShortCutLibShortCut[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return (object)outMessageIFCommonLibShortCutLibShortCut;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] outSequenceIFCommonLibIOSettingLibCounterLibDocumentChargeLibDocumentCharge = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibIOSettingLibCounterLibDocumentChargeLibDocumentCharge[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return (object)outSequenceIFCommonLibIOSettingLibCounterLibDocumentChargeLibDocumentCharge;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.DocumentChargeListNS.DocumentCharge[] outMessageIFCommonLibIOSettingLibCounterLibDocumentChargeLibDocumentCharge = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibIOSettingLibCounterLibDocumentChargeLibDocumentCharge[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return (object)outMessageIFCommonLibIOSettingLibCounterLibDocumentChargeLibDocumentCharge;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] outSequenceIFCommonLibIOSettingLibCounterLibSpecialAddressAccountLibSpecialAddressAccount = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibIOSettingLibCounterLibSpecialAddressAccountLibSpecialAddressAccount[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return (object)outSequenceIFCommonLibIOSettingLibCounterLibSpecialAddressAccountLibSpecialAddressAccount;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] outMessageIFCommonLibIOSettingLibCounterLibSpecialAddressAccountLibSpecialAddressAccount = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibIOSettingLibCounterLibSpecialAddressAccountLibSpecialAddressAccount[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return (object)outMessageIFCommonLibIOSettingLibCounterLibSpecialAddressAccountLibSpecialAddressAccount;
                    // Here the two layers also differ in the fifth segment: Sequence uses
                    // ReqNotifyCounterNS and Message uses DevReqExtNotifyCounterNS, the pair
                    // registered for NotifyCounter. That mapping lets InstanceObject create
                    // elements whose full name lands in the matching case below. The same holds
                    // for Destination, FaxDocument and ScanDocumentCharge.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] outSequenceIFNotifyCounterLibSpecialScanAddressCharge = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFNotifyCounterLibSpecialScanAddressCharge[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return (object)outSequenceIFNotifyCounterLibSpecialScanAddressCharge;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] outMessageIFNotifyCounterLibSpecialScanAddressCharge = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFNotifyCounterLibSpecialScanAddressCharge[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return (object)outMessageIFNotifyCounterLibSpecialScanAddressCharge;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] outSequenceIFNotifyCounterLibDestination = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFNotifyCounterLibDestination[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                        }
                        return (object)outSequenceIFNotifyCounterLibDestination;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.Destination":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.Destination[] outMessageIFNotifyCounterLibDestination = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFNotifyCounterLibDestination[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                        }
                        return (object)outMessageIFNotifyCounterLibDestination;
                    // ResGetDataNS pairs with DevResExtGetDataNS through the GetData entry, so a
                    // MessageButton converted in either direction ends up in one of these two
                    // cases.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] outSequenceIFGetDataLibMessageButton = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFGetDataLibMessageButton[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                        }
                        return (object)outSequenceIFGetDataLibMessageButton;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevResExtGetDataNS.MessageButton":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevResExtGetDataNS.MessageButton[] outMessageIFGetDataLibMessageButton = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFGetDataLibMessageButton[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                        }
                        return (object)outMessageIFGetDataLibMessageButton;
                    // The account-map types ScanDocumentAccount, FaxMap and FaxDocumentAccount
                    // live under Common in both layers, so their names differ only in the third
                    // segment.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] outSequenceIFSetAccountMapConfigurationLibScanDocumentAccount = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFSetAccountMapConfigurationLibScanDocumentAccount[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return (object)outSequenceIFSetAccountMapConfigurationLibScanDocumentAccount;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AccountMapNS.ScanDocumentAccount[] outMessageIFSetAccountMapConfigurationLibScanDocumentAccount = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFSetAccountMapConfigurationLibScanDocumentAccount[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return (object)outMessageIFSetAccountMapConfigurationLibScanDocumentAccount;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] outSequenceIFCommonLibIOSettingLibCounterLibDocumentAccountListLibDocumentAccount = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibIOSettingLibCounterLibDocumentAccountListLibDocumentAccount[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return (object)outSequenceIFCommonLibIOSettingLibCounterLibDocumentAccountListLibDocumentAccount;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.DocumentAccountListNS.DocumentAccount[] outMessageIFCommonLibIOSettingLibCounterLibDocumentAccountListLibDocumentAccount = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibIOSettingLibCounterLibDocumentAccountListLibDocumentAccount[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return (object)outMessageIFCommonLibIOSettingLibCounterLibDocumentAccountListLibDocumentAccount;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] outSequenceIFNotifyCounterLibFaxDocument = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFNotifyCounterLibFaxDocument[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return (object)outSequenceIFNotifyCounterLibFaxDocument;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] outMessageIFNotifyCounterLibFaxDocument = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFNotifyCounterLibFaxDocument[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return (object)outMessageIFNotifyCounterLibFaxDocument;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] outSequenceIFSetAccountMapConfigurationLibFaxMap = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFSetAccountMapConfigurationLibFaxMap[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return (object)outSequenceIFSetAccountMapConfigurationLibFaxMap;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AccountMapNS.FaxMap":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AccountMapNS.FaxMap[] outMessageIFSetAccountMapConfigurationLibFaxMap = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFSetAccountMapConfigurationLibFaxMap[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return (object)outMessageIFSetAccountMapConfigurationLibFaxMap;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] outSequenceIFSetAccountMapConfigurationLibFaxDocumentAccount = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFSetAccountMapConfigurationLibFaxDocumentAccount[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return (object)outSequenceIFSetAccountMapConfigurationLibFaxDocumentAccount;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AccountMapNS.FaxDocumentAccount[] outMessageIFSetAccountMapConfigurationLibFaxDocumentAccount = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFSetAccountMapConfigurationLibFaxDocumentAccount[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return (object)outMessageIFSetAccountMapConfigurationLibFaxDocumentAccount;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] outSequenceIFNotifyCounterLibScanDocumentCharge = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFNotifyCounterLibScanDocumentCharge[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return (object)outSequenceIFNotifyCounterLibScanDocumentCharge;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] outMessageIFNotifyCounterLibScanDocumentCharge = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFNotifyCounterLibScanDocumentCharge[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return (object)outMessageIFNotifyCounterLibScanDocumentCharge;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] outSequenceIFCommonLibIOSettingLibMediaInfoLibMediaInfo = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibIOSettingLibMediaInfoLibMediaInfo[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return (object)outSequenceIFCommonLibIOSettingLibMediaInfoLibMediaInfo;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.MediaInfoNS.MediaInfo":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.MediaInfoNS.MediaInfo[] outMessageIFCommonLibIOSettingLibMediaInfoLibMediaInfo = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibIOSettingLibMediaInfoLibMediaInfo[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return (object)outMessageIFCommonLibIOSettingLibMediaInfoLibMediaInfo;
                    // General document accounts, like the document accounts above, are listed for
                    // both layers under the same Common namespace.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] outSequenceIFCommonLibIOSettingLibCounterLibGeneralDocumentAccountListLibGeneralDocumentAccount = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outSequenceIFCommonLibIOSettingLibCounterLibGeneralDocumentAccountListLibGeneralDocumentAccount[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return (object)outSequenceIFCommonLibIOSettingLibCounterLibGeneralDocumentAccountListLibGeneralDocumentAccount;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] outMessageIFCommonLibIOSettingLibCounterLibGeneralDocumentAccountListLibGeneralDocumentAccount = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            outMessageIFCommonLibIOSettingLibCounterLibGeneralDocumentAccountListLibGeneralDocumentAccount[i] = (global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return (object)outMessageIFCommonLibIOSettingLibCounterLibGeneralDocumentAccountListLibGeneralDocumentAccount;


                    // Any type not listed, including value types such as System.Int32, ends here
                    // and the method returns null. AToB then reports the array as not converted,
                    // and the destination keeps its previous value.
                    default:
                        break;
                }
            }
            // Reached for an empty list and for element types the switch does not list.
            return null;
        }

        /// <summary>
        /// プロパティから目的のオブジェクトを取得する
        /// </summary>
        /// <param name="target">対象のプロパティ名</param>
        /// <param name="obj">プロパティ値が格納しているオブジェクト</param>
        /// <returns>対象プロパティの値</returns>
        private object GetTargetObject(string target, object obj)
        {
            System.Collections.ArrayList obfList = new System.Collections.ArrayList();

            // The first path segment names the root object's type and is skipped, so walking
            // starts at segment 1. For "Source.Header.Id" the result is obj.Header.Id, and for a
            // one-segment path the loop does not run and obj itself is returned.
            string[] vec = target.Split('.');

            obfList.Add(obj);
            for (int i = 1; i < vec.Length; i++)
            {
                // obfList[i - 1] is always the object reached by the previous segment, because
                // each pass adds exactly one entry. GetProperty(string) finds only public
                // properties, and a missing one ends the walk with null instead of throwing.
                System.Reflection.PropertyInfo prop = obfList[i - 1].GetType().GetProperty(vec[i]);
                if (prop == null)
                {
                    return null;
                }
                object v = prop.GetValue(obfList[i - 1], null);
                // A null value, intermediate or final, also yields null, so callers cannot tell a
                // missing property from one that holds null.
                if (v == null)
                {
                    return null;
                }
                obfList.Add(v);
            }
            return obfList[obfList.Count - 1];

        }

        /// <summary>
        /// 型情報から、変化させたいインスタンスを作成する
        /// </summary>
        /// <param name="typeName"></param>
        /// <returns>作成したオブジェクト</returns>
        private object InstanceObject(string typeName)
        {
            // The returned string is used only for its type: AToB compares type names and then
            // hands back the source string itself.
            if (typeName == "System.String")
            {
                return "";
            }
            else if (typeName == "System.Net.NetworkCredential")
            {
                // NetworkCredential also has a full name starting with "System.", so AToB returns
                // the source credential object, not this new one; the new instance only lets the
                // type-name comparison succeed.
                return new System.Net.NetworkCredential();
            }
            else if (typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library") >= 0)
            {
                // A Message-layer name is converted to its Sequence form and passed to the
                // unqualified Instance type resolved from this namespace. The other branch
                // converts to the Message form and uses the MessageAuthBrowser4_1Library Instance,
                // so each branch requests the opposite layer. For example
                // ...MessageAuthBrowser4_1Library.IF.Common.MediaInfoNS.MediaInfo is requested
                // here as ...SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo.
                Instance obb = new Instance();
                return obb.Create(ConvertFullName(typeName));
            }
            else
            {
                // Every other name, including Sequence-layer names and System names other than the
                // two above, goes through ConvertFullName and then to the Message library's
                // Create. A name such as System.Int32 has only two segments and passes through
                // unchanged. AToB treats a null result from either Create as no conversion.
                global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.Instance obbb = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.Instance();
                return obbb.Create(ConvertFullName(typeName));
            }
        }

        /// <summary>
        /// System型のときはObject型の配列として返却する。
        /// それ以外のときはレイヤごとの変換用メソッドを使用して、分割したオブジェクトを返却する
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private object[] SeparateObject(object obj)
        {
            if (obj == null)
            {
                return null;
            }
            else if (7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                // The length check comes first because Substring(0, 7) throws on names of seven
                // characters or fewer. A reference-type System array such as string[] (full name
                // System.String[]) is returned as object[] through array covariance, so its
                // elements are the original strings. An array of a value type like int[] cannot be
                // cast this way and throws InvalidCastException.
                return (object[])obj;
            }
            else if (obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library") >= 0)
            {
                // AToB calls this method only for arrays, whose full names end in []. A
                // Message-layer array is split by the unqualified Instance and any other array by
                // the Message library's Instance, mirroring the branches of InstanceObject.
                Instance obb = new Instance();
                return obb.Separate(obj);
            }

            else
            {
                global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.Instance obbb = new global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.Instance();
                return obbb.Separate(obj);
            }
        }

        /// <summary>
        /// Walks the same dotted path as GetTargetObject, skipping the root type segment, and
        /// assigns Value to the last property of the object reached by the earlier segments. It
        /// returns false when a property is missing or an intermediate object is null, and true
        /// otherwise, including for a one-segment path where nothing is assigned. For ["Target",
        /// "Header", "Id"] it reads obj.Header and then sets Header.Id.
        /// </summary>
        private bool SetValue(object obj, string[] str, object Value)
        {
            System.Collections.ArrayList obfList = new System.Collections.ArrayList();
            obfList.Add(obj);
            PropertyInfo prop = null;
            for (int i = 1; i < str.Length; i++)
            {
                prop = obfList[i - 1].GetType().GetProperty(str[i]);
                if (prop == null)
                {
                    return false;
                }
                // On the last segment the value is written to the most recently reached object,
                // which is the same entry as obfList[i - 1]. A value whose type the property
                // cannot accept makes PropertyInfo.SetValue throw.
                if (i + 1 == str.Length)
                {
                    prop.SetValue(obfList[obfList.Count - 1], Value, null);
                }
                else
                {
                    // Intermediate objects are only read, never created, so a null link on the way
                    // stops the write and returns false with nothing changed.
                    object v = prop.GetValue(obfList[i - 1], null);
                    if (v == null)
                    {
                        return false;
                    }
                    obfList.Add(v);
                }
            }
            return true;
        }
        /// <summary>
        /// 変換する値をテーブルを用いて行う。
        /// </summary>
        /// <param name="bTo">false:Msg→Inf、true:Inf→Msg</param>
        /// <param name="table">テーブル</param>
        /// <param name="input">入力オブジェクト</param>
        /// <param name="output">変換対象オブジェクト</param>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {

            // Both objects must exist before any row is processed. The table is not checked here;
            // a null table throws NullReferenceException when its Length is read.
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            //0=Msg、1=Inf
            int srcKey = 0;
            int dstKey = 0;

            // Exactly one of the two keys becomes 1, so the source and destination always read
            // different columns of the same row.
            if (bTo)
            {
                srcKey = 1;
            }
            else
            {
                dstKey = 1;
            }

            // Length of a two-dimensional array counts every cell, so with two columns Length / 2
            // is the row count: a 5 by 2 table has Length 10 and yields rows 0 to 4. The table
            // must have exactly two columns; with three, Length / 2 would run past the last row.
            for (int i = 0; i < (table.Length / 2); i++)
            {
                // A source path that cannot be followed gives null here, AToB then returns false,
                // and the row writes nothing.
                object objA = GetTargetObject(table[i, srcKey], input);
                object objB = null;

                // A row whose destination path starts with a name other than the output object's
                // simple type name is skipped, which lets one table hold rows for several output
                // types. The source path's first segment is not compared with the input's type.
                if (output.GetType().Name == table[i, dstKey].Split('.')[0])
                {
                    // The current destination value is fetched and passed by reference. Only when
                    // AToB returns true is the new value written back through SetValue, and
                    // SetValue's own result is ignored.
                    objB = GetTargetObject(table[i, dstKey], output);
                    if (AToB(objA, ref objB))
                    {
                        SetValue(output, table[i, dstKey].Split('.'), objB);
                    }
                }
            }
        }

        /// <summary>
        /// Aのオブジェクトをもとに、プロパティがBのオブジェクトクラスになるように変換する
        /// </summary>
        /// <param name="objA">変換対象元<br></br></param>
        /// <param name="objB">変換後オブジェクト（過去データ）</param>
        /// <returns>true:変換あり
        /// false:変換なし</returns>
        public bool AToB(object objA, ref object objB)
        {
            // A null source gives false and leaves objB untouched, so the caller keeps whatever it
            // had.
            if (objA == null)
            {
                return false;
            }
            else if (objA.GetType().IsArray)
            {
                // Arrays are split into elements, and each element is converted on its own
                // starting from null. An element that fails to convert stays as a null slot so
                // positions match the source; a three-element array whose middle item is null
                // produces a result with null in the middle.
                global::System.Collections.ArrayList ar = new global::System.Collections.ArrayList();
                object[] param = SeparateObject(objA);
                foreach (object item in param)
                {
                    object newObj = null;
                    if (AToB(item, ref newObj))
                    {
                        ar.Add(newObj);
                    }
                    else
                    {
                        ar.Add(null);
                    }
                }
                // The rebuilt array replaces objB whatever it held. When ToArrayObject cannot
                // determine the element type or does not list it, objB is null and the method
                // returns false; callers use objB only when the result is true.
                objB = ToArrayObject(ar);
                if (objB == null)
                {
                    return false;
                }

                return true;
            }

            // A new object of the counterpart type is created from the source's full name. The
            // value passed in through objB is not read on this path, so existing destination data
            // is replaced rather than merged.
            objB = InstanceObject(objA.GetType().FullName);
            // No creatable counterpart means no conversion, and the caller leaves its destination
            // as it was.
            if (objB == null)
            {
                return false;
            }
            else if (objA.GetType() == null || objB.GetType() == null)
            {
                return false;
            }
            else if (objA.GetType().Name == objB.GetType().Name)
            {
                // System types are not copied property by property; the source object itself
                // becomes the result. For the string "abc", InstanceObject returns a string, both
                // simple names are String, and objB ends up as the same "abc" reference.
                if (7 < objA.GetType().FullName.Length && objA.GetType().FullName.Substring(0, 7) == "System.")
                {
                    objB = objA;
                    return true;
                }

                // Each public property of the source is matched by name on the new object, and a
                // property present on only one side is ignored. Each value recurses through AToB
                // with the destination property's current value as the ref argument, and is
                // written only when that call returns true. A null source property therefore
                // leaves the new object's default in place.
                foreach (PropertyInfo param in objA.GetType().GetProperties())
                {
                    PropertyInfo prop = objB.GetType().GetProperty(param.Name);
                    if (prop != null)
                    {
                        object obj = prop.GetValue(objB, null);
                        if (AToB(param.GetValue(objA, null), ref obj))
                        {
                            prop.SetValue(objB, obj, null);
                        }
                    }
                }
            }

            // Also reached when the simple names differ; in that case objB is the new instance
            // with none of the source's values copied in.
            return true;
        }
    }

}
