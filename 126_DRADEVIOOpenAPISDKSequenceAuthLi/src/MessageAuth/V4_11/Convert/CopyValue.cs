/*
 * Copies values between object graphs of two parallel type families, one under the
 * MessageAuth4_11Library namespace and one under SequenceAuthLibrary, whose full type names differ
 * in the library segment and sometimes in one namespace segment. CopyTo walks a two-column table
 * of dotted property paths and reads each source value with GetTargetObject. AToB then builds a
 * counterpart object of the other family recursively, and SetValue stores it. AToB creates objects
 * through InstanceObject, which renames types with ConvertFullName, splits arrays with
 * SeparateObject and rebuilds typed arrays with ToArrayObject. The only field shared by these
 * steps is the pair list the constructor fills and ConvertFullName reads.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Text;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    /// <summary>
    /// 階層構造のあるインスタンスを配列扱いして、リフレクションで変換する
    /// </summary>
    internal class CopyValue
    {
        /// <summary>
        /// Ordered list of KeyPair entries, each linking a short namespace segment such as
        /// ReqAuthenticateNS with its extended form such as DevReqExtAuthenticateNS. The
        /// constructor fills it and ConvertFullName only reads it, matching either member of a
        /// pair, so the order of this list is the order in which lookups are tried.
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();
        /// <summary>
        /// These are the two segment 2 values that ConvertFullName flips between. InstanceObject
        /// and SeparateObject pick the family differently: they search the full name for the longer
        /// DRADEVIO.OpenAPISDK.MessageAuth4_11Library literal and treat every name without it as
        /// the other family.
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuth4_11Library";
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";
        ///--------------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///--------------------------------------------------------------------------------
        public CopyValue()
        {
            //---NameSpaceペア作成 
            AddAppReqNameSpaceKey("UserLogout");
            // Each app request call adds two pairs in order. For NotifyAuthenticate they are
            // ReqNotifyAuthenticateNS with AppReqExtNotifyAuthenticateNS, and
            // ResNotifyAuthenticateNS with AppResExtNotifyAuthenticateNS.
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

            // Device request calls build the same short Req and Res names as the app calls, and
            // only the extended prefix differs. ConvertFullName stops at the first pair that
            // matches, so a name registered in both groups would always map to whichever pair was
            // added first. No name here appears in both groups.
            AddDevReqNameSpaceKey("Authenticate");
            AddDevReqNameSpaceKey("GetControlData");
            AddDevReqNameSpaceKey("GetApplicationConfiguration");
            // GetData yields ResGetDataNS with DevResExtGetDataNS, the pairing that links the two
            // MessageButton types listed in ToArrayObject.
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
            // NotifyCounter yields ReqNotifyCounterNS with DevReqExtNotifyCounterNS. That pair
            // links the Destination, FaxDocument, ScanDocumentCharge and special address charge
            // types of the two families.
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
            // Report names get a single pair with no response side, for example RptDisconnectNS
            // with DevRptExtDisconnectNS.
            AddDevRptNameSpaceKey("Disconnect");
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");
            AddDevRptNameSpaceKey("LogoutNotification");
            // The pair added right after this call is built by hand, DeviceInfoNS with
            // AppResExtGetDeviceInfoNS, because its two names do not follow any helper's prefix
            // pattern.
            AddDevRptNameSpaceKey("NotifySMBFBInfo");
            //共通情報
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }

        /// <summary>
        /// Maps a full type name of one family to the matching name in the other. It splits on
        /// dots, flips segment 2 between the two library names, swaps segment 4 through the pair
        /// list, then rejoins. Other segments, and names that match nothing, come back as they are,
        /// so System names are unchanged. With the current list no name sits in two different
        /// pairs, so converting a result a second time gives back the original input.
        /// </summary>
        private string ConvertFullName(string s)
        {
            // The segment indexes used below assume the DRADEVIO.OpenAPISDK prefix: index 2 is the
            // library and index 4 is the per-message namespace that follows IF at index 3.
            string[] str = s.Split('.');
            StringBuilder sb;
            int index;

            // Segment 2 is the library name in "DRADEVIO.OpenAPISDK.<lib>.IF...." names. With
            // three segments or fewer there is no library segment to flip, so the name passes
            // through unchanged.
            if (str.Length > 3)
            {
                // String.Equals compares ordinally and case-sensitively, so a library segment
                // written in different casing is left unchanged.
                if (str[2].Equals(MessageAuth.V4_11.Convert.CopyValue.MESSAGE_HEADER))
                {
                    str[2] = MessageAuth.V4_11.Convert.CopyValue.SEQUENCE_HEADER;
                }
                else if (str[2].Equals(MessageAuth.V4_11.Convert.CopyValue.SEQUENCE_HEADER))
                {
                    str[2] = MessageAuth.V4_11.Convert.CopyValue.MESSAGE_HEADER;
                }
            }

            // Segment 4 is examined only when six or more segments exist, that is, when a type
            // name follows it. A five-segment namespace name such as
            // DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS only has its library
            // segment flipped.
            if (str.Length > 5)
            {
                // Pairs are scanned in insertion order, and each is tested on Key1 before Key2.
                // The break ends the scan at the first hit, so a segment is swapped at most once.
                // Segments such as Common or StatusInfoNS match no pair and stay as they are.
                foreach (KeyPair key in m_NameSpaceKeyList)
                {
                    // This swap is independent of the library flip above: a name is converted
                    // segment by segment, with no check that segment 4 was in the form its library
                    // segment would suggest.
                    if (key.Key1.Equals(str[4]))
                    {
                        str[4] = key.Key2;
                        break;
                    }
                    else if (key.Key2.Equals(str[4]))
                    {
                        str[4] = key.Key1;
                        break;
                    }
                }
            }
            // Rejoining with "." gives back the original string shape with only the swapped
            // segments changed. For example,
            // "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination" becomes
            // "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.Destination".
            sb = new StringBuilder();
            for (index = 0; index < str.Length; index++)
            {
                if (index != 0)
                {
                    sb.Append(".");
                }
                sb.Append(str[index]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Registers the request pair and then the response pair of one app-side message. Pairs are
        /// appended, so the call order in the constructor is the order ConvertFullName searches.
        /// </summary>
        private void AddAppReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// Works like the app helper but with the DevReqExt and DevResExt prefixes. For GetScreen
        /// it adds ReqGetScreenNS with DevReqExtGetScreenNS, then ResGetScreenNS with
        /// DevResExtGetScreenNS.
        /// </summary>
        private void AddDevReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// Adds one pair for a device report message; this group has no response name.
        /// </summary>
        private void AddDevRptNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        #region ArrayListのObject要素を配列に変換して返す
        /// <summary>
        /// Turns the list of converted elements collected by AToB into an array typed like those
        /// elements. SetValue can then assign it through reflection to a property declared with
        /// that element array type, which an object array would not fit. The element type comes
        /// from the first non-null entry, looked up by exact full name. A null or empty list, a
        /// list of only nulls, or an unlisted type gives null, and AToB then reports that nothing
        /// was built.
        /// </summary>
        private object ToArrayObject(ArrayList ar)
        {
            if (ar == null)
            {
                // AToB always passes a list it has just created, so this branch only matters for
                // other callers.
                return null;
            }

            // An empty list skips the whole block and reaches the final return null.
            if (0 < ar.Count)
            {
                // 配列オブジェクトの生成
                Object obj = null;
                // The first non-null entry decides the array type. Nulls before it are skipped
                // only for this choice; they still land at their own positions in the result.
                for (int index = 0; index < ar.Count; index++)
                {
                    if (ar[index] != null)
                    {
                        obj = ar[index];
                        break;
                    }
                }

                // AToB adds a null for each element it could not convert, so this branch also
                // covers an input array whose elements all failed.
                if (obj == null)
                {
                    //全要素がnullだった
                    return null;
                }

                // The switch compares exact full names, so value types, generic types and unlisted
                // classes fall to default, including subclasses of listed ones. Every entry is
                // cast to the chosen type. A null entry casts to null, while an entry of a
                // different type raises InvalidCastException.
                switch (obj.GetType().FullName)
                {
                    #region switch(obj.GetType().FullName)
                    // Reached for string arrays, whose elements AToB passes through as the same
                    // string objects. Example: a list holding "a" and null gives a string array of
                    // length 2 holding "a" and null.
                    case "System.String":
                        {
                            string[] strRet = new string[ar.Count];
                            for (int index = 0; index < ar.Count; index++)
                            {
                                strRet[index] = (string)ar[index];
                            }
                            return strRet;
                        }
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ControlNS.Selection":
                    // From here on, each element type appears in both library forms, 28 types per
                    // family. Types under the Common namespace keep segment 4 in ConvertFullName,
                    // so their two names differ only in the library segment.
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ControlNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ControlNS.Selection[] retObj = 
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ControlNS.Selection[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                // Entries are cast into the new array by reference. AToB has
                                // already built each element, so nothing is copied a second time
                                // here.
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ControlNS.Selection)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.LinkButtonNS.LinkButton":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.LinkButtonNS.LinkButton":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.LinkButtonNS.LinkButton[] retObj = 
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.LinkButtonNS.LinkButton)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.SelectionDataNS.Selection":
                    // SelectionDataNS.Selection and ControlNS.Selection share the simple name
                    // Selection; only the full names in these labels keep the two array types
                    // apart.
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.SelectionDataNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.SelectionDataNS.Selection[] retObj = 
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.SelectionDataNS.Selection[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.SelectionDataNS.Selection)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ValueListListNS.ValueList":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ValueListListNS.ValueList":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ValueListListNS.ValueList[] retObj = 
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ValueListListNS.ValueList[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ValueListListNS.ValueList)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                    // ConvertFullName maps the MessageAuth4_11Library ControlNS.Selection name to
                    // this one, so the two cases form a pair, one for each direction of copying.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                    // StatusInfoNS sits at segment 4 but matches no pair. ConvertFullName
                    // therefore changes only the library segment between this name and the
                    // MessageAuth4_11Library StatusErrorInfo case further down.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                    // A string switch matches each label by its value, so case order has no
                    // effect. A new pair of cases can be placed anywhere before default.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ControlNS.Control":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ControlNS.Control":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ControlNS.Control[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ControlNS.Control[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ControlNS.Control)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.StatusInfoNS.StatusErrorInfo":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.StatusInfoNS.StatusErrorInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.StatusInfoNS.StatusErrorInfo[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.StatusInfoNS.StatusErrorInfo)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                    // InterpreterInfo, RawPortInfo, Queue, PrinterUri and Operation share one
                    // namespace. A list mixing two of them would match the case of its first
                    // non-null element and then raise InvalidCastException when casting an entry
                    // of the other type.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.Queue":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.Queue":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.Queue[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.Queue)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.Operation":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.Operation":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.Operation[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.PrintFunctionInformationNS.Operation)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ShortCutListNS.ShortCut":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ShortCutListNS.ShortCut":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ShortCutListNS.ShortCut[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.ShortCutListNS.ShortCut)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.DocumentChargeListNS.DocumentCharge[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                    // ReqNotifyCounterNS matches a pair in the list, so ConvertFullName turns this
                    // name into the DevReqExtNotifyCounterNS name of the next case and back again.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.Destination":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.Destination":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.Destination[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.Destination)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                    // ResGetDataNS comes from the response pair of GetData, so its
                    // MessageAuth4_11Library form is DevResExtGetDataNS rather than a request
                    // prefix.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetDataNS.MessageButton":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetDataNS.MessageButton":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetDataNS.MessageButton[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtGetDataNS.MessageButton)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AccountMapNS.ScanDocumentAccount[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.DocumentAccountListNS.DocumentAccount[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.MediaInfoNS.MediaInfo":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.MediaInfoNS.MediaInfo":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.MediaInfoNS.MediaInfo[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.MediaInfoNS.MediaInfo)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AccountMapNS.FaxMap":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AccountMapNS.FaxMap":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AccountMapNS.FaxMap[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AccountMapNS.FaxMap[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AccountMapNS.FaxMap)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AccountMapNS.FaxDocumentAccount[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] retObj =
                                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[index];
                            }
                            return retObj;
                        }
                    #endregion
                    #region case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] retObj =
                                new DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];

                            for (int index = 0; index < ar.Count; index++)
                            {
                                retObj[index] = (DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[index];
                            }
                            return retObj;
                        }
                        #endregion
                        #endregion
                    // Unlisted element types end here, and AToB then returns false, so CopyTo
                    // leaves the destination property as it was. A new array element type needs
                    // both of its library forms added as cases for its arrays to be written.
                    default:
                        //判定できない型
                        return null;
                }
            }
            //ArrayListの要素数が０だった
            return null;
        }
        #endregion

        #region Objectのインスタンス作成
        /// <summary>
        /// Follows a dotted path from obj and returns the value at its end. Segment 0 names the
        /// root and is skipped; CopyTo checks that segment only on the output side. Each further
        /// segment is looked up by exact name as a public property of the current object's runtime
        /// type. Example: for "Root.A.B" the result is obj.A.B, and a single-segment path returns
        /// obj itself. A missing property or a null value anywhere along the way gives null, which
        /// AToB treats as nothing to copy.
        /// </summary>
        private object GetTargetObject(string target, object obj)
        {
            //テーブル上の変数を直接、もしくは親変数から取得する
            ArrayList objs = new ArrayList();

            //テーブルの文字列を[.]で分解
            string[] strTarget = target.Split('.');

            // objs[0] is the root, so objs[index - 1] is always the object that holds the property
            // named by segment index.
            objs.Add(obj);
            for (int index = 1; index < strTarget.Length; index++)
            {
                //テーブル名でオブジェクトのPropertyInfoを取得
                PropertyInfo objProp = objs[index - 1].GetType().GetProperty(strTarget[index]);
                if (objProp == null)
                {
                    return null;
                }

                //Propertyを取得
                object objValue = objProp.GetValue(objs[index - 1], null);
                if (objValue == null)
                {
                    return null;
                }
                // Only non-null values are added, so the GetType call in the next iteration always
                // has an object to work on.
                objs.Add(objValue);
            }

            return objs[objs.Count - 1];
        }

        // Objectのインスタンスを作成する
        // ※"System.String" と "System.Net.NetworkCredential" のみ個別に生成して返す
        private object InstanceObject(string typeName)
        {
            // String gets an empty placeholder. AToB then sees equal type names and a System.
            // prefix, and uses the source string itself instead.
            if (typeName == "System.String")
            {
                return "";
            }
            else if (typeName == "System.Net.NetworkCredential")
            {
                // NetworkCredential is created directly because it belongs to neither family. For
                // the same System. reason, AToB then replaces it with the source credential
                // object, so the credential is shared rather than copied property by property.
                return new System.Net.NetworkCredential();
            }

            // The family test runs on the unconverted name. A MessageAuth4_11Library name is
            // converted to its SequenceAuthLibrary form and passed to Create on the Instance class
            // resolved from this namespace. Its return value, which may be null, goes back to
            // AToB.
            if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_11Library"))
            {
                Instance instans = new Instance();
                return instans.Create(this.ConvertFullName(typeName));
            }
            else  //DRADEVIO.OpenAPISDK.SequenceAuthLibrary
            {
                // Every other name goes this way: SequenceAuthLibrary types, and System types
                // other than the two above. It is converted and passed to
                // MessageAuth4_11Library.Instance. System names pass through ConvertFullName
                // unchanged, so they reach Create as given.
                MessageAuth4_11Library.Instance instans = new MessageAuth4_11Library.Instance();
                return instans.Create(this.ConvertFullName(typeName));
            }
        }

        // ObjectのPropertyを配列に格納して返す
        private object[] SeparateObject(object obj)
        {
            // AToB never passes null here, because it has already returned for a null objA.
            if (obj == null)
            {
                return null;
            }

            // Arrays whose type name starts with System., such as System.String[] or
            // System.Object[], are cast straight to object[]. Array covariance allows this for
            // reference element types. An array of a value type such as System.Int32[] cannot be
            // cast this way and raises InvalidCastException.
            if (7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                return (object[])obj;
            }

            // Arrays of library types go to Separate on the Instance class chosen by the same name
            // test as in InstanceObject. The result is cast to object[], which AToB walks element
            // by element.
            if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_11Library"))
            {
                Instance instans = new Instance();
                return (object[])instans.Separate(obj);
            }
            else  //DRADEVIO.OpenAPISDK.SequenceAuthLibrary
            {
                MessageAuth4_11Library.Instance instans = new MessageAuth4_11Library.Instance();
                return (object[])instans.Separate(obj);
            }
        }
        #endregion

        #region 入れ物マップに変換
        /// <summary>
        /// Assigns Value to the property at the end of a dotted path under obj, walking the path
        /// like GetTargetObject. Segment 0 is skipped, middle segments are read, and the last
        /// segment is written on the object reached so far. Example: for "Root.A.B" it reads obj.A
        /// and sets its B. A missing property or a null middle value returns false. Nothing is
        /// created along the way, so the write happens only when the whole chain already exists. A
        /// one-segment path returns true without writing.
        /// </summary>
        private bool SetValue(object obj, string[] str, object Value)
        {
            ArrayList objs = new ArrayList();
            objs.Add(obj);
            PropertyInfo objProp = null;

            for (int index = 1; index < str.Length; index++)
            {
                //テーブル名でオブジェクトのPropertyInfoを取得
                objProp = objs[index - 1].GetType().GetProperty(str[index]);
                if (objProp == null)
                {
                    // Properties are only read before the last segment, so a false result means no
                    // value was written.
                    return false;
                }

                //Propertyを取得
                if ((index + 1) == str.Length)
                {//最後は変数に値をセット
                    // The assignment goes to the most recently fetched parent.
                    objProp.SetValue(objs[objs.Count - 1], Value, null);
                }
                else
                {
                    // Intermediate values are fetched and never created; a null one returns false.
                    object objValue = objProp.GetValue(objs[index - 1], null);
                    if (objValue == null)
                    {
                        return false;
                    }
                    objs.Add(objValue);
                }
            }
            return true;
        }
        #endregion

        #region TableのObjectの取得
        ///--------------------------------------------------------------------------------
        /// <summary>
        /// connectTableを基にAObjectからBObjectの中身を取得
        /// </summary>
        /// <param name="table">変数名の組み合わせ</param>
        /// <param name="input">AObject</param>
        /// <param name="output">BObject</param>
        ///--------------------------------------------------------------------------------
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            // input and output must both be non-null. Each table row pairs two dotted paths. With
            // bTo true the method reads column 1 and writes column 0; with false it does the
            // opposite, so one table serves both directions.
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            int column_in = 0;
            int column_out = 0;
            if (bTo)
            {
                //A→Bのコピー
                column_in = 1;
                column_out = 0;
            }
            else
            {
                //B→Aのコピー
                column_out = 1;
                column_in = 0;
            }

            // table.Length counts every cell, so halving it gives the row count of a two-column
            // table. For example, a string[3,2] has Length 6 and yields rows 0 to 2. Rows run in
            // order, so a later row that writes the same destination path replaces the value from
            // an earlier one.
            for (int index = 0; index < (table.Length / 2); index++)
            {
                //入力からオブジェクトを取得
                object objRead = this.GetTargetObject(table[index, column_in], input);
                // A row applies only when the root of its destination path equals output's simple
                // class name. One table can therefore carry rows for several message classes, and
                // rows for other classes are skipped without error.
                object objWrite = null;

                //出力側のコピー先を取得する
                if (output.GetType().Name == table[index, column_out].Split('.')[0])
                {
                    // The current destination value is fetched and passed by ref, and AToB
                    // replaces it with the object it builds whenever it returns true. When AToB
                    // returns false, for a null source or an array it could not build, the
                    // destination stays untouched. SetValue's result is not checked, so an
                    // incomplete destination path is passed over without notice.
                    objWrite = this.GetTargetObject(table[index, column_out], output);

                    //値のコピー
                    if (this.AToB(objRead, ref objWrite))
                    {
                        //出力オブジェクトに値をコピー
                        this.SetValue(output, table[index, column_out].Split('.'), objWrite);
                    }
                }
            }
        }

        ///--------------------------------------------------------------------------------
        /// <summary>
        /// 入力オブジェクト(objA)と同じ型の出力オブジェクト(objB)を作成して
        /// それぞれ同じ名前が入力オブジェクト(impPropA)と出力オブジェクト(impPropB)の
        /// Property値を入力オブジェクトから出力オブジェクトに上書きする
        /// </summary>
        /// <param name="objA">入力オブジェクト</param>
        /// <param name="objB">出力オブジェクト</param>
        ///--------------------------------------------------------------------------------
        public bool AToB(object objA, ref object objB)
        {
            // A null source returns false and leaves objB untouched. The recursion relies on this,
            // so null properties and null array elements are skipped rather than copied.
            if (objA == null)
            {
                return false;
            }

            // Arrays are rebuilt element by element, each through a recursive call, and then
            // gathered into a typed array by ToArrayObject.
            if (objA.GetType().IsArray)
            {//objAが配列だった
                //objAの入れ物を作る
                ArrayList arrayList = new ArrayList();

                //リフレクションで配列のobjAを配列で取得
                object[] objAry = this.SeparateObject(objA);

                // A failed element adds null, which keeps positions aligned. A source array of x,
                // null, y becomes converted x, null, converted y, with the same length.
                foreach (object obj in objAry)
                {
                    //objBのインスタンス作成
                    object objBary = null;
                    //再起呼出し
                    if (this.AToB(obj, ref objBary))
                    {
                        arrayList.Add(objBary);
                    }
                    else
                    {
                        //objAが Null の場合
                        arrayList.Add(null);
                    }
                }
                //ArrayListをObject[]にして返す
                objB = ToArrayObject(arrayList);
                // Empty arrays, arrays of only null or failed elements, and unlisted element types
                // leave objB null and report false, so CopyTo writes nothing for them.
                if (objB == null)
                {
                    return false;
                }
            }
            else
            {//Propertyのコピー
                //objBのインスタンス作成
                objB = InstanceObject(objA.GetType().FullName);
                // The value passed in by ref is discarded at this point. Each non-array call
                // starts from whatever InstanceObject returns for the counterpart name, and a null
                // from it ends the copy with false.
                if (objB == null)
                {
                    return false;
                }

                if ((objA.GetType() == null) || (objB.GetType() == null))
                {
                    return false;
                }

                // Simple names are compared because counterpart types differ only in namespace.
                // For example, ReqNotifyCounterNS.Destination and
                // DevReqExtNotifyCounterNS.Destination are both Destination. When the names
                // differ, no properties are copied and the unfilled object is still returned with
                // true.
                if (objA.GetType().Name == objB.GetType().Name)
                {//同じ型
                    // For System types, the source object replaces the placeholder. Strings and
                    // boxed values are therefore passed through as they are instead of being
                    // walked property by property.
                    if (7 < objA.GetType().FullName.Length && objA.GetType().FullName.Substring(0, 7) == "System.")
                    {//値が入っているObjectの場合
                        objB = objA;
                        return true;
                    }

                    //objAのProperty分ループして、objBに同じ名前があれば取得する
                    foreach (PropertyInfo objAProp in objA.GetType().GetProperties())
                    {
                        //objBからobjAと同じ名前＝同じ型のProperty取得
                        PropertyInfo objBProp = objB.GetType().GetProperty(objAProp.Name);
                        // Public properties of objA are matched to objB by name only, and each
                        // matching value is converted recursively and stored. A property that objB
                        // lacks is skipped. A false recursive result, such as a null source value,
                        // leaves objB's property as InstanceObject's result had it. The recursion
                        // descends as deep as the objects are nested.
                        if (objBProp != null)
                        {//objBと同じ名前の変数があった場合
                            //objBのPropertyからobjBのインスタンスをデフォルトで取得
                            object objB1 = objBProp.GetValue(objB, null);

                            //再起呼出し
                            if (this.AToB(objAProp.GetValue(objA, null), ref objB1))
                            {
                                //Propertyにデータセット
                                objBProp.SetValue(objB, objB1, null);
                            }
                        }
                    }
                }
            }
            return true;
        }
        #endregion
    }
}
