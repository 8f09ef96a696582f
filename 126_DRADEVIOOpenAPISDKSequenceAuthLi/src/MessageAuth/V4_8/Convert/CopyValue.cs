/*
 * Converts message objects between two parallel class libraries, MessageAuth4_8Library and
 * SequenceAuthLibrary, whose types share short names and property names but sit under differently
 * named namespace segments. CopyTo walks a two-column table of dotted property paths, reads each
 * source value from the input by reflection, rebuilds it as the counterpart type through AToB and
 * writes it into the output along the other path. AToB recurses over properties and array
 * elements, creating every target object by mapping the source type's full name with
 * ConvertFullName and asking a library Instance factory for it; arrays are rebuilt by
 * ToArrayObject from its fixed list of element types. The only instance state is the namespace key
 * list, filled once in the constructor and then read by ConvertFullName each time an object is
 * created.
 */
using System;
using System.Net;
using System.Text;
using System.Reflection;
using System.Collections;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    /// <summary>
    /// プロパティ内容を再帰コピーする
    /// For 4.8
    /// </summary>
    internal class CopyValue
    {
        #region プロパティ

        /// <summary>
        /// The two library segment names that ConvertFullName swaps at segment 2 of a dotted type
        /// name, compared with Equals, so spelling and case must match exactly; a name carrying
        /// neither keeps its segment 2.
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuth4_8Library";
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";
        // 名前空間変換キーリスト
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        #endregion

        #region publicメソッド

        /// <summary>
        /// 相手のオブジェクトにコピー
        /// </summary>
        /// <param name="bTo">変換方向
        /// bTo=true:Alpha→Beta
        /// bTo=false:Beta→Alpha
        /// </param>
        /// <param name="table">コピー対象変数名
        /// </param>
        /// <param name="input">入力オブジェクト</param>
        /// <param name="output">出力オブジェクト</param>
        public void CopyTo(bool bTo,
                           string[,] table,
                           object input,
                           object output)
        {
            // Both objects are required; table itself is not checked, so a null table fails with a
            // NullReferenceException at table.Length.
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            // Chooses which column holds the source path and which the target: bTo true reads
            // column 1 and writes column 0, bTo false reads column 0 and writes column 1.
            int iFrom = 0;
            int iTo = 0;
            if (bTo)
            {
                iFrom = 1;
            }
            else
            {
                iTo = 1;
            }

            // table.Length counts every cell, so with two columns Length / 2 is the row count; a
            // table of 5 rows gives 10 / 2 = 5 iterations. The table must have exactly two columns
            // for this to match its rows.
            for (int i = 0; i < table.Length / 2; i++)
            {
                // GetTargetObject skips the first segment of the source path, so that segment is
                // never checked against the input's type; a missing property or a null link along
                // the path yields null, which AToB turns into no copy.
                object objFrom = GetTargetObject(table[i, iFrom], input);
                object objTo = null;
                // The first segment of the target path must equal the output's short type name,
                // without namespace, for example Destination; rows whose target root names any
                // other type are skipped without error.
                if (output.GetType().Name == table[i, iTo].Split('.')[0])
                {
                    // The value found here is passed by reference, but AToB overwrites objB before
                    // reading it, so the output receives a newly built object, or for System types
                    // the source reference itself, never an update of this value.
                    objTo = GetTargetObject(table[i, iTo], output);
                    if (AToB(objFrom, ref objTo))
                    {
                        // The full target path is walked again from the output's root; SetValue
                        // gives up without writing if an intermediate property is missing or null.
                        SetValue(output, table[i, iTo].Split('.'), objTo);
                    }
                }
            }
        }

        /// <summary>
        /// オブジェクトを再帰的にコピー(AからBへ)
        /// </summary>
        /// <param name="objA">コピー元</param>
        /// <param name="objB">コピー先</param>
        /// <returns>コピー実施有無</returns>
        public bool AToB(object objA, ref object objB)
        {
            // A null source means nothing to copy: objB is left untouched and callers skip their
            // assignment, so the target keeps its existing value.
            if (objA == null)
            {
                return false;
            }

            // コピー対象が配列の場合
            if (objA.GetType().IsArray)
            {
                // 配列の要素を再帰的に処理する
                ArrayList alb = new ArrayList();
                // SeparateObject yields the elements as object[]: System arrays such as string[]
                // are cast directly, other arrays are split by a library Instance factory.
                object[] a = this.SeparateObject(objA);
                foreach (object o1 in a)
                {
                    object obj1 = null;
                    // Each element is converted on its own with a fresh null target; a null or
                    // failed element is stored as null so indices in the rebuilt array match the
                    // source, for example {a, null, c} becomes {a', null, c'}.
                    if (this.AToB(o1, ref obj1))
                    {
                        alb.Add(obj1);
                    }
                    else
                    {
                        alb.Add(null);
                    }
                }
                // ToArrayObject picks the typed array from the first non-null converted element;
                // an empty array, an all-null array or an element type it does not list yields
                // null, so this call reports no copy and the target property is not assigned.
                objB = this.ToArrayObject(alb);
                if (objB == null)
                {
                    return false;
                }
                return true;
            }
            // 配列ではない
            else
            {
                // Builds an empty counterpart of the source type: InstanceObject maps the name
                // through ConvertFullName and creates it, so a SequenceAuthLibrary
                // ReqNotifyCounterNS.Destination asks for MessageAuth4_8Library's
                // DevReqExtNotifyCounterNS.Destination. If nothing can be created the copy fails
                // here.
                objB = this.InstanceObject(objA.GetType().FullName);
                if (objB == null)
                {
                    return false;
                }

                if (objA.GetType() == null || objB.GetType() == null)
                {
                    return false;
                }

                // Only types whose short names agree are filled in; when the counterpart's short
                // name differs, the new empty instance is still returned as a successful copy with
                // no properties set.
                if (objA.GetType().Name == objB.GetType().Name)
                {
                    // プリミティブ型
                    if (7 < objA.GetType().FullName.Length
                        && objA.GetType().FullName.Substring(0, 7) == "System.")
                    {
                        // Types under System. are not rebuilt: the target takes the same reference
                        // as the source. The length test keeps Substring in range; System.String
                        // has 13 characters and passes. NetworkCredential lands here too, because
                        // InstanceObject's new instance has the same short name, so the credential
                        // object is shared.
                        objB = objA;
                        return true;
                    }
                    else
                    {
                        // プロパティ内容をコピーする
                        foreach (PropertyInfo piA in
                                                    objA.GetType().GetProperties())
                        {
                            // Properties are matched by name only across all public properties of
                            // A's runtime type; a name B lacks is skipped and B keeps whatever its
                            // new instance holds.
                            PropertyInfo piB =
                                    objB.GetType().GetProperty(piA.Name);
                            if (piB != null)
                            {
                                // B's current value is passed in, but AToB replaces it with a
                                // freshly built object, so nested objects are rebuilt from A
                                // rather than merged into B's.
                                object objPropertyB = piB.GetValue(objB, null);
                                // Recurses on A's property value; a null value or a failed
                                // conversion returns false and B's property is not assigned.
                                if (this.AToB(piA.GetValue(objA, null),
                                                                ref objPropertyB))
                                {
                                    // PropertyInfo.SetValue needs a setter on B's property and a
                                    // value of a type it accepts, which here is the counterpart
                                    // type built by the recursion; otherwise reflection throws.
                                    piB.SetValue(objB, objPropertyB, null);
                                }
                            }
                        }
                    }
                }
                // Reached both for filled same-name types and for mismatched names, so any
                // non-null source whose counterpart could be created reports a copy.
                return true;
            }
        }

        #endregion

        #region contructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CopyValue()
        {
            // アプリケーションからのprotocol
            AddAppReqNameSpaceKey("UserLogout");
            // Each call adds namespace segment pairs to m_NameSpaceKeyList for ConvertFullName;
            // NotifyAuthenticate, for example, gives ReqNotifyAuthenticateNS with
            // AppReqExtNotifyAuthenticateNS and ResNotifyAuthenticateNS with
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
            // ChangeScreen is registered a second time; ConvertFullName stops at the first match,
            // so the extra pairs map exactly like the earlier ones.
            AddAppReqNameSpaceKey("ChangeScreen");
            AddAppReqNameSpaceKey("CloseApplication");
            AddAppReqNameSpaceKey("SetJobReceiptState");

            // Deviceからのprotocol
            AddDevReqNameSpaceKey("Authenticate");
            // Device requests use the DevReqExt and DevResExt forms; GetData, for example, gives
            // ResGetDataNS with DevResExtGetDataNS, the pair seen in ToArrayObject's MessageButton
            // cases.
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

            // Report messages register only one Rpt pair each, for example RptJobStatusNS with
            // DevRptExtJobStatusNS; no Res namespace is added for them.
            AddDevRptNameSpaceKey("Disconnect");
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");

            // One pair that follows none of the prefix patterns is added directly: DeviceInfoNS on
            // one side and AppResExtGetDeviceInfoNS on the other.
            m_NameSpaceKeyList.Add(
                        new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }
        #endregion

        #region privateメソッド


        /// <summary>
        /// 名前空間を変換する
        /// </summary>
        /// <param name="s">変換キー</param>
        /// <returns>変換後キー</returns>
        private string ConvertFullName(string s)
        {
            // The name is handled as dot-separated segments. Segment 2 is the library name and
            // segment 4 is the per-message namespace, for example
            // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination".
            string[] keys = s.Split('.');

            // namespace変換
            if (keys.Length > 3)
            {
                // Only names with at least four segments have their library segment swapped, in
                // either direction, so one method serves both copy directions;
                // DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection becomes
                // DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ControlNS.Selection, with
                // Common untouched because it is not in the key list.
                if (keys[2].Equals(MESSAGE_HEADER))
                {
                    keys[2] = SEQUENCE_HEADER;
                }
                else if (keys[2].Equals(SEQUENCE_HEADER))
                {
                    keys[2] = MESSAGE_HEADER;
                }
            }

            // 名前空間変換キー変換
            if (keys.Length > 5)
            {
                // Segment 4 is looked up only with at least six segments; with exactly five it is
                // the type name itself and is never mapped. The list is searched in order against
                // both sides of each pair and the first hit wins: ReqNotifyCounterNS equals Key1
                // of the NotifyCounter device pair and becomes DevReqExtNotifyCounterNS.
                foreach (KeyPair ki in m_NameSpaceKeyList)
                {
                    if (ki.Key1.Equals(keys[4]))
                    {
                        keys[4] = ki.Key2;
                        break;
                    }
                    else if (ki.Key2.Equals(keys[4]))
                    {
                        keys[4] = ki.Key1;
                        break;
                    }
                }
            }

            // Rejoins the segments with dots; the segment count never changes and only segments 2
            // and 4 can differ from the input.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < keys.Length; i++)
            {
                if (i != 0)
                {
                    sb.Append(".");
                }
                sb.Append(keys[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 名前空間変換キーを追加する(アプリケーションからのprotocol用)
        /// </summary>
        /// <param name="name">名前</param>
        private void AddAppReqNameSpaceKey(string name)
        {
            // Adds two pairs per name, for example Reboot gives ReqRebootNS with AppReqExtRebootNS
            // and ResRebootNS with AppResExtRebootNS; entries are only ever appended.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS"
                                            , "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS"
                                            , "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// 名前空間変換キーを追加する
        /// （Deviceからのprotocol(Req-Res)用）
        /// </summary>
        /// <param name="name">名前</param>
        private void AddDevReqNameSpaceKey(string name)
        {
            // Same two-pair pattern with the device prefixes, for example Connect gives
            // ReqConnectNS with DevReqExtConnectNS and ResConnectNS with DevResExtConnectNS.
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS"
                                            , "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS"
                                            , "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// 名前空間変換キーを追加する
        /// （Deviceからのprotocol(Rpt)用）
        /// </summary>
        /// <param name="name">名前</param>
        private void AddDevRptNameSpaceKey(string name)
        {
            // Adds a single pair per name, for example Disconnect gives RptDisconnectNS with
            // DevRptExtDisconnectNS.
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS"
                                            , "DevRptExt" + name + "NS"));
        }

        /// <summary>
        /// ArrayListのObjectを配列のObjectにする
        /// </summary>
        /// <param name="ar">ArrayList</param>
        /// <returns>配列Object</returns>
        private object ToArrayObject(ArrayList ar)
        {
            // A null list gives null, which AToB reports as no copy.
            if (ar == null)
            {
                return null;
            }

            // An empty list skips the whole block and reaches the final return null, so an empty
            // source array is never copied and the target property is not assigned.
            if (0 < ar.Count)
            {
                object tmpObj = null;

                // The first non-null element decides the array's element type; {null, Selection,
                // null} gives a Selection[3] with slots 0 and 2 left null.
                for (int i = 0; i < ar.Count; i++)
                {
                    if (ar[i] != null)
                    {
                        tmpObj = ar[i];
                        break;
                    }
                }

                // With every element null there is no type to choose, so the result is null.
                if (tmpObj == null)
                {
                    return null;
                }

                // Dispatches on the full type name to build a strongly typed array of ar.Count
                // slots; every non-null element must be of that same type or the cast throws
                // InvalidCastException. Both libraries' names are listed, each next to its
                // counterpart as ConvertFullName maps it.
                switch (tmpObj.GetType().FullName)
                {
                    // Strings reach this list from System arrays copied by reference in AToB, so
                    // the new string[] holds the same string instances as the source.
                    case "System.String":
                        string[] t1 = new string[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t1[i] = (string)ar[i];
                        }
                        return t1;

                    // Every case repeats one pattern: allocate T[ar.Count], cast each slot, with
                    // null staying null, and return. An element type with no case here ends at
                    // return null, so array properties of that type are never copied.
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ControlNS.Selection":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ControlNS.Selection[] t2 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ControlNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t2[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ControlNS.Selection)ar[i];
                        }
                        return t2;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.LinkButtonNS.LinkButton":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.LinkButtonNS.LinkButton[] t3 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t3[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return t3;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.SelectionDataNS.Selection":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.SelectionDataNS.Selection[] t4 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t4[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return t4;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ValueListListNS.ValueList":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ValueListListNS.ValueList[] t5 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t5[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return t5;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] c43 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c43[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                        }
                        return c43;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] c44 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c44[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return c44;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] c45 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c45[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return c45;

                    // StatusErrorInfo sits in IF.StatusInfoNS rather than IF.Common; StatusInfoNS
                    // is not in the key list, so only the library segment differs between this
                    // case and its counterpart.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] c46 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c46[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return c46;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] c47 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c47[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return c47;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] c48 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c48[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                        }
                        return c48;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ControlNS.Control":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ControlNS.Control[] t9 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ControlNS.Control[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t9[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ControlNS.Control)ar[i];
                        }
                        return t9;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.StatusInfoNS.StatusErrorInfo":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.StatusInfoNS.StatusErrorInfo[] t10 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t10[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return t10;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] c51 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c51[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return c51;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] t12 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t12[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return t12;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] c53 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c53[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return c53;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] t14 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t14[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return t14;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] c55 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c55[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return c55;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] t16 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t16[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return t16;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] c57 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c57[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return c57;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] t18 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t18[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return t18;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] c59 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c59[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return c59;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.Queue":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.Queue[] t20 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t20[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return t20;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] c61 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c61[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return c61;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] t22 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t22[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return t22;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] c63 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c63[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return c63;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.Operation":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.Operation[] t24 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t24[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return t24;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] c65 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c65[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return c65;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ShortCutListNS.ShortCut":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ShortCutListNS.ShortCut[] t26 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t26[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return t26;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] c67 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c67[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return c67;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.DocumentChargeListNS.DocumentCharge[] t28 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t28[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return t28;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] c69 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c69[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return c69;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] t30 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t30[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return t30;

                    // Types in message-specific namespaces pair up through the key list:
                    // ReqNotifyCounterNS here corresponds to DevReqExtNotifyCounterNS in the
                    // MessageAuth4_8Library cases.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] c71 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c71[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return c71;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] t32 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t32[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return t32;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[] c73 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c73[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                        }
                        return c73;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[] t34 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t34[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                        }
                        return t34;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] c75 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c75[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                        }
                        return c75;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.Destination":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.Destination[] t36 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t36[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                        }
                        return t36;

                    // ResGetDataNS pairs with DevResExtGetDataNS in the next case, the mapping
                    // registered by AddDevReqNameSpaceKey for GetData.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] c77 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c77[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                        }
                        return c77;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetDataNS.MessageButton":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetDataNS.MessageButton[] t38 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t38[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                        }
                        return t38;
                    // AccountMapNS lies under Common, so its types here differ from their
                    // counterparts only in the library segment.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] c79 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c79[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return c79;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AccountMapNS.ScanDocumentAccount[] t40 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t40[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return t40;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] c81 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c81[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return c81;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.DocumentAccountListNS.DocumentAccount[] t42 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t42[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return t42;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] c83 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c83[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return c83;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] t44 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t44[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return t44;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] c85 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c85[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return c85;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.MediaInfoNS.MediaInfo":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.MediaInfoNS.MediaInfo[] t46 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t46[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return t46;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] c87 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c87[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return c87;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AccountMapNS.FaxMap":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AccountMapNS.FaxMap[] t48 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t48[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return t48;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] c89 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c89[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return c89;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AccountMapNS.FaxDocumentAccount[] t50 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t50[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return t50;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] c91 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c91[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return c91;

                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] t52 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t52[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return t52;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] c93 = new global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            c93[i] = (global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return c93;
                    // Last listed type; any other element name, including one whose library
                    // segment ConvertFullName does not know, reaches return null.
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] t54 = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            t54[i] = (global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return t54;
                }
            }
            // Reached for an empty list and for element types not listed in the switch.
            return null;
        }

        /// <summary>
        /// 対象のオブジェクトを取得する
        /// </summary>
        /// <param name="target"></param>
        /// <param name="obj"></param>
        /// <returns>オブジェクトがnullの場合はnullを戻す</returns>
        private object GetTargetObject(string target, object obj)
        {
            ArrayList alObj = new ArrayList();
            // The path's first segment names the root type and is not resolved; for A.B.C the
            // method returns the value of obj.B.C.
            string[] targets = target.Split('.');
            alObj.Add(obj);

            // A one-segment path returns obj itself; each later segment is a public property
            // looked up on the runtime type of the previous value.
            for (int i = 1; i < targets.Length; i++)
            {
                PropertyInfo pi = alObj[i - 1].GetType()
                                                .GetProperty(targets[i]);
                // A missing property or a null link ends the walk with null, which CopyTo hands to
                // AToB and so produces no copy.
                if (pi == null)
                {
                    return null;
                }
                object tmpObj = pi.GetValue(alObj[i - 1], null);
                if (tmpObj == null)
                {
                    return null;
                }
                alObj.Add(tmpObj);
            }
            // The last collected value is the one at the end of the path.
            return alObj[alObj.Count - 1];
        }

        /// <summary>
        /// orgからnamespaceをくっつけてつくる
        /// </summary>
        /// <param name="typeName">型名称</param>
        /// <returns>オブジェクト</returns>
        private object InstanceObject(string typeName)
        {
            // Strings get an empty string so that AToB sees the same short name String and takes
            // the source reference instead of this value.
            if (typeName == "System.String")
            {
                // 文字列
                return "";
            }
            else if (typeName == "System.Net.NetworkCredential")
            {
                // 認証情報
                return new NetworkCredential();
            }
            // Every other name is mapped by ConvertFullName and created by an Instance factory: a
            // MessageAuth4_8Library name uses the Instance resolved from this namespace, anything
            // else uses MessageAuth4_8Library's. A System name such as System.Int32 has too few
            // segments to be rewritten and goes to the MessageAuth4_8Library factory unchanged.
            if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_8Library"))
            {
                // 通信実態
                Instance instance = new Instance();
                return instance.Create(this.ConvertFullName(typeName));
            }
            else
            {
                // 通信実態
                global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.Instance instance = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.Instance();
                // A null result from Create makes AToB report no copy for this value.
                return instance.Create(this.ConvertFullName(typeName));
            }
        }

        /// <summary>
        /// オブジェクトを要素の配列に分解する
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <returns>配列</returns>
        private object[] SeparateObject(object obj)
        {
            // Null in, null out; AToB never calls this with null because it returns first.
            if (obj == null)
            {
                return null;
            }

            // Arrays whose type name starts with System., such as System.String[], are cast
            // straight to object[], which array covariance allows for reference-type elements.
            if (7 < obj.GetType().FullName.Length
                && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                return (object[])obj;
            }

            // Library arrays are split by an Instance factory chosen by the same name test as in
            // InstanceObject.
            if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_8Library"))
            {
                Instance instance = new Instance();
                return instance.Separate(obj);
            }
            else
            {
                global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.Instance instance = new global::DRADEVIO.OpenAPISDK.MessageAuth4_8Library.Instance();
                return instance.Separate(obj);
            }
        }

        /// <summary>
        /// オブジェクトに任意の値をセットする
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <param name="str"></param>
        /// <param name="Value"></param>
        private bool SetValue(object obj, string[] str, object Value)
        {
            // Walks the same dotted path as GetTargetObject from the output root, skipping the
            // first segment; a one-segment path changes nothing and still returns true.
            ArrayList alObj = new ArrayList();
            alObj.Add(obj);
            PropertyInfo pi = null;
            for (int i = 1; i < str.Length; i++)
            {
                pi = alObj[i - 1].GetType().GetProperty(str[i]);
                if (pi == null)
                {
                    return false;
                }
                // At the last segment the value is assigned on the most recent object, which at
                // that point is alObj[i - 1]; for A.B.C, C is set on obj.B.
                if (i + 1 == str.Length)
                {
                    pi.SetValue(alObj[alObj.Count - 1], Value, null);
                }
                else
                {
                    // Intermediate objects are only read, never created, so a null link stops the
                    // write and returns false.
                    object o1 = pi.GetValue(alObj[i - 1], null);
                    if (o1 == null)
                    {
                        return false;
                    }
                    alObj.Add(o1);
                }
            }
            // True once the last property has been assigned, or when the path had a single
            // segment.
            return true;
        }
        #endregion
    }
}
