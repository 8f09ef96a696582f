/*
 * Copies values between matching message objects of two parallel type libraries, one under the
 * SequenceAuthLibrary namespace and one under MessageAuthBrowser4_9Library, by walking them with
 * reflection. CopyTo reads a table of dotted property paths, resolves each source path on the
 * input, and hands the value to AToB, which builds an object of the counterpart type and fills its
 * same-named properties recursively; SetValue then writes the result at the output path. The
 * counterpart type is found by rewriting the full type name with ConvertFullName, which swaps the
 * library segment and, through the pair list the constructor fills once, the message namespace
 * segment. Arrays are split into elements by SeparateObject, converted one by one, and rebuilt as
 * a typed array by ToArrayObject.
 */
using System;
using System.Collections;
using System.Text;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    //----< DEV_V4_13対応 >-----
    internal class CopyValue
    {
        /// <summary>
        /// Library name as it appears at index 2 of a full type name split on dots. InstanceObject
        /// and SeparateObject search whole type names for the longer form, with the two leading
        /// namespace segments in front.
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuthBrowser4_9Library";
        /// <summary>
        /// The other library's index-2 segment name. ConvertFullName swaps it with MESSAGE_HEADER,
        /// and a segment that matches neither name is left alone.
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        /// <summary>
        /// Pairs of namespace segment names, one name per library, filled only by the constructor.
        /// ConvertFullName scans the list in insertion order and stops at the first pair where
        /// either name matches. The order therefore decides which pair wins when a name appears
        /// more than once.
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        /// <summary>
        /// Fills the pair list once per instance, so ConvertFullName can be used as soon as
        /// construction ends. Each application-side or device-side request name adds two pairs, one
        /// for the request and one for the response, and each report name adds one. A last pair
        /// links DeviceInfoNS with AppResExtGetDeviceInfoNS, a name that doesn't fit the generated
        /// patterns.
        /// </summary>
        public CopyValue()
        {
            //アプリ側Reqの追加
            AddAppReqNameSpaceKey("UserLogout");    //ChSp応答待ち(応答なし)
            AddAppReqNameSpaceKey("NotifyAuthenticate");    //ChSpイベント通知(応答なし)
            AddAppReqNameSpaceKey("ChangeScreen");  //ChSpイベント通知(応答なし)
            // For example, Confirm yields ReqConfirmNS paired with AppReqExtConfirmNS, and
            // ResConfirmNS paired with AppResExtConfirmNS.
            AddAppReqNameSpaceKey("Confirm");       //ChSp応答待ち(応答なし)
            AddAppReqNameSpaceKey("ChangeAuthenticationSetting");   //ChSp応答待ち(応答なし)
            AddAppReqNameSpaceKey("ClearUserProperties");   //ChSp応答待ち(応答なし)
            AddAppReqNameSpaceKey("SetDeviceSetting");  //ChSp応答待ち(応答なし)
            AddAppReqNameSpaceKey("GetDeviceSetting");  //ChSpイベント通知(応答あり)
            AddAppReqNameSpaceKey("Reboot");        //ChSp応答待ち(応答なし)
            AddAppReqNameSpaceKey("SetAccountMapConfiguration");    //ChSp応答待ち(応答なし)
            AddAppReqNameSpaceKey("GetAccountMapConfiguration");    //ChSp応答待ち(応答なし)
            // ChangeScreen was already added above with identical pairs. The lookup stops at the
            // first match, so the two pairs added here are never the ones used.
            AddAppReqNameSpaceKey("ChangeScreen");              //ChSpイベント通知(応答なし)   //2014.01.06 3_14Rel用に追加(重複定義の可能性あり)
            AddAppReqNameSpaceKey("CloseApplication");          //ChSpイベント通知(応答なし)    //2014.01.06 3_14Rel用に追加(重複定義の可能性あり)
            AddAppReqNameSpaceKey("SetJobReceiptState");        //ChSp応答待ち(応答なし) //2014.01.06 3_15Rel用に追加(重複定義の可能性あり)

            //装置側Reqの追加
            AddDevReqNameSpaceKey("Authenticate");  //ChSpイベント通知(応答なし)
            // Device-side names use the DevReqExt and DevResExt prefixes. GetControlData yields
            // ReqGetControlDataNS with DevReqExtGetControlDataNS, and ResGetControlDataNS with
            // DevResExtGetControlDataNS.
            AddDevReqNameSpaceKey("GetControlData");    //ChSpイベント通知(応答なし)
            AddDevReqNameSpaceKey("GetApplicationConfiguration");    //ChSpイベント通知(応答なし)
            // GetData links ResGetDataNS with DevResExtGetDataNS. This is the namespace pair
            // behind the MessageButton cases in ToArrayObject.
            AddDevReqNameSpaceKey("GetData");       //ChSpイベント通知(応答なし)
            AddDevReqNameSpaceKey("GetScreen");     //ChSpイベント通知(応答なし)
            AddDevReqNameSpaceKey("ConfirmSetting");    //ChSpイベント通知(応答なし)
            AddDevReqNameSpaceKey("StartJob");      //ChSpイベント通知(応答なし)
            AddDevReqNameSpaceKey("SetPrintLimitation");    //ChSpイベント通知(応答なし)
            AddDevReqNameSpaceKey("DeleteObject");  //ChSpイベント通知(応答なし)
            AddDevReqNameSpaceKey("ConfirmConnect");    //ChSpイベント通知(応答なし)
            AddDevReqNameSpaceKey("GetFunctionLimitation"); //ChSpイベント通知(応答なし)
            AddDevReqNameSpaceKey("GetCounterTicket");  //ChSpイベント通知(応答なし)
            AddDevReqNameSpaceKey("ReturnCounterTicket");   //ChSpイベント通知(応答なし)
            // NotifyCounter's request pair lets ReqNotifyCounterNS types such as Destination,
            // FaxDocument and ScanDocumentCharge map to the DevReqExtNotifyCounterNS types listed
            // in ToArrayObject.
            AddDevReqNameSpaceKey("NotifyCounter"); //ChSpイベント通知(応答なし)
            AddDevReqNameSpaceKey("Connect");       //ChSpイベント通知(応答なし)
            AddDevReqNameSpaceKey("SetDefaultApplication"); //ChSpイベント通知(応答あり)   //2014.01.06 3_14Rel用に追加
            AddDevReqNameSpaceKey("GetUserConfiguration");  //ChSpイベント通知(応答なし)    //2014.01.06 3_14Rel用に追加
            AddDevReqNameSpaceKey("SetMyPanelInfo");        //ChSpイベント通知(応答なし)    //2014.01.06 3_14Rel用に追加
            AddDevReqNameSpaceKey("NotifyLogout");          //ChSpイベント通知(応答なし)    //2014.01.06 3_14Rel用に追加
            AddDevReqNameSpaceKey("GetAccountMap");         //ChSpイベント通知(応答あり)    //2014.01.06 3_14Rel用に追加
            AddDevReqNameSpaceKey("CloseScreen");           //ChSpイベント通知(応答なし)    //2014.01.06 3_15Rel用に追加
            AddDevReqNameSpaceKey("ConfirmStartJob");       //ChSpイベント通知(応答なし)    //2014.01.25 3_15Rel用に追加
            AddDevReqNameSpaceKey("NotifyCustomData");      //ChSpイベント通知(応答あり)    //2014.01.06 3_16Rel用に追加

            //装置側Rptの追加
            AddDevRptNameSpaceKey("Disconnect");    //ChSpイベント通知(報告)
            // Reports add only one pair each. JobStatus gives RptJobStatusNS with
            // DevRptExtJobStatusNS, and no response pair exists for these names.
            AddDevRptNameSpaceKey("JobStatus");     //ChSpイベント通知(報告)
            AddDevRptNameSpaceKey("NotifyCloseScreen"); //ChSpイベント通知(報告)
            AddDevRptNameSpaceKey("AuthenticationStatus");  //ChSpイベント通知(報告)
            AddDevRptNameSpaceKey("LogoutNotification");    //ChSpイベント通知(報告)
            AddDevRptNameSpaceKey("NotifySMBFBInfo");       //ChSpイベント通知(報告)    //2014.01.06 3_14Rel用に追加

            //Extのリストはすべて追加済みであるが、２回通るものがあるため、AppResExtGetDeviceInfoNSを2回通すようにしておく
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));

        }

        /// <summary>
        /// Maps a full type name between the two libraries in both directions. Segment 2 swaps the
        /// library name, and segment 4, the message namespace, swaps through m_NameSpaceKeyList.
        /// Example: "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.X" becomes
        /// "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevReqExtGetDataNS.X", and the same
        /// call maps it back.
        /// </summary>
        private string ConvertFullName(string s)
        {

            //                      System.String
            //Req, Res     DRADEVIO.OpenAPISDK.DLLHeader.IF.Request_Result.ReqNS.NameV4_9
            //Req, Res     DRADEVIO.OpenAPISDK.DLLHeader.IF.Request_Result.ResNS
            //Res, Ntf     DRADEVIO.OpenAPISDK.DLLHeader.IF.Response_Result.ResNS
            //Res, Ntf     DRADEVIO.OpenAPISDK.DLLHeader.IF.Response_Result.NtfNtf
            //           .NameV4_9.StatusInfoNS.StatusErrorInfo
            //           .Common.NameV4_9.DocumentId.DocumentId2NS.DocumentId
            //           .Common.NameV4_9.Image.LocationInformationNS.MemoryLocation
            string[] ss = s.Split(new char[] { '.' });

            // Names of three or fewer segments, such as System.String, skip both swaps and are
            // rejoined exactly as they came.
            if (ss.Length > 3)
            {
                //DRADEVIO.OpenAPISDK.DLLHeader -> DRADEVIO.OpenAPISDK.SequenceAuthLibrary
                if(ss[2].Equals(MESSAGE_HEADER))
                {
                    // Only an exact segment match swaps. A name whose third segment is any other
                    // word keeps it.
                    ss[2] = SEQUENCE_HEADER;
                }
                //DRADEVIO.OpenAPISDK.SequenceAuthLibrary -> DRADEVIO.OpenAPISDK.DLLHeader
                else if (ss[2].Equals(SEQUENCE_HEADER))
                {
                    ss[2] = MESSAGE_HEADER;
                }
            }

            // The namespace swap needs at least six segments, so that index 4 is a namespace with
            // at least one name after it; a five-segment name keeps its index 4. For types under
            // Common, index 4 is the word Common, which no pair holds, so those names change only
            // at index 2.
            if (ss.Length > 5)
            {
                //ReqNS.NameV4 Name = NameV4_13
                //ResNS Name
                foreach(KeyPair kp in m_NameSpaceKeyList)
                {
                    // Each pair is tested on both of its names, and index 4 takes the other name
                    // of the pair, so one list serves both conversion directions.
                    if(kp.Key1.Equals(ss[4]))
                    {
                        ss[4] = kp.Key2;
                        // Stopping at the first hit keeps a swapped name from being compared
                        // again, where a later pair with the same names would swap it back.
                        break;
                    }
                    else if(kp.Key2.Equals(ss[4]))
                    {
                        ss[4] = kp.Key1;
                        break;
                    }
                }
            }

            // Rejoins the segments with dots in their original order, giving the same string as
            // string.Join with a dot separator.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ss.Length; i++)
            {
                if (i != 0)
                {
                    sb.Append(".");
                }
                sb.Append(ss[i]);
            }

            // When neither step matches, the returned string equals the input.
            return sb.ToString();
        }

        /// <summary>
        /// Adds the request and response pairs for one application-side name. Reboot yields
        /// ReqRebootNS with AppReqExtRebootNS, and ResRebootNS with AppResExtRebootNS. Calling it
        /// twice with the same name adds pairs that the first-match lookup never reaches.
        /// </summary>
        private void AddAppReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// Same pattern as AddAppReqNameSpaceKey, with the DevReqExt and DevResExt prefixes.
        /// StartJob yields ReqStartJobNS with DevReqExtStartJobNS, and ResStartJobNS with
        /// DevResExtStartJobNS.
        /// </summary>
        private void AddDevReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// Adds a single report pair. Disconnect yields RptDisconnectNS with DevRptExtDisconnectNS.
        /// </summary>
        private void AddDevRptNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        /// <summary>
        /// Turns the untyped list that AToB builds from converted elements into an array whose
        /// element type is that of the first non-null item, so it can be set on a typed array
        /// property. Returns null for a null or empty list, for a list of only nulls, or for an
        /// item type the switch doesn't name; AToB then reports the array as not converted.
        /// </summary>
        private object ToArrayObject(ArrayList ar)
        {
            if (ar == null)
            {
                return null;
            }

            // An empty list skips the search and the switch and reaches the final return of null.
            if (0 < ar.Count)
            {
                //この時点でObjectの型を検索する。
                object o = null;
                // Null entries mark elements AToB couldn't convert, so the type is taken from the
                // first real element. For example, [null, "a", "b"] finds "a" and gives a string
                // array of length 3 with index 0 left null.
                for (int i = 0; i < ar.Count; i++)
                {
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

                // The switch keys on the runtime full name of that one element, and every item is
                // then cast to that type. A list that mixes element types throws
                // InvalidCastException at the first item of another type.
                switch (o.GetType().FullName)
                {
                    // Strings have no library counterpart, so they come back as a plain string
                    // array. AToB passes the same string references through unchanged.
                    case "System.String":
                        string[] strAr = new string[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            strAr[i] = (string)ar[i];
                        }
                        return strAr;
                    // Each case builds an array of the list's length with the element type named
                    // in its label and casts every item into it. Most types appear under both
                    // library prefixes, so a conversion in either direction finds a case.
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.LinkButtonNS.LinkButton":
                        MessageAuthBrowser4_9Library.IF.Common.LinkButtonNS.LinkButton[] lb = new MessageAuthBrowser4_9Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            lb[i] = (MessageAuthBrowser4_9Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return lb;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.SelectionDataNS.Selection":
                        MessageAuthBrowser4_9Library.IF.Common.SelectionDataNS.Selection[] sd = new MessageAuthBrowser4_9Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sd[i] = (MessageAuthBrowser4_9Library.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return sd;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.ValueListListNS.ValueList":
                        MessageAuthBrowser4_9Library.IF.Common.ValueListListNS.ValueList[] Vl = new MessageAuthBrowser4_9Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            Vl[i] = (MessageAuthBrowser4_9Library.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return Vl;
                    // ControlNS.Selection, and ControlNS.Control further down, appear only under
                    // the SequenceAuthLibrary prefix. A list of their MessageAuthBrowser4_9Library
                    // counterparts finds no case and yields null.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        SequenceAuthLibrary.IF.Common.ControlNS.Selection[] ctls = new SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ctls[i] = (SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                        }
                        return ctls;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] lb3_14 = new SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            lb3_14[i] = (SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return lb3_14;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] sd3_14 = new SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sd3_14[i] = (SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return sd3_14;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        // Status error lists are handled for both libraries. This is the
                        // SequenceAuthLibrary side, and the MessageAuthBrowser4_9Library case
                        // follows after the Control case.
                        SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] statusInfo = new SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            statusInfo[i] = (SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return statusInfo;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] Vl3_14 = new SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            Vl3_14[i] = (SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return Vl3_14;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        SequenceAuthLibrary.IF.Common.ControlNS.Control[] ctls3_14 = new SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ctls3_14[i] = (SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                        }
                        return ctls3_14;
//MCSL_V5_Change(S)
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.StatusInfoNS.StatusErrorInfo":
                        MessageAuthBrowser4_9Library.IF.StatusInfoNS.StatusErrorInfo[] minfo = new MessageAuthBrowser4_9Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            minfo[i] = (MessageAuthBrowser4_9Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return minfo;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] ad = new SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ad[i] = (SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return ad;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        MessageAuthBrowser4_9Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] mad = new MessageAuthBrowser4_9Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mad[i] = (MessageAuthBrowser4_9Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return mad;
                    //MCSL_V5_Change(E)
                    //MCSL_V5_ADD
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] asi = new SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            asi[i] = (SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return asi;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        MessageAuthBrowser4_9Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] masi = new MessageAuthBrowser4_9Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            masi[i] = (MessageAuthBrowser4_9Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return masi;
                    //MCSL_V6_Change
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        // The print-function types InterpreterInfo, RawPortInfo, Queue, PrinterUri
                        // and Operation sit under Common.PrintFunctionInformationNS in both
                        // libraries. ConvertFullName therefore changes only their library segment.
                        SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] ii = new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ii[i] = (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return ii;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] mii = new MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mii[i] = (MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return mii;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] rpi = new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            rpi[i] = (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return rpi;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] mrpi = new MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mrpi[i] = (MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return mrpi;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] qu = new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            qu[i] = (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return qu;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.Queue":
                        MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.Queue[] mqu = new MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mqu[i] = (MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return mqu;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] pUri = new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            pUri[i] = (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return pUri;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] mpUri = new MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mpUri[i] = (MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return mpUri;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] op = new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            op[i] = (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return op;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.Operation":
                        MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.Operation[] mop = new MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mop[i] = (MessageAuthBrowser4_9Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return mop;
                    //Ver5.0予約
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] shortcut = new SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            shortcut[i] = (SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return shortcut;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.ShortCutListNS.ShortCut":
                        MessageAuthBrowser4_9Library.IF.Common.ShortCutListNS.ShortCut[] mshortcut = new MessageAuthBrowser4_9Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mshortcut[i] = (MessageAuthBrowser4_9Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return mshortcut;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] docCharge = new SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            docCharge[i] = (SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return docCharge;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        MessageAuthBrowser4_9Library.IF.Common.DocumentChargeListNS.DocumentCharge[] mdocCharge = new MessageAuthBrowser4_9Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mdocCharge[i] = (MessageAuthBrowser4_9Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return mdocCharge;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] specialParam = new SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            specialParam[i] = (SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return specialParam;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        MessageAuthBrowser4_9Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] mspecialparam = new MessageAuthBrowser4_9Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mspecialparam[i] = (MessageAuthBrowser4_9Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return mspecialparam;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        // Types nested under a message namespace rather than Common depend on the
                        // pair list. ReqNotifyCounterNS here and DevReqExtNotifyCounterNS in the
                        // next case are the two names that the NotifyCounter device request pair
                        // links.
                        SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] ssac = new SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ssac[i] = (SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return ssac;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] mssac = new MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mssac[i] = (MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return mssac;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] dest = new SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            dest[i] = (SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                        }
                        return dest;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.Destination":
                        MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.Destination[] mdest = new MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mdest[i] = (MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                        }
                        return mdest;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        // ResGetDataNS and DevResExtGetDataNS are linked by the GetData device
                        // pair. That swap is what lets InstanceObject request the MessageButton of
                        // the other library.
                        SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] mesbtn = new SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mesbtn[i] = (SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                        }
                        return mesbtn;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtGetDataNS.MessageButton":
                        MessageAuthBrowser4_9Library.IF.DevResExtGetDataNS.MessageButton[] mmesbtn = new MessageAuthBrowser4_9Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mmesbtn[i] = (MessageAuthBrowser4_9Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                        }
                        return mmesbtn;
                    //同名の構造体
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        // The account map and document account types use the same namespace name
                        // in both libraries, so their full names differ only in the library
                        // segment.
                        SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] sda = new SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sda[i] = (SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return sda;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        MessageAuthBrowser4_9Library.IF.Common.AccountMapNS.ScanDocumentAccount[] masda = new MessageAuthBrowser4_9Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            masda[i] = (MessageAuthBrowser4_9Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return masda;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] da = new SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            da[i] = (SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return da;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        MessageAuthBrowser4_9Library.IF.Common.DocumentAccountListNS.DocumentAccount[] mda = new MessageAuthBrowser4_9Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mda[i] = (MessageAuthBrowser4_9Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return mda;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] fd = new SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            fd[i] = (SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return fd;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] mfd = new MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mfd[i] = (MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return mfd;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] fm = new SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            fm[i] = (SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return fm;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.AccountMapNS.FaxMap":
                        MessageAuthBrowser4_9Library.IF.Common.AccountMapNS.FaxMap[] mfm = new MessageAuthBrowser4_9Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mfm[i] = (MessageAuthBrowser4_9Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return mfm;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] fda = new SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            fda[i] = (SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return fda;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        MessageAuthBrowser4_9Library.IF.Common.AccountMapNS.FaxDocumentAccount[] mfda = new MessageAuthBrowser4_9Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mfda[i] = (MessageAuthBrowser4_9Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return mfda;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] sdc = new SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            sdc[i] = (SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return sdc;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] msdc = new MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            msdc[i] = (MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return msdc;
                    //MCSL_V6_ADD
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        // MediaInfo, like the other Common types, maps by the library segment
                        // alone.
                        SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] mi = new SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mi[i] = (SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return mi;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.MediaInfoNS.MediaInfo":
                        MessageAuthBrowser4_9Library.IF.Common.MediaInfoNS.MediaInfo[] mmi = new MessageAuthBrowser4_9Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mmi[i] = (MessageAuthBrowser4_9Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return mmi;
                    //MCSL_V6_ADD
                    //SET,Del_DocCntrlで使用します
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        // General document accounts follow the same Common pattern; the case for
                        // each library builds its own typed array.
                        SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] gda = new SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            gda[i] = (SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return gda;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        MessageAuthBrowser4_9Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] mgda = new MessageAuthBrowser4_9Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mgda[i] = (MessageAuthBrowser4_9Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return mgda;
                    // An element type not listed falls out of the switch to the final null. AToB
                    // then returns false, so CopyTo writes nothing for that row.
                    default:
                        break;
                }
            }

            return null;
        }

        /// <summary>
        /// Follows a dotted path of public property names from obj and returns the value at its
        /// end. Segment 0 names the root object and is skipped, so Root.A.B returns obj.A.B and a
        /// one-segment path returns obj itself. Returns null if a name isn't a property of the
        /// object reached so far, or if any value along the way, the last one included, is null.
        /// </summary>
        private object GetTargetObject(string target, object obj)
        {
            ArrayList objAr = new ArrayList();
            string[] strs = target.Split(new char[] { '.' });
            objAr.Add(obj);
            System.Reflection.PropertyInfo pInfo = null;
            for (int i = 1; i < strs.Length; i++)
            {
                // Each property is looked up on the runtime type of the value just reached, not on
                // a declared type.
                pInfo = objAr[i - 1].GetType().GetProperty(strs[i]);
                if (pInfo == null)
                {
                    return null;
                }
                object newObj = pInfo.GetValue(objAr[i - 1], null);
                if (newObj == null)
                {
                    return null;
                }
                objAr.Add(newObj);
            }
            // Only the last entry of the chain is returned; the earlier entries serve as the
            // parent for each lookup.
            return objAr[objAr.Count - 1];
        }

        //string型、NetworkCredential型のみ空を生成しないと困る。
        private object InstanceObject(string typeName)
        {
            // A string gets an empty string rather than a library instance. AToB then replaces it
            // with the source string itself, because both are System types.
            if (typeName == "System.String")
            {
                return "";
            }
            if (typeName == "System.Net.NetworkCredential")
            {
                // NetworkCredential is created directly as well, and AToB swaps it for the source
                // object through the same System check.
                return new System.Net.NetworkCredential();
            }
            // A name containing the MessageAuthBrowser4_9Library namespace is created through the
            // unqualified Instance. Any other name, including System types other than the two
            // above, goes to MessageAuthBrowser4_9Library.Instance. In both cases the name is
            // first rewritten by ConvertFullName, so Create is asked for the other library's type
            // name.
            if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library"))
            {
                Instance instance = new Instance();
                // For example, a name ending in DevResExtGetDataNS.MessageButton under
                // MessageAuthBrowser4_9Library reaches Create as the SequenceAuthLibrary name
                // ending in ResGetDataNS.MessageButton.
                return instance.Create(ConvertFullName(typeName));
            }
            else
            {
                MessageAuthBrowser4_9Library.Instance instanceV4_9 = new MessageAuthBrowser4_9Library.Instance();
                return instanceV4_9.Create(ConvertFullName(typeName));
            }
        }

        /// <summary>
        /// Splits an array into its elements so that AToB can convert each one. Returns null for
        /// null input.
        /// </summary>
        private object[] SeparateObject(object obj)
        {
            if (obj == null)
            {
                return null;
            }

            //配列は直接カスト
            if (7 < (obj.GetType().FullName).Length && (obj.GetType().FullName).Substring(0, 7) == "System.")
            {
                // An array whose type full name starts with System., such as System.String[] or
                // System.Object[], is cast straight to object[].
                return (object[])obj;
            }
            // Arrays of library types are split instead by the Instance class of their side. The
            // side is chosen by the same namespace test that InstanceObject uses.
            if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library"))
            {
                Instance instance = new Instance();
                return instance.Separate(obj);
            }
            else
            {
                MessageAuthBrowser4_9Library.Instance instanceV4_9 = new MessageAuthBrowser4_9Library.Instance();
                return instanceV4_9.Separate(obj);
            }
        }

        /// <summary>
        /// Writes Value at the end of a dotted path that starts at obj, skipping segment 0 the same
        /// way GetTargetObject does. Returns false if a property along the path doesn't exist or an
        /// intermediate value is null.
        /// </summary>
        private bool SetValue(object obj, string[] str, object Value)
        {
            // Writes Value at the end of the dotted path. objAR holds the chain of objects reached
            // so far and gains one entry per intermediate segment, so objAR[i - 1] and the last
            // entry are the same object at every step.
            ArrayList objAR = new ArrayList();
            objAR.Add(obj);
            System.Reflection.PropertyInfo pInfo = null;

            for (int i = 1; i < str.Length; i++)
            {
                pInfo = objAR[i - 1].GetType().GetProperty(str[i]);
                if (pInfo == null)
                {
                    //存在しないプロパティ
                    return false;
                }

                // At the last segment the value is written into the parent reached so far, so
                // Root.A.B sets obj.A.B. A path made of only the root segment never enters the
                // loop and returns true without writing.
                if (i + 1 == str.Length)
                {
                    pInfo.SetValue(objAR[objAR.Count - 1], Value, null);
                }
                else
                {
                    //プロパティ情報から値を取得する。
                    object o = pInfo.GetValue(objAR[i - 1], null);
                    // A null intermediate value stops the walk because there is no object to write
                    // into; no parent objects are created on the way.
                    if (o == null)
                    {
                        return false;
                    }
                    //次の参照先を記録しておく
                    objAR.Add(o);
                }
            }
            return true;
        }

        /// <summary>
        /// Copies each mapped value from input into output. table holds one row per mapping, with a
        /// dotted path for each side: bTo true reads input at column 1 and writes output at column
        /// 0, and false does the reverse. Rows whose output path starts with a name other than
        /// output's short type name are skipped, so one table can serve several message types. A
        /// row whose source value is missing, or that AToB can't convert, leaves the output
        /// property as it was.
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

            int i_col = 0;
            int o_col = 0;
            if (bTo)
            {
                i_col = 1;
            }
            else
            {
                o_col = 1;
            }

            // For a two-column table, Length counts every cell, so half of it is the row count.
            // Three rows give a Length of 6, and i runs from 0 to 2.
            for (int i = 0; i < (table.Length / 2); i++)
            {
                // The source value is read before the root check. A missing property or a null
                // along the source path gives null, and AToB then returns false.
                object objA = GetTargetObject(table[i, i_col], input);
                object objB = null;

                string outputTypeName = output.GetType().Name;
                // Only the short type name is compared, without its namespace, against segment 0
                // of the output path. A row whose output path starts with Foo applies only when
                // output's type is named Foo.
                if (outputTypeName == table[i, o_col].Split(new char[] { '.' })[0])
                {
                    //変換先として指定されているオブジェクトのみ変換する
                    objB = GetTargetObject(table[i, o_col], output);
                    // AToB replaces objB with a fresh converted value whenever it returns true,
                    // and only then is the value written along the output path. SetValue writes
                    // nothing if that path breaks on a missing property or a null parent.
                    if (AToB(objA, ref objB))
                    {
                        SetValue(output, table[i, o_col].Split(new char[] { '.' }), objB);
                    }
                }
            }
        }

        /// <summary>
        /// Converts objA into a value built for the other library and stores it in objB, returning
        /// whether objB holds a usable result. Arrays are converted element by element. Other
        /// objects get a fresh counterpart instance from InstanceObject, and its same-named public
        /// properties are filled by recursion. Whatever objB held on entry is replaced once the
        /// method gets past the null check.
        /// </summary>
        public bool AToB(object objA, ref object objB)
        {
            if (objA == null)
            {
                // A null source gives false and leaves objB untouched, so the caller keeps what
                // the target held.
                return false;
            }

            //配列の場合
            if (objA.GetType().IsArray)
            {
                // Each element is converted on its own. An element that fails, including a null
                // one, is kept as a null entry so that positions stay aligned with the source
                // array.
                ArrayList ar = new ArrayList();
                object[] objs = SeparateObject(objA);
                foreach (object o in objs)
                {
                    object obj = null;
                    if (AToB(o, ref obj))
                    {
                        ar.Add(obj);
                    }
                    else
                    {
                        //変換できない場合は、null?
                        ar.Add(null);
                    }
                }
                //arにあるオブジェクトの型を検査し、対応する配列を生成し、コピーしていく
                objB = ToArrayObject(ar);
                // An empty source array, or one whose elements all fail, leaves no non-null entry,
                // so ToArrayObject returns null. Such arrays are reported as not converted and
                // aren't copied.
                if (objB == null)
                {
                    return false;
                }
                return true;
            }

            //namespace名を探して、どのinterfaceに渡すものなのか判断する
            objB = InstanceObject(objA.GetType().FullName);
            // A null from InstanceObject means no counterpart could be created, so the conversion
            // fails.
            if (objB == null)
            {
                return false;
            }

            //同じ構造を持っているかどうか判定する。まずは名前が同じかどうかだな。
            if (objA.GetType() == null || objB.GetType() == null)
            {
                // Returns false only when one of the two type objects is null.
                return false;
            }
            // The two types must share a short name, such as LinkButton in both libraries. If the
            // names differ, no properties are copied, but the fresh instance is still returned
            // with true.
            if (objA.GetType().Name == objB.GetType().Name)
            {
                //system.Xということは、Stringなどプロパティを持たないもの。
                if (7 < (objA.GetType().FullName).Length && (objA.GetType().FullName).Substring(0, 7) == "System.")
                {
                    // A full name longer than seven characters that starts with System. marks a
                    // System type such as string or NetworkCredential. The source object itself is
                    // passed on instead of the instance from InstanceObject, so both sides hold
                    // the same reference.
                    objB = objA;
                    return true;
                }
                //結構たいへんだ。同じプロパティの有無で判定するしかないな。
                foreach (System.Reflection.PropertyInfo pInfoA in objA.GetType().GetProperties())
                {
                    // Properties are matched by name only. A source property with no same-named
                    // target property is skipped, and properties that exist only on the target
                    // keep the values the fresh instance was created with.
                    System.Reflection.PropertyInfo pInfoB = objB.GetType().GetProperty(pInfoA.Name);
                    if (pInfoB != null)
                    {
                        //同じメンバについてもAToBするようにする(再帰的にAToBしていく)
                        object obj = pInfoB.GetValue(objB, null);
                        // The target's current value is read and passed in, but the recursive call
                        // replaces it whenever it succeeds. On failure, for example when the
                        // source value is null, the target property is not set.
                        if (AToB(pInfoA.GetValue(objA, null), ref obj))
                        {
                            pInfoB.SetValue(objB, obj, null);
                        }
                    }
                }
            }


            // Reaching this point means objB holds a fresh counterpart, whether or not its
            // properties were filled, so the method reports success.
            return true;
        }

    }
}
