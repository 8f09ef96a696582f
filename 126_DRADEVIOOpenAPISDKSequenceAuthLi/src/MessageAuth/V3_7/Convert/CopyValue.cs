/*
 * Converts objects between two parallel type families by copying property values through
 * reflection. The two families' full names differ only in the
 * MessageAuth3_7Library/SequenceAuthLibrary segment and in a mapped namespace segment. CopyTo
 * walks a two-column table of dotted property paths: it reads a value from the input, lets AToB
 * rebuild it as the counterpart type, and writes it into the output. AToB recurses through arrays
 * and public properties, using InstanceObject and SeparateObject to create and split objects, and
 * ToArrayObject to turn collected elements back into a typed array. ConvertFullName supplies every
 * counterpart name from the pair list filled in the constructor.
 */
using System;
using System.Collections;
using System.Reflection;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V3_7.Convert
{
    /// <summary>
    /// Holds one pair list per instance. The list is built in the constructor and only read
    /// afterwards, so an instance can serve any number of CopyTo calls.
    /// </summary>
    class CopyValue
    {
        /// <summary>
        /// Value of the third dotted segment in every type name of one family. ConvertFullName
        /// swaps it with SEQUENCE_HEADER, and the reverse.
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuth3_7Library";
        /// <summary>
        /// Third-segment value of the other family, the swap partner of MESSAGE_HEADER in
        /// ConvertFullName.
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";
        /// <summary>
        /// Pairs of namespace names for the fifth dotted segment. ConvertFullName replaces a
        /// segment equal to either side of a pair with the other side, taking the first matching
        /// pair in insertion order.
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();
        /// <summary>
        /// Fills the pair list. Each App or Dev request call adds two pairs, one for the request
        /// and one for the response namespace; each report call adds one. For example "Confirm"
        /// yields ReqConfirmNS with AppReqExtConfirmNS, and ResConfirmNS with AppResExtConfirmNS.
        /// </summary>
        public CopyValue()
        {
            AddAppReqNameSpaceKey("UserLogout");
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

            // Device names map the Req/Res prefixes to DevReqExt/DevResExt instead.
            // "NotifyCounter" gives ReqNotifyCounterNS with DevReqExtNotifyCounterNS, which the
            // NotifyCounter cases in ToArrayObject depend on.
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

            // Report names produce a single Rpt pair with no response counterpart, for example
            // RptJobStatusNS with DevRptExtJobStatusNS.
            AddDevRptNameSpaceKey("Disconnect");
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");

            // This pair does not follow the Res+name+NS form the helpers build, so it is added
            // directly.
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }

        /// <summary>
        /// Maps a full type name from one library to the matching name in the other. For example,
        /// "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevResExtGetDataNS.MessageButton" becomes
        /// "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton", and the same
        /// call turns the result back again.
        /// </summary>
        private string ConvertFullName(string s)
        {
            //先頭の名前空間の"MessageAuth3_7Library"と"SequenceAuthLibrary"の入れ替え
            string[] ss = s.Split(new char[] { '.' });
            // Index 2 is only touched when there are at least four segments. System.Int32 (two
            // segments) and System.Net.NetworkCredential (three) pass this step unchanged.
            if ( ss.Length > 3 )
            {
                if ( ss[2].Equals( MESSAGE_HEADER ) ) 
                {
                    ss[2] = SEQUENCE_HEADER;
                }
                else if (ss[2].Equals(SEQUENCE_HEADER))
                {
                    ss[2] = MESSAGE_HEADER;
                }
            }

            // Index 4 is the namespace directly below IF in both families, and it is only looked
            // at when a type name follows it. Segments such as Common match no pair and stay as
            // they are, so Common types differ between families only in segment 2.
            if ( ss.Length > 5 )
            {
                // Linear search in both directions, first match wins. Trace for
                // DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination:
                // segment 2 has already become MessageAuth3_7Library, and ReqNotifyCounterNS
                // equals Key1 of the NotifyCounter pair. The result is
                // DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.Destination.
                foreach ( KeyPair k in m_NameSpaceKeyList )
                {
                    if ( k.Key1.Equals( ss[4] ) )
                    {
                        ss[4] = k.Key2;
                        // Stopping after one replacement keeps the newly written value from being
                        // matched again by a later pair in the same call.
                        break;
                    }
                    else if (k.Key2.Equals(ss[4]))
                    {
                        ss[4] = k.Key1;
                        break;
                    }
                }
            }

            // Rejoins the segments with dots. The segment count is unchanged and the last segment
            // is never rewritten, so the short type name stays the same on both sides.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < ss.Length; i++)
            {
                if (i != 0)
                {
                    sb.Append(".");
                }
                sb.Append(ss[i]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Adds the request pair Req+name+NS with AppReqExt+name+NS and the response pair
        /// Res+name+NS with AppResExt+name+NS.
        /// </summary>
        private void AddAppReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add( new KeyPair("Req"+name+"NS", "AppReqExt"+name+"NS"));
            m_NameSpaceKeyList.Add( new KeyPair("Res"+name+"NS", "AppResExt"+name+"NS"));
        }

        /// <summary>
        /// Same shape as the App helper, but the second side of each pair uses the DevReqExt and
        /// DevResExt prefixes.
        /// </summary>
        private void AddDevReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add( new KeyPair("Req"+name+"NS", "DevReqExt"+name+"NS"));
            m_NameSpaceKeyList.Add( new KeyPair("Res"+name+"NS", "DevResExt"+name+"NS"));
        }

        /// <summary>
        /// Adds one pair, Rpt+name+NS with DevRptExt+name+NS.
        /// </summary>
        private void AddDevRptNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add( new KeyPair("Rpt"+name+"NS", "DevRptExt"+name+"NS"));
        }

        /// <summary>
        /// Turns the element list built by AToB into an array of the concrete element type, because
        /// a reflection write to a property of type T[] needs a T[], not an object[]. Returns null
        /// for a null or empty list, for a list of only nulls, and for any element type not listed
        /// below. AToB treats that null as failure.
        /// </summary>
        private object ToArrayObject(ArrayList ar)
        {
            if ( ar == null )
            {
                return null;
            }

            // An empty list falls through to the final return null, so an empty source array is
            // never written into the output.
            if ( 0 < ar.Count)
            {
                //最初にNOT NULLのオブジェクトを探す
                object obj = null;
                // AToB stores elements that failed conversion as null, so the element type comes
                // from the first non-null entry. For [null, Selection, null] the result is a
                // Selection[3] with nulls kept at positions 0 and 2.
                for ( int i=0; i<ar.Count; i++)
                {
                    if (ar[i] != null)
                    {
                        obj = ar[i];
                        break;
                    }
                }
                // Reached when every element is null, as with [null, null]; no array type can be
                // chosen then.
                if (obj == null)
                {
                    return null;
                }
                // Dispatches on the exact runtime full name, so a derived type or any type missing
                // here gives null. Every element is then cast to the matched type: nulls pass, but
                // an element of another type throws InvalidCastException. Each SDK type is listed
                // for both families, so arrays convert in either direction.
                switch (obj.GetType().FullName)
                {
                    // AToB returns strings as the same references, so the string[] built here
                    // holds the source values.
                    case "System.String":
                        string[] ss = new string[ar.Count];
                        for ( int i=0; i<ar.Count; i++)
                        {
                            ss[i] = (string)ar[i];
                        }
                        return ss;

                    // Each case allocates an array of the matched type with the full list length
                    // and casts element by element. A new array element type needs a case for its
                    // exact full name in each family.
                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ControlNS.Selection":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ControlNS.Selection [] ii = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ControlNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ii[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ControlNS.Selection)ar[i];
                        }
                        return ii;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.LinkButtonNS.LinkButton":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.LinkButtonNS.LinkButton[] jj = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            jj[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return jj;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.SelectionDataNS.Selection[] kk = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            kk[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return kk;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ValueListListNS.ValueList":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ValueListListNS.ValueList[] ll = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ll[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return ll;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] uu = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            uu[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                        }
                        return uu;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] vv = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            vv[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return vv;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] ww = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ww[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return ww;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] xx = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            xx[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return xx;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] yy = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            yy[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return yy;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] zz = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            zz[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                        }
                        return zz;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ControlNS.Control":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ControlNS.Control[] aa = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ControlNS.Control[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            aa[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ControlNS.Control)ar[i];
                        }
                        return aa;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.StatusInfoNS.StatusErrorInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.StatusInfoNS.StatusErrorInfo[] cc = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            cc[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return cc;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] ee = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ee[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return ee;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] dd = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            dd[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return dd;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] ff = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ff[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return ff;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] gg = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            gg[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return gg;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] aj = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            aj[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return aj;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] ak = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ak[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return ak;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] al = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            al[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return al;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] am = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            am[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return am;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] an = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            an[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return an;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.Queue":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.Queue[] ao = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ao[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return ao;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] ap = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ap[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return ap;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] aq = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            aq[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return aq;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] hh = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            hh[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return hh;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.Operation":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.Operation[] ii2 = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ii2[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return ii2;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] jj2 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            jj2[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return jj2;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ShortCutListNS.ShortCut":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ShortCutListNS.ShortCut[] kk2 = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            kk2[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return kk2;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] ll2 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ll2[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return ll2;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.DocumentChargeListNS.DocumentCharge[] mm = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mm[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return mm;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] nn = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            nn[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return nn;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] oo = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            oo[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return oo;

                    // Notify-counter types sit in ReqNotifyCounterNS in one family and
                    // DevReqExtNotifyCounterNS in the other, matching the pair the NotifyCounter
                    // constructor call registers. That is why both spellings appear.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] pp = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            pp[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return pp;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] qq = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            qq[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return qq;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[] rr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            rr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                        }
                        return rr;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[] ss2 = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ss2[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                        }
                        return ss2;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] tt = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            tt[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                        }
                        return tt;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.Destination":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.Destination[] uu2 = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            uu2[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                        }
                        return uu2;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] vv2 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            vv2[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                        }
                        return vv2;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevResExtGetDataNS.MessageButton":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevResExtGetDataNS.MessageButton[] ww2 = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ww2[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                        }
                        return ww2;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] xx2 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            xx2[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return xx2;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AccountMapNS.ScanDocumentAccount[] yy2 = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            yy2[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return yy2;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] zz2 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            zz2[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return zz2;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.DocumentAccountListNS.DocumentAccount[] aa2 = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            aa2[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return aa2;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] bb2 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            bb2[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return bb2;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] cc2 = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            cc2[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return cc2;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] dd2 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            dd2[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return dd2;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.MediaInfoNS.MediaInfo":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.MediaInfoNS.MediaInfo[] ee2 = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ee2[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return ee2;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] ff2 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ff2[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return ff2;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AccountMapNS.FaxMap":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AccountMapNS.FaxMap[] gg2 = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            gg2[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return gg2;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] hh2 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            hh2[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return hh2;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AccountMapNS.FaxDocumentAccount[] ii3 = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ii3[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return ii3;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] jj3 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            jj3[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return jj3;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] kk3 = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            kk3[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return kk3;

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] ll3 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            ll3[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return ll3;

                    case "DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] mm3 = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            mm3[i] = (DRADEVIO.OpenAPISDK.MessageAuth3_7Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return mm3;

                    // Unlisted element types land here and end at the final return null, which
                    // makes AToB report failure for the whole array.
                    default:
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// Follows a dotted path from obj. Segment 0 names the root and is skipped; each later
        /// segment is read as a public property of the previous value. For "Root.Status.Code" it
        /// returns obj.Status.Code, and a one-segment path returns obj itself. Returns null when a
        /// property is missing or any value along the path, the last included, is null.
        /// </summary>
        private object GetTargetObject(string target, object obj)
        {
            // al[i] holds the value reached after i steps, so al[i - 1] is the object whose
            // property is read next.
            ArrayList al = new ArrayList();
            string[] names = target.Split(new char[]{'.'});
            
            al.Add(obj);
            for(int i = 1; i < names.Length; i++)
            {
                // The property is looked up on the runtime type, so properties that only a derived
                // object declares are found too.
                PropertyInfo p = al[i - 1].GetType().GetProperty(names[i]);
                if(p == null) return null;
                
                object val = p.GetValue(al[i - 1], null);
                if(val == null) return null;

                al.Add(val);
            }
            return al[al.Count -1];
        }

        /// <summary>
        /// Creates an empty object of the counterpart type, which AToB then fills. Strings and
        /// NetworkCredential are made directly. For both, the created value only serves to pass
        /// AToB's short-name comparison, after which AToB keeps the source object itself.
        /// </summary>
        private object InstanceObject(string typeName)
        {
            if (typeName == "System.String")
            {
                return "";
            }

            if (typeName == "System.Net.NetworkCredential")
            {
                return new System.Net.NetworkCredential();
            }

            // Names from MessageAuth3_7Library go to the unqualified Instance, and all others to
            // MessageAuth3_7Library.Instance. Both receive the converted name, so the object
            // created belongs to the opposite family. Other System names such as System.Int32 have
            // too few segments to be rewritten and reach the second Create unchanged.
            if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth3_7Library"))
            {
                Instance ins = new Instance();
                return ins.Create(ConvertFullName(typeName));
            }
            else
            {
                DRADEVIO.OpenAPISDK.MessageAuth3_7Library.Instance ins = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.Instance();
                return ins.Create(ConvertFullName(typeName));
            }
        }

        /// <summary>
        /// Splits an array into its elements for AToB. Arrays whose full name starts with "System."
        /// are cast straight to object[], which relies on array covariance: string[] works, while a
        /// value-type array such as int[] throws InvalidCastException. SDK arrays are handed to
        /// Separate, with the Instance type picked by family as in InstanceObject.
        /// </summary>
        private object[] SeparateObject(object obj)
        {
            // AToB never reaches this with null, since it returns false for a null source before
            // splitting.
            if (obj == null) return null;
            // The length test keeps Substring from throwing on type names shorter than seven
            // characters.
            if (7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                return (object[])obj;
            }

            if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth3_7Library"))
            {
                Instance ins = new Instance();
                return ins.Separate(obj);
            }
            else
            {
                DRADEVIO.OpenAPISDK.MessageAuth3_7Library.Instance ins = new DRADEVIO.OpenAPISDK.MessageAuth3_7Library.Instance();
                return ins.Separate(obj);
            }
        }

        /// <summary>
        /// Writes Value to the property at the end of the path str, reading each property in
        /// between. Segment 0 is the root type name and is skipped, as in GetTargetObject. Returns
        /// false if a property on the path is missing or an intermediate value on the path is null.
        /// </summary>
        private bool SetValue(object obj, string[] str, object Value)
        {
            ArrayList al = new ArrayList();
            al.Add(obj);
            PropertyInfo p = null;
            for (int i = 1; i < str.Length; i++)
            {
                p = al[i - 1].GetType().GetProperty(str[i]);
                if (p == null) return false;
                // Only the last segment is written, on the object reached so far; al[al.Count - 1]
                // equals al[i - 1] here because each step adds one value. A one-segment path
                // writes nothing and still returns true. The write throws if the property has no
                // setter or Value does not fit its type, which is why arrays must arrive typed
                // from ToArrayObject.
                if (i + 1 == str.Length)
                {
                    p.SetValue(al[al.Count - 1], Value, null);
                }
                else
                {
                    object val = p.GetValue(al[i - 1], null);
                    if (val == null) return false;
                    al.Add(val);
                }
            }
            return true;
        }

        /// <summary>
        /// Copies every mapped value from input into output. Each table row pairs two dotted paths,
        /// and bTo picks the direction: true reads column 1 and writes column 0, false reads column
        /// 0 and writes column 1. Throws ArgumentNullException for a null input or output. A row
        /// whose source value is null or cannot be converted leaves output unchanged.
        /// </summary>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            if (input == null) throw new ArgumentNullException("input");
            if (output == null) throw new ArgumentNullException("output");
            
            // cnt1 is the source column and cnt2 the target column; exactly one of them ends up as
            // 1.
            int cnt1 = 0;
            int cnt2 = 0;
            if (bTo)
            {
                cnt1 = 1;
            }
            else
            {
                cnt2 = 1;
            }

            // table.Length counts every cell, so Length / 2 is the row count only for a two-column
            // table: 5 rows give Length 10, and i runs from 0 to 4. A three-column table of 5 rows
            // gives 7 and indexes past the last row, throwing IndexOutOfRangeException.
            for (int i = 0; i < table.Length / 2; i++)
            {
                // The first segment of the source path is not compared with input's type, because
                // GetTargetObject ignores it.
                object obj1 = GetTargetObject(table[i, cnt1], input);
                object obj2 = null;
                // A row applies only when the target path starts with the output's short type
                // name, without namespace, so one table can hold rows for several output types.
                // For the row ("Src.Status.Code", "Dst.Info.Code") with bTo false,
                // input.Status.Code is converted and written to output.Info.Code only if output's
                // type is named Dst.
                if (output.GetType().Name == table[i, cnt2].Split(new char[] { '.' })[0])
                {
                    // The current target value is passed by reference, but AToB replaces it with a
                    // new counterpart object whenever the source is non-null. Existing target
                    // values are therefore replaced, not merged.
                    obj2 = GetTargetObject(table[i, cnt2], output);
                    if (AToB(obj1, ref obj2))
                    {
                        // SetValue returns false for a missing property or a null intermediate on
                        // the target path, and that row is then left uncopied.
                        SetValue(output, table[i, cnt2].Split(new char[] { '.' }), obj2);
                    }
                }
            }
        }

        /// <summary>
        /// Builds in objB a counterpart of objA and reports whether it produced one. Null gives
        /// false, and arrays convert element by element. System types pass through as the same
        /// reference. Other objects are created as the counterpart type and filled property by
        /// property through recursion.
        /// </summary>
        public bool AToB(object objA, ref object objB)
        {
            if (objA == null) return false;

            // An element that fails conversion is kept as null, so positions and length match the
            // source. The array as a whole fails only when ToArrayObject returns null. For three
            // Selection elements where only the middle one fails, objB becomes a three-element
            // counterpart Selection array with null in the middle.
            if (objA.GetType().IsArray)
            {
                ArrayList al = new ArrayList();
                // SeparateObject returns the elements in order; for a string[] it is the array
                // itself cast to object[].
                object[] targets = SeparateObject(objA);
                foreach (object obj in targets)
                {
                    object o = null;
                    if (AToB(obj, ref o))
                    {
                        al.Add(o);
                    }
                    else
                    {
                        al.Add(null);
                    }
                }
                objB = ToArrayObject(al);
                if (objB == null) return false;
                return true;
            }
            
            // The check below compares short names, which ConvertFullName never rewrites, so a
            // created counterpart passes it. If Create returns an object with another short name,
            // no properties are copied, yet true is still returned with that object in objB.
            objB = InstanceObject(objA.GetType().FullName);
            if (objB == null) return false;
            if (objA.GetType() == null || objB.GetType() == null) return false;

            if (objA.GetType().Name == objB.GetType().Name)
            {
                // System values such as strings or boxed numbers are not copied member by member.
                // objB becomes the very same reference as objA, so source and target share it
                // afterwards.
                if (7 < objA.GetType().FullName.Length && objA.GetType().FullName.Substring(0, 7) == "System.")
                {
                    objB = objA;
                    return true;
                }
                
                // Each public property of objA is matched by name on objB, and properties without
                // a counterpart are skipped. Each value converts recursively and is written only
                // when conversion succeeds, so a null source property leaves objB's created value
                // as it was. The counterpart property must be writable and accept the converted
                // type, or SetValue throws.
                foreach (PropertyInfo p in objA.GetType().GetProperties())
                {
                    PropertyInfo p2 = objB.GetType().GetProperty(p.Name);
                    if (p2 != null)
                    {
                        object val = p2.GetValue(objB, null);
                        if (AToB(p.GetValue(objA, null), ref val))
                        {
                            p2.SetValue(objB, val, null);
                        }
                    }
                }
            }
            // Also reached when the short names differ, so true means an object was created, not
            // that any property was copied.
            return true;
        }
    }
}
