/*
 * Converts objects between two parallel class libraries, the sequence library and the message
 * library, by reflecting over same-named public properties. CopyTo walks a two-column table of
 * dotted property paths. For each row it reads the source value with GetTargetObject, rebuilds it
 * in the other library with AToB, and writes it back with SetValue. AToB recurses through
 * properties and array elements, creating each counterpart through InstanceObject. InstanceObject
 * gets the counterpart's type name from ConvertFullName, which swaps the library segment and looks
 * the namespace segment up in m_NameSpaceKeyList; the constructor fills that list once and nothing
 * else writes to it. Arrays are split by SeparateObject and rebuilt as typed arrays by
 * ToArrayObject, because reflection will only store a typed array in an array property.
 */
using System;
using System.Collections;
using System.Text;
using System.Reflection;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
    /// <summary>
    /// シーケンスライブラリとメッセージライブラリ間で同名のプロパティ間でのコピーを行う。
    /// </summary>
    internal class CopyValue
    {
        /// <summary>
        /// ConvertFullName compares this constant and SEQUENCE_HEADER with the third dot-separated
        /// segment of a full type name and swaps one for the other, so a type under one library
        /// maps to the same path under the other. String.Equals is exact and case-sensitive, so a
        /// name whose third segment is anything else keeps that segment unchanged.
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuth5_0Library";

        /// <summary>
        /// This must equal the sequence-side library segment exactly. If it did not,
        /// ConvertFullName would leave sequence names unswapped, and InstanceObject would pass an
        /// unconverted name to Instance.Create.
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        /// <summary>
        /// 名前空間KEYリスト
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CopyValue()
        {
            // 名前空間KEYリストの作成
            AddAppReqNameSpaceKey("UserLogout");
            // The constructor is the only place m_NameSpaceKeyList is filled. Each KeyPair holds
            // the sequence-side namespace segment as Key1 and the message-side one as Key2. For
            // example, the UserLogout call above adds ReqUserLogoutNS↔AppReqExtUserLogoutNS and
            // ResUserLogoutNS↔AppResExtUserLogoutNS. Order only matters because ConvertFullName
            // stops at the first pair that matches.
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
            // ChangeScreen is registered a second time here with identical keys. ConvertFullName
            // stops at the first matching pair, so lookups always hit the earlier ChangeScreen
            // pairs and these two are never reached.
            AddAppReqNameSpaceKey("ChangeScreen");
            AddAppReqNameSpaceKey("CloseApplication");
            AddAppReqNameSpaceKey("SetJobReceiptState");
            // Device requests map Req/Res to DevReqExt/DevResExt. For example, Authenticate gives
            // ReqAuthenticateNS↔DevReqExtAuthenticateNS and
            // ResAuthenticateNS↔DevResExtAuthenticateNS. A namespace segment with no pair here
            // keeps its name after the library segment is swapped, so a new message namespace must
            // be registered for its nested types to get the other library's namespace name.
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
            // Connect only registers the Req/Res pair. Other names that contain Connect, such as
            // ReqConfirmConnectNS, come from their own entry and are compared as whole segments,
            // not by prefix or suffix.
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
            // Device reports flow in one direction only, so AddDevRptNameSpaceKey adds a single
            // pair, for example RptJobStatusNS↔DevRptExtJobStatusNS, and no response pair.
            AddDevRptNameSpaceKey("Disconnect");
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");
            AddDevRptNameSpaceKey("LogoutNotification");
            AddDevRptNameSpaceKey("NotifySMBFBInfo");
            // This pair is what turns RptClearUserPropertiesResultNS into
            // DevRptExtClearUserPropertiesResultNS and back. It produces the two UserInformation
            // type names that ToArrayObject lists in its last cases.
            AddDevRptNameSpaceKey("ClearUserPropertiesResult");

            // シーケンス：DeviceInfoNS <-(応答)-> メッセージ：AppResExtGetDeviceInfoNS
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }

        /// <summary>
        /// 名前空間の先頭を置き換える。(シーケンスライブラリ <-> メッセージライブラリ)
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private String ConvertFullName(String s)
        {
            // 全体名で分割する
            String[] a = s.Split('.');

            //シーケンス<-->メッセージの先頭を置き換える。
            if (3 < a.Length)
            {
                // Segment index 2 is the library segment. For example,
                // …SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination splits into six parts
                // with a[2] equal to "SequenceAuthLibrary". The 3 < Length guard means names of
                // fewer than four parts, such as "System.String" or
                // "System.Net.NetworkCredential", are returned unchanged.
                if (a[2].Equals(MESSAGE_HEADER))
                {
                    // The swap is symmetric, so the same method converts in both directions. Which
                    // way it goes depends only on which library the incoming name belongs to.
                    a[2] = SEQUENCE_HEADER;
                }
                else if (a[2].Equals(SEQUENCE_HEADER))
                {
                    a[2] = MESSAGE_HEADER;
                }
            }

            // 名前空間の置き換え
            if (5 < a.Length)
            {
                // 5 < Length requires at least six parts, so a[4] is the namespace under IF and
                // a[5] the type. In a five-part name a[4] is the type itself and is not looked up.
                // Each pair is tested in list order against both columns. For example,
                // "ReqNotifyCounterNS" equals Key1 of the NotifyCounter request pair and becomes
                // "DevReqExtNotifyCounterNS", while "DevReqExtNotifyCounterNS" matches Key2 and
                // maps back. Segments such as "Common" or "StatusInfoNS" match no pair and stay as
                // they are.
                foreach (KeyPair k in m_NameSpaceKeyList)
                {
                    if (k.Key1.Equals(a[4]))
                    {
                        a[4] = k.Key2;
                        // Breaking keeps the first pair that matches either column, so a later
                        // duplicate or overlapping pair cannot override it.
                        break;
                    }
                    else if (k.Key2.Equals(a[4]))
                    {
                        // The reverse direction is reached when a[4] is a message-side name. For
                        // example, "AppResExtGetDeviceInfoNS" becomes "DeviceInfoNS" through the
                        // extra pair the constructor adds last.
                        a[4] = k.Key1;
                        break;
                    }
                }
            }

            // 結合する。
            StringBuilder sb = new StringBuilder();
            // Rejoining with "." restores the dotted layout. The worked example ends as
            // …MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.Destination, one of the type
            // names ToArrayObject has a case for.
            for (int i = 0; i < a.Length; i++)
            {
                if (0 != i)
                {
                    sb.Append(".");
                }
                sb.Append(a[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// アプリケーションリクエストメソッドの「名前空間キーリスト」をリストに追加する
        /// </summary>
        /// <param name="name">登録する名前空間の名称</param>
        private void AddAppReqNameSpaceKey(string name)
        {
            // Application requests and their responses share one base name, so a single call
            // registers both pairs: Req↔AppReqExt and Res↔AppResExt, each wrapped in the same name
            // and the "NS" suffix.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        ///  デバイスリクエストメソッドの「名前空間キーリスト」をリストに追加する
        /// </summary>
        /// <param name="name">登録する名前空間の名称</param>
        private void AddDevReqNameSpaceKey(string name)
        {
            // The same shape as AddAppReqNameSpaceKey but with DevReqExt and DevResExt on the
            // message side, so the sequence side cannot tell application and device messages apart
            // by prefix. Only the message-side name differs.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        ///  デバイスリポートメソッドの「名前空間キーリスト」をリストに追加する
        /// </summary>
        /// <param name="name">登録する名前空間の名称</param>
        private void AddDevRptNameSpaceKey(string name)
        {
            // Reports get one pair only, so a name such as "ResJobStatusNS" has no pair and is
            // never translated.
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        /// <summary>
        /// ArrayListから配列オブジェクトに変換する。
        /// </summary>
        /// <param name="ar">ArrayList</param>
        /// <returns>配列オブジェクト</returns>
        private Object ToArrayObject(ArrayList ar)
        {
            // A null list yields null, and AToB treats a null result as failure, leaving the
            // destination property as it was.
            if (ar == null)
            {
                return null;
            }
            // 配列の型を調べる
            if (0 < ar.Count)
            {
                // The element type of the new array is taken from the first non-null entry. For
                // example, [null, Selection, Selection] picks Selection and the result keeps the
                // null at index 0. An all-null list gives no type to work from, so null is
                // returned.
                Object o = null;
                for (int index = 0; index < ar.Count; index++)
                {
                    if (ar[index] != null)
                    {
                        o = ar[index];
                        break;
                    }
                }
                if (o == null)
                {
                    return null;
                }

                // A strongly typed array is built because PropertyInfo.SetValue only accepts a
                // value assignable to the property's declared type, and an object[] would not fit
                // a Selection[] property. Each concrete class from both libraries needs its own
                // case, matched by full name. A type with no case falls through to null. Elements
                // are cast one by one, so every non-null entry must have the same type as the
                // first.
                switch (o.GetType().FullName)
                {
                    case "System.String":
                        {
                            string[] array = new string[ar.Count];
                            // Each case copies by index, and casting null to a reference type is
                            // allowed. The result therefore has the same length and order as the
                            // list, nulls included.
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (string)ar[i];
                            }
                            return array;
                        }
                    // Most cases come in pairs, one per library, because AToB converts in both
                    // directions. A new list type needs a case for its sequence-side name and one
                    // for its message-side name.
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ControlNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ControlNS.Selection[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ControlNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ControlNS.Selection)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.LinkButtonNS.LinkButton":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.LinkButtonNS.LinkButton[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.SelectionDataNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.SelectionDataNS.Selection[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ValueListListNS.ValueList":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ValueListListNS.ValueList[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return array;
                        }
                    // StatusErrorInfo lives under IF.StatusInfoNS rather than IF.Common. Since
                    // StatusInfoNS has no pair, ConvertFullName only swaps the library segment,
                    // and the counterpart keeps the same namespace name.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ControlNS.Control":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ControlNS.Control[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ControlNS.Control[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ControlNS.Control)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.StatusInfoNS.StatusErrorInfo[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.Queue[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.Operation[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ShortCutListNS.ShortCut":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ShortCutListNS.ShortCut[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.DocumentChargeListNS.DocumentCharge[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            }
                            return array;
                        }
                    // NotifyCounter list types sit in per-message namespaces whose names differ
                    // between libraries: ReqNotifyCounterNS on one side, DevReqExtNotifyCounterNS
                    // on the other. These case strings must stay consistent with the names the
                    // constructor's pairs produce.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.Destination":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.Destination[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                            }
                            return array;
                        }
                    // ResGetDataNS and DevResExtGetDataNS come from the GetData device-request
                    // pair. A MessageButton array converted in either direction lands in one of
                    // these two cases.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetDataNS.MessageButton":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetDataNS.MessageButton[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AccountMapNS.ScanDocumentAccount[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.DocumentAccountListNS.DocumentAccount[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.MediaInfoNS.MediaInfo[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AccountMapNS.FaxMap":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AccountMapNS.FaxMap[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AccountMapNS.FaxDocumentAccount[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return array;
                        }
                    // These two User cases rely on the ClearUserProperties application-request
                    // pair. The GetUserProperties cases below rely on the GetUserProperties pairs
                    // in the same way.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtClearUserPropertiesNS.User":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtClearUserPropertiesNS.User[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtClearUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtClearUserPropertiesNS.User)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtGetUserPropertiesNS.User":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtGetUserPropertiesNS.User[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtGetUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtGetUserPropertiesNS.User)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation[] array = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation)ar[i];
                            }
                            return array;
                        }
                    case "DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation[] array = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                array[i] = (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation)ar[i];
                            }
                            return array;
                        }
                }
            }
            // Reached for an empty list, or when the first non-null element's type has no case.
            // AToB turns this null into a false return.
            return null;
        }

        /// <summary>
        /// 指定プロパティのオブジェクトを取得する。
        /// </summary>
        /// <param name="target">オブジェクトのプロパティ名（プロパティの階層分は[.]で区切られる。)</param>
        /// <param name="obj">指定オブジェクト</param>
        /// <returns>指定プロパティのオブジェクト</returns>
        private object GetTargetObject(string target, Object obj)
        {
            // param records the chain of objects visited. Entry i holds the value reached after i
            // property steps, so param[i - 1] is always the owner of the property named by
            // pname[i].
            ArrayList param = new ArrayList();

            // プロパティ階層で分割する
            String[] pname = target.Split('.');

            param.Add(obj);
            // The loop starts at 1 because the first segment names the root object's type, not a
            // property. For example, "Foo.Header.Id" reads obj.Header and then Header.Id. A
            // one-segment target returns obj itself.
            for (int i = 1; i < pname.Length; i++)
            {
                // Type.GetProperty(string) finds public properties only and matches the name
                // exactly, including case.
                PropertyInfo p = param[i - 1].GetType().GetProperty(pname[i]);
                if (p == null)
                {
                    // A property that cannot be found and a null value along the way both give
                    // null. AToB returns false for null, so CopyTo skips that row.
                    return null;
                }

                Object o = p.GetValue(param[i - 1], null);
                if (o == null)
                {
                    return null;
                }
                param.Add(o);
            }
            return param[param.Count - 1];
        }

        /// <summary>
        /// オブジェクトを生成する。
        /// </summary>
        /// <param name="typeName">オブジェクトのタイプ</param>
        /// <returns>生成されたオブジェクト</returns>
        private Object InstanceObject(string typeName)
        {
            // An empty string is returned because AToB only compares its type Name with the
            // source's before replacing it with the source string itself.
            if (typeName == "System.String")
            {
                return "";
            }
            else if (typeName == "System.Net.NetworkCredential")
            {
                // The new NetworkCredential only passes AToB's name check. AToB then assigns the
                // source credential object itself, because its full name starts with "System.".
                return new System.Net.NetworkCredential();
            }
            else if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth5_0Library"))
            {
                // A message-library name is converted to its sequence-library counterpart and
                // created by the Instance type resolved in this namespace. The else branch goes
                // the other way through the message library's Instance. The test is a substring
                // search, so any name containing the message-library namespace takes this branch.
                Instance instance = new Instance();
                return instance.Create(ConvertFullName(typeName));
            }
            else 
            {
                DRADEVIO.OpenAPISDK.MessageAuth5_0Library.Instance instance = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.Instance();
                // Sequence-library names and any other name not containing the message-library
                // namespace arrive here after ConvertFullName. For a name of fewer than four
                // parts, ConvertFullName returns it unchanged.
                return instance.Create(ConvertFullName(typeName));
            }
        }

        /// <summary>
        /// オブジェクトが値を持つ場合、その値を取り出して配列化させ返す。
        /// プロパティを持つ場合は、配列化させずに返す。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private Object[] SeparateObject(Object obj)
        {
            // AToB only calls this for arrays, after rejecting null, so this branch does not arise
            // from that caller.
            if (obj == null)
            {
                return null;
            }
            // Arrays whose type is a platform type, such as System.String[] or System.Object[],
            // are cast straight to Object[]; a string array fits through array covariance. The
            // length test keeps Substring(0, 7) within the name.
            if (7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                return (Object[])obj;
            }
            else if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth5_0Library"))
            {
                // Arrays of library types are split by that library's own Instance.Separate. The
                // library is chosen by the same namespace-substring test InstanceObject uses, so
                // both methods pick the same side.
                Instance instance = new Instance();
                return instance.Separate(obj);
            }
            else
            {
                DRADEVIO.OpenAPISDK.MessageAuth5_0Library.Instance instance = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.Instance();
                return instance.Separate(obj);
            }
        }

        /// <summary>
        /// オブジェクトのプロパティ値を更新する
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="str"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private Boolean SetValue(Object obj, String[] str, Object Value)
        {
            // SetValue walks the same path layout as GetTargetObject: str[0] is the root type
            // name, and each later segment is a property on the object before it.
            ArrayList param = new ArrayList();
            param.Add(obj);

            PropertyInfo p = null;
            // Intermediate objects are read, never created; if one is null, false is returned.
            for (int i = 1; i < str.Length; i++)
            {
                p = param[i - 1].GetType().GetProperty(str[i]);

                if (p == null)
                {
                    return false;
                }

                // On the last segment the property is written on the deepest object reached.
                // param[param.Count - 1] is the same object as param[i - 1] here, because one
                // entry is added per step. For example, {"Foo","Header","Id"} reads obj.Header and
                // then sets Header.Id to Value.
                if (i + 1 == str.Length)
                {
                    // PropertyInfo.SetValue requires Value to be assignable to the property type.
                    // This is why AToB supplies counterpart instances and typed arrays instead of
                    // the source objects.
                    p.SetValue(param[param.Count - 1], Value, null);
                }
                else
                {
                    Object o = p.GetValue(param[i - 1], null);
                    if (o == null)
                    {
                        return false;
                    }
                    param.Add(o);
                }
            }
            // True is also returned for a one-segment path, where the loop body never runs and
            // nothing is set. CopyTo ignores this result either way.
            return true;
        }

        /// <summary>
        /// 同名のプロパティにコピーする
        /// </summary>
        /// <param name="bTo"></param>
        /// <param name="table"></param>
        /// <param name="input"></param>
        /// <param name="output"></param>
        public void CopyTo(Boolean bTo, String[,] table, Object input, Object output)
        {
            // Only null arguments throw. A property that cannot be found, a null along a path, or
            // a value that cannot be converted all skip that row silently.
            if (input == null)
            {
                throw new System.ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new System.ArgumentNullException("output");
            }

            // ターゲット名のインデックスを設定する。
            int from = 0;
            int to = 0;
            // bTo selects which column is the source. True reads column 1 and writes column 0;
            // false reads column 0 and writes column 1. One table therefore serves both conversion
            // directions.
            if (bTo)
            {
                from = 1;
            }
            else
            {
                to = 1;
            }

            // table.Length counts every element of the two-dimensional array, so Length / 2 is the
            // row count only when the table has exactly two columns. For example, a 5×2 table has
            // Length 10 and gives five iterations.
            for (int i = 0; i < table.Length / 2; i++)
            {
                // Only the destination path's root name is checked against its object. The source
                // path's first segment is skipped by GetTargetObject and never compared with
                // input's type.
                Object objFrom = GetTargetObject(table[i, from], input);
                Object objTo = null;

                // A row is used only when the destination path's first segment equals output's
                // short class name (Type.Name, without namespace). A destination
                // "ResFoo.Body.Value" applies only if output is a ResFoo. This lets one table hold
                // rows for several classes, and rows for other classes are skipped.
                if (output.GetType().Name == table[i, to].Split('.')[0])
                {
                    // The current destination value is fetched and passed by reference, but AToB
                    // assigns objB before ever reading it. The old value is therefore replaced by
                    // a newly built object, not merged into it.
                    objTo = GetTargetObject(table[i, to], output);
                    // If AToB returns false, the destination keeps its old value. This happens for
                    // a null source, an empty or untyped array, or no counterpart instance.
                    if (AToB(objFrom, ref objTo))
                    {
                        // The destination path is split again so SetValue walks from output's root
                        // to the parent of the final property.
                        SetValue(output, table[i, to].Split('.'), objTo);
                    }
                }
            }
        }

        /// <summary>
        /// A クラスのオブジェクトを B のオブジェクトに代入する。
        /// </summary>
        /// <param name="objA"></param>
        /// <param name="objB"></param>
        /// <returns></returns>
        public bool AToB(Object objA, ref Object objB)
        {
            // A null source ends the recursion. False means "leave the target alone" both here in
            // the array loop and in the property loop below.
            if (objA == null)
            {
                return false;
            }

            // 配列の値を代入
            if (objA.GetType().IsArray)
            {
                // Arrays are handled before InstanceObject, so an array type name never reaches
                // Instance.Create. The array is split into elements and rebuilt instead.
                ArrayList array = new ArrayList();
                Object[] obj = SeparateObject(objA);
                foreach (Object o in obj)
                {
                    object BB = null;
                    // Each element is converted recursively, and a failed element becomes null so
                    // positions line up with the source. A source of three items whose second is
                    // null gives [x, null, z].
                    if (AToB(o, ref BB))
                    {
                        array.Add(BB);
                    }
                    else
                    {
                        array.Add(null);
                    }
                }
                // ToArrayObject takes the array type from the first converted element. An empty
                // source array, or one where every element failed, yields null, so this returns
                // false and the destination stays as it was.
                objB = ToArrayObject(array);
                if (objB == null)
                {
                    return false;
                }
                return true;
            }

            // 値を代入する。
            objB = InstanceObject(objA.GetType().FullName);
            // objB is now a new counterpart of objA's type in the other library, named through
            // ConvertFullName. Whatever the caller passed in has been discarded.
            if (objB == null)
            {
                return false;
            }

            if (objA.GetType() == null || objB.GetType() == null)
            {
                return false;
            }

            // Properties are copied only when both classes have the same short name, such as a
            // message-side Selection and a sequence-side Selection. If the names differ, the fresh
            // instance is returned with true and none of objA's values.
            if (objA.GetType().Name == objB.GetType().Name)
            {
                // String値はそのままコピー
                if (7 < objA.GetType().FullName.Length)
                {
                    // Any type whose full name begins with "System." is shared, not copied. A
                    // string is immutable, but a NetworkCredential source ends up referenced from
                    // both the source and the target.
                    if (objA.GetType().FullName.Substring(0, 7) == "System.")
                    {
                        objB = objA;
                        return true;
                    }
                }

                // メンバー型が同じもののみ、更新する
                foreach (System.Reflection.PropertyInfo p in objA.GetType().GetProperties())
                {
                    // Target properties are looked up by name on objB's type, and a source
                    // property with no same-named target property is skipped. Values go through
                    // AToB, so nested objects and arrays are rebuilt in the target library's types
                    // at every depth.
                    PropertyInfo pInfo = objB.GetType().GetProperty(p.Name);
                    if (pInfo != null)
                    {
                        // 子要素の再帰呼び出し
                        object objBBB = pInfo.GetValue(objB, null);
                        // On success the recursive call leaves a new object in objBBB. On failure,
                        // such as a null source value, objBBB is not stored and the target
                        // property keeps whatever the new instance was created with.
                        if (AToB(p.GetValue(objA, null),  ref objBBB))
                        {
                            pInfo.SetValue(objB, objBBB, null);
                        } 
                    }
                }
            }
            // True means objB holds an object of the counterpart type, even when some of its
            // properties could not be filled.
            return true;
        }
    }
}
