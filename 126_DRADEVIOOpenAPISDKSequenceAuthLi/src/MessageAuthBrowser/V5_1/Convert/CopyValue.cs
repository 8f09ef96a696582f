/*
 * Converts objects between two parallel message models by reflection. A type's full name in one
 * model differs from its counterpart only in the third namespace segment (MESSAGE_HEADER versus
 * SEQUENCE_HEADER) and sometimes in the fifth. CopyTo walks a two-column table of dotted property
 * paths: GetTargetObject reads each source value, AToB builds its counterpart, and SetValue writes
 * the result into the output object. AToB creates each counterpart through InstanceObject, which
 * renames the type with ConvertFullName, then recurses into properties with the same name. Arrays
 * are split by SeparateObject, converted element by element and rebuilt by ToArrayObject into a
 * typed array. The one piece of shared state is the key-pair list, which the constructor fills and
 * ConvertFullName reads.
 */
using System;
using System.Text;
using System.Reflection;
using System.Collections;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    /// <summary>
    /// Each instance builds its own key list of 91 entries in the constructor. Nothing shown here
    /// writes to that list after construction, so one instance can be reused for any number of
    /// conversions.
    /// </summary>
    class CopyValue
    {
        /// <summary>
        /// Third dot-separated segment (index 2) of message-side full names. ConvertFullName swaps
        /// it with SEQUENCE_HEADER, while InstanceObject and SeparateObject look for the longer
        /// prefix that contains it to pick a factory.
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuthBrowser5_1Library";
        /// <summary>
        /// Sequence-side value of that third segment; a name carrying it becomes a message-side
        /// name after ConvertFullName.
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";
        /// <summary>
        /// Ordered KeyPair entries whose Key1 is the sequence-side fifth segment (such as
        /// "ReqNotifyCounterNS") and whose Key2 is the message-side one (such as
        /// "DevReqExtNotifyCounterNS"). ConvertFullName scans from the start and stops at the first
        /// entry with either key equal, so insertion order decides any key that appears in more
        /// than one pair.
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        /// <summary>
        /// Registers every fifth-segment pair the converter knows. A request or report namespace
        /// that is not listed here keeps its fifth segment unchanged, and the converted name is
        /// passed to the other model's factory as it is.
        /// </summary>
        public CopyValue()
        {
            // Application-side messages give two pairs each. For example, "GetUserProperties" adds
            // ReqGetUserPropertiesNS with AppReqExtGetUserPropertiesNS and ResGetUserPropertiesNS
            // with AppResExtGetUserPropertiesNS, the namespaces of the User and
            // AttributeInfoExistenceResult cases in ToArrayObject.
            AddAppReqNameSpaceKey("UserLogout");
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
            AddAppReqNameSpaceKey("SetJobReceiptState");
            // Device-side requests use the DevReqExt and DevResExt prefixes instead, so
            // "NotifyCounter" maps ReqNotifyCounterNS to DevReqExtNotifyCounterNS. Key1 carries no
            // App or Dev marker, so a name registered by both helpers would give two pairs with
            // the same Key1, and only the earlier one would be found when converting from the
            // sequence side.
            AddDevReqNameSpaceKey("Authenticate");
            AddDevReqNameSpaceKey("GetControlData");
            AddDevReqNameSpaceKey("GetApplicationConfiguration");
            // "GetData" pairs ResGetDataNS with DevResExtGetDataNS, the two namespaces of the
            // MessageButton cases in ToArrayObject.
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
            AddDevReqNameSpaceKey("GetCostCenterResetScreen");
            // Device reports add a single Rpt pair with no response counterpart. For example,
            // "ClearUserPropertiesResult" maps RptClearUserPropertiesResultNS to
            // DevRptExtClearUserPropertiesResultNS, the namespace of the UserInformation cases in
            // ToArrayObject.
            AddDevRptNameSpaceKey("Disconnect");
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");
            AddDevRptNameSpaceKey("LogoutNotification");
            AddDevRptNameSpaceKey("NotifySMBFBInfo");
            AddDevRptNameSpaceKey("NotifyCostCenterResettingResult");
            AddDevRptNameSpaceKey("ClearUserPropertiesResult");
            // No helper can build this pair, because the sequence-side name has no Req, Res or Rpt
            // prefix and its command part differs from the message side's, so the KeyPair is added
            // by hand.
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }

        /// <summary>
        /// Swaps a full type name between the two models by rewriting two dot-separated segments,
        /// leaving the rest as it is. For example,
        /// "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.Destination"
        /// becomes "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination", and
        /// the same call maps it back again. Both model libraries must keep this five-level layout
        /// for the swap to find the matching type.
        /// </summary>
        private string ConvertFullName(string s)
        {
            // Segments are edited in place and joined again with dots at the end, so a name that
            // matches nothing comes back identical; "System.String", for example, splits into two
            // segments and is returned unchanged.
            string[] splitStr = s.Split('.');
            // Index 2 exists only from four segments on. A three-segment name such as
            // "System.Collections.ArrayList" is therefore left alone, which matters because
            // InstanceObject passes System names through here too.
            if (3 < splitStr.Length)
            {
                // The comparison is exact and case-sensitive. The two branches exclude each other,
                // so one call flips the header once and a second call restores it.
                if (splitStr[2].Equals(MESSAGE_HEADER)) {
                    splitStr[2] = SEQUENCE_HEADER;
                } else if(splitStr[2].Equals(SEQUENCE_HEADER)) {
                    splitStr[2] = MESSAGE_HEADER;
                }
            }

            // The fifth segment is looked up only when a sixth follows it, that is, when it is a
            // namespace and not the type name. For "...IF.Common.LinkButtonNS.LinkButton" index 4
            // is "Common", which no pair holds, so only the header changes.
            if (5 < splitStr.Length)
            {
                // Each pair is tested in both directions, so one list serves conversion either
                // way. The break is needed because splitStr[4] has just been rewritten, and a
                // later pair whose key equals the new value would otherwise rewrite it again.
                foreach (KeyPair value in m_NameSpaceKeyList)
                {

                    if (value.Key1.Equals(splitStr[4]))
                    {
                        splitStr[4] = value.Key2;
                        break;
                    }
                    else if (value.Key2.Equals(splitStr[4]))
                    {
                        splitStr[4] = value.Key1;
                        break;
                    }
                }
            }

            
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < splitStr.Length; i++)
            {
                if (0 != i)
                {
                    sb.Append(".");
                }
                sb.Append(splitStr[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Both the request and response namespaces of an application message are registered, so
        /// types on either side of that exchange convert alike.
        /// </summary>
        private void AddAppReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }
        

        /// <summary>
        /// Unlike AddAppReqNameSpaceKey, the message-side prefixes here start with Dev, so
        /// "Connect" yields ReqConnectNS with DevReqExtConnectNS and ResConnectNS with
        /// DevResExtConnectNS.
        /// </summary>
        private void AddDevReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// A report has no response, so it yields only one pair: "JobStatus" gives RptJobStatusNS
        /// with DevRptExtJobStatusNS.
        /// </summary>
        private void AddDevRptNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }

        /// <summary>
        /// Turns the list AToB builds from converted array elements into an array typed by the
        /// first non-null element's runtime type, so PropertyInfo.SetValue can assign it to a typed
        /// array property. It returns null for a null or empty list, a list of only nulls, or an
        /// element type with no case below, and AToB then reports failure. Example: [null, b],
        /// where b is a sequence-side LinkButton, becomes a LinkButton[2] holding null and b.
        /// </summary>
        private object ToArrayObject(ArrayList ar)
        {
            if (ar == null)
            {
                return null;
            }
            if (0 < ar.Count)
            {
                object baseObject = null;
                // Leading nulls are skipped only to find a type. Nulls after that are copied into
                // the new array in place, because a null reference casts to any reference type.
                for (int i = 0; i < ar.Count; i++)
                {
                    if (ar[i] != null)
                    {
                        baseObject = ar[i];
                        break;
                    }
                }

                // An all-null list, such as two source elements that both failed to convert, gives
                // no type and returns null.
                if (null == baseObject)
                {
                    return null;
                }

                // The match is on the exact full name, so later elements must be castable to that
                // same type; an element of an unrelated type makes its cast throw
                // InvalidCastException.
                switch (baseObject.GetType().FullName)
                {
                    // AToB hands a string element back as the same instance, so the new string
                    // array shares its strings with the source array.
                    case "System.String":
                        string[] resultStr = new string[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            resultStr[i] = (string)ar[i];
                        }
                        return resultStr;
                    // The cases come in pairs, one per model, so the same switch serves conversion
                    // in both directions. A new array element type needs a case for each side, or
                    // arrays of it come back null and the target keeps its old value.
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.LinkButtonNS.LinkButton":
                        MessageAuthBrowser5_1Library.IF.Common.LinkButtonNS.LinkButton[] result001 =
                            new MessageAuthBrowser5_1Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result001[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return result001;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.SelectionDataNS.Selection":
                        MessageAuthBrowser5_1Library.IF.Common.SelectionDataNS.Selection[] result002 =
                            new MessageAuthBrowser5_1Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result002[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return result002;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.ValueListListNS.ValueList":
                        MessageAuthBrowser5_1Library.IF.Common.ValueListListNS.ValueList[] result003 =
                            new MessageAuthBrowser5_1Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result003[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return result003;
                    // ControlNS.Selection and SelectionDataNS.Selection share the short name
                    // Selection, which is why the cases are keyed on full names and not on
                    // Type.Name.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        SequenceAuthLibrary.IF.Common.ControlNS.Selection[] result004 =
                            new SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result004[i] =
                                (SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                        }
                        return result004;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] result005 =
                            new SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result005[i] =
                                (SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                        }
                        return result005;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] result006 =
                            new SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result006[i] =
                                (SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                        }
                        return result006;
                    // StatusInfoNS sits directly under IF, so it is the fifth segment. No pair
                    // holds it, so the two StatusErrorInfo names differ only in the header.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] result007 =
                            new SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result007[i] =
                                (SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return result007;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] result008 =
                            new SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result008[i] =
                                (SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                        }
                        return result008;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        SequenceAuthLibrary.IF.Common.ControlNS.Control[] result009 =
                            new SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result009[i] =
                                (SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                        }
                        return result009;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.StatusInfoNS.StatusErrorInfo":
                        MessageAuthBrowser5_1Library.IF.StatusInfoNS.StatusErrorInfo[] result010 =
                            new MessageAuthBrowser5_1Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result010[i] =
                                (MessageAuthBrowser5_1Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                        }
                        return result010;
                    // The AuthenticationDevice, AuthenticationServerInformation and
                    // PrintFunctionInformationNS element types all sit under Common, so each pair
                    // of cases differs only in the header segment.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] result011 =
                            new SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result011[i] =
                                (SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return result011;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        MessageAuthBrowser5_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] result012 =
                            new MessageAuthBrowser5_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result012[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                        }
                        return result012;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] result013 =
                            new SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result013[i] =
                                (SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return result013;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        MessageAuthBrowser5_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] result014 =
                            new MessageAuthBrowser5_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result014[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                        }
                        return result014;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] result015 =
                            new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result015[i] =
                                (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return result015;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] result016 =
                            new MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result016[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                        }
                        return result016;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] result017 =
                            new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result017[i] =
                                (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return result017;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] result018 =
                            new MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result018[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                        }
                        return result018;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] result019 =
                            new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result019[i] =
                                (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return result019;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.Queue":
                        MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.Queue[] result020 =
                            new MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result020[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                        }
                        return result020;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] result021 =
                            new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result021[i] =
                                (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return result021;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] result022 =
                            new MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result022[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                        }
                        return result022;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] result023 =
                            new SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result023[i] =
                                (SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return result023;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.Operation":
                        MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.Operation[] result024 =
                            new MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result024[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                        }
                        return result024;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] result025 =
                            new SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result025[i] =
                                (SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return result025;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.ShortCutListNS.ShortCut":
                        MessageAuthBrowser5_1Library.IF.Common.ShortCutListNS.ShortCut[] result026 =
                            new MessageAuthBrowser5_1Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result026[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                        }
                        return result026;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] result027 =
                            new SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result027[i] =
                                (SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return result027;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        MessageAuthBrowser5_1Library.IF.Common.DocumentChargeListNS.DocumentCharge[] result028 =
                            new MessageAuthBrowser5_1Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result028[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                        }
                        return result028;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] result029 =
                            new SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result029[i] =
                                (SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return result029;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        MessageAuthBrowser5_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] result030 =
                            new MessageAuthBrowser5_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result030[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                        }
                        return result030;
                    // The sequence-side ReqNotifyCounterNS and message-side
                    // DevReqExtNotifyCounterNS are the pair registered for "NotifyCounter". That
                    // is how InstanceObject's counterpart for an element of one model arrives here
                    // as an element of the other.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] result031 =
                            new SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result031[i] =
                                (SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return result031;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] result032 =
                            new MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result032[i] =
                                (MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                        }
                        return result032;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] result033 =
                            new SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result033[i] =
                                (SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                        }
                        return result033;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.Destination":
                        MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.Destination[] result034 =
                            new MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result034[i] =
                                (MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                        }
                        return result034;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] result035 =
                            new SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result035[i] =
                                (SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                        }
                        return result035;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetDataNS.MessageButton":
                        MessageAuthBrowser5_1Library.IF.DevResExtGetDataNS.MessageButton[] result036 =
                            new MessageAuthBrowser5_1Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result036[i] =
                                (MessageAuthBrowser5_1Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                        }
                        return result036;
                    // AccountMapNS holds three element types here (ScanDocumentAccount, FaxMap and
                    // FaxDocumentAccount), each with one case per model.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] result037 =
                            new SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result037[i] =
                                (SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return result037;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        MessageAuthBrowser5_1Library.IF.Common.AccountMapNS.ScanDocumentAccount[] result038 =
                            new MessageAuthBrowser5_1Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result038[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                        }
                        return result038;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] result039 =
                            new SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result039[i] =
                                (SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return result039;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        MessageAuthBrowser5_1Library.IF.Common.DocumentAccountListNS.DocumentAccount[] result040 =
                            new MessageAuthBrowser5_1Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result040[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                        }
                        return result040;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] result041 =
                            new SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result041[i] =
                                (SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return result041;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] result042 =
                            new MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result042[i] =
                                (MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                        }
                        return result042;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] result043 =
                            new SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result043[i] =
                                (SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return result043;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.AccountMapNS.FaxMap":
                        MessageAuthBrowser5_1Library.IF.Common.AccountMapNS.FaxMap[] result044 =
                            new MessageAuthBrowser5_1Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result044[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                        }
                        return result044;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] result045 =
                            new SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result045[i] =
                                (SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return result045;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        MessageAuthBrowser5_1Library.IF.Common.AccountMapNS.FaxDocumentAccount[] result046 =
                            new MessageAuthBrowser5_1Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result046[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                        }
                        return result046;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] result047 =
                            new SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result047[i] =
                                (SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return result047;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] result048 =
                            new MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result048[i] =
                                (MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                        }
                        return result048;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] result049 =
                            new SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result049[i] =
                                (SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return result049;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.MediaInfoNS.MediaInfo":
                        MessageAuthBrowser5_1Library.IF.Common.MediaInfoNS.MediaInfo[] result050 =
                            new MessageAuthBrowser5_1Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result050[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                        }
                        return result050;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] result051 =
                            new SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result051[i] =
                                (SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return result051;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        MessageAuthBrowser5_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] result052 =
                            new MessageAuthBrowser5_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result052[i] =
                                (MessageAuthBrowser5_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                        }
                        return result052;
                    // ReqClearUserPropertiesNS pairs with AppReqExtClearUserPropertiesNS through
                    // the application-side helper, unlike the NotifyCounter types, which come from
                    // the device-side one.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User":
                        SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User[] result053 =
                            new SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result053[i] =
                                (SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User)ar[i];
                        }
                        return result053;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.User":
                        MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.User[] result054 =
                            new MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.User[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result054[i] =
                                (MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.User)ar[i];
                        }
                        return result054;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User":
                        SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User[] result055 =
                            new SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result055[i] =
                                (SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User)ar[i];
                        }
                        return result055;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtGetUserPropertiesNS.User":
                        MessageAuthBrowser5_1Library.IF.AppReqExtGetUserPropertiesNS.User[] result056 =
                            new MessageAuthBrowser5_1Library.IF.AppReqExtGetUserPropertiesNS.User[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result056[i] =
                                (MessageAuthBrowser5_1Library.IF.AppReqExtGetUserPropertiesNS.User)ar[i];
                        }
                        return result056;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult":
                        SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult[] result057 =
                            new SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result057[i] =
                                (SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult)ar[i];
                        }
                        return result057;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult":
                        MessageAuthBrowser5_1Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult[] result058 =
                            new MessageAuthBrowser5_1Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result058[i] =
                                (MessageAuthBrowser5_1Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult)ar[i];
                        }
                        return result058;
                    // These report types come from the single Rpt pair that AddDevRptNameSpaceKey
                    // registered for "ClearUserPropertiesResult".
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation":
                        SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation[] result059 =
                            new SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result059[i] =
                                (SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation)ar[i];
                        }
                        return result059;
                    case "DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation":
                        MessageAuthBrowser5_1Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation[] result060 =
                            new MessageAuthBrowser5_1Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation[ar.Count];
                        for (int i = 0; i < ar.Count; i++)
                        {
                            result060[i] =
                                (MessageAuthBrowser5_1Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation)ar[i];
                        }
                        return result060;
                }
            }
            // Reached for an empty list and for an element type that matches no case.
            return null;
        }

        /// <summary>
        /// Follows a dotted path such as "Root.A.B" from obj. Segment 0 is skipped, because CopyTo
        /// compares it with the output type's name instead, and each further segment names a public
        /// property read by reflection, giving obj.A.B. A missing property or a null value partway
        /// returns null, the same result as a leaf whose value is null, so a caller cannot tell
        /// these cases apart.
        /// </summary>
        private object GetTargetObject(string target, object obj)
        {
            ArrayList retObj = new ArrayList();
            string[] splitStr = target.Split('.');

            // Index 0 of the list holds the root, so list index i lines up with path segment i.
            retObj.Add(obj);
            for (int i = 1; i < splitStr.Length; i++)
            {
                // GetProperty matches the name case-sensitively and sees only public properties,
                // inherited ones included, so a path that names a field or a non-public property
                // ends with null.
                PropertyInfo objFnfo = retObj[i - 1].GetType().GetProperty(splitStr[i]);
                if (null == objFnfo)
                {
                    return null; 
                }
                object obj0 = objFnfo.GetValue(retObj[i - 1], null);
                if (null == obj0)
                {
                    return null;
                }
                else
                {
                    retObj.Add(obj0);
                }
            }
            // The last entry is the leaf value; for a one-segment path that is obj itself.
            return retObj[retObj.Count - 1];
        }

        /// <summary>
        /// Makes an empty counterpart for a value of the named type, for AToB to fill. A string
        /// gets "" and a NetworkCredential gets a new blank instance, so their short names equal
        /// the source's and AToB's same-class check passes. Every other name is renamed by
        /// ConvertFullName and handed to one of two Instance factories.
        /// </summary>
        private object InstanceObject(string typeName)
        {
            switch (typeName)
            {
                // Returning "" rather than null keeps AToB from reporting failure; AToB then
                // replaces this empty string with the source string itself.
                case "System.String":
                    return "";
                // Its full name starts with "System.", so AToB discards this new object and the
                // copy shares the source's credential object.
                case "System.Net.NetworkCredential":
                    System.Net.NetworkCredential credential = new System.Net.NetworkCredential();
                    return credential;
            }

            // A name with the message-side prefix goes to the unqualified Instance class in its
            // sequence-side form, so a message-side LinkButton name becomes the sequence-side
            // LinkButton name.
            if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library"))
            {
                Instance instance = new Instance();
                return instance.Create(ConvertFullName(typeName));
            }
            else 
            {
                // Everything else goes to the MESSAGE_HEADER-qualified Instance, sequence-side
                // names and System types such as System.Int32 alike. ConvertFullName leaves a
                // two-segment System name unchanged, so what Create returns for it decides whether
                // AToB goes on.
                MessageAuthBrowser5_1Library.Instance instance = new MessageAuthBrowser5_1Library.Instance();
                return instance.Create(ConvertFullName(typeName));
            }
        }
        /// <summary>
        /// Breaks an array into object[] so AToB can loop over it without knowing the element type;
        /// null gives null. A model array is sent to the Instance class that InstanceObject uses
        /// for the same prefix, chosen by the array's own full name, which ends in "[]", for
        /// example "...LinkButton[]".
        /// </summary>
        private object[] SeparateObject(object obj)
        {
            if (null == obj)
            {
                return null;
            }

            // Arrays in the System namespace, such as string[] with the full name
            // "System.String[]", are cast straight to object[], which array covariance allows only
            // for reference element types; an int[] makes this cast throw InvalidCastException.
            // The length test keeps Substring within range.
            if (7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                return (object[])obj;
            }
            else if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library"))
            {
                Instance instance = new Instance();
                return instance.Separate(obj);
            }
            else
            {
                MessageAuthBrowser5_1Library.Instance messageInstance = new MessageAuthBrowser5_1Library.Instance();
                return messageInstance.Separate(obj);
            }
        }

        /// <summary>
        /// Writes Value to the property at the end of the dotted path str, with str[0] taken as the
        /// root class name as in GetTargetObject. It returns false when any named property is
        /// missing or an intermediate value is null. A value written partway through is never
        /// rolled back, because only the last segment is assigned.
        /// </summary>
        private bool SetValue(object obj, string[] str, object Value)
        {
            ArrayList retObj = new ArrayList();
            retObj.Add(obj);
            PropertyInfo objFnfo = null;

            // The properties between the root and the last segment must hold non-null objects;
            // a null one returns false.
            for (int i = 1; i < str.Length; i++)
            {
                // A missing property fails here, before anything is written, whether it names an
                // intermediate object or the last segment.
                objFnfo = retObj[i - 1].GetType().GetProperty(str[i]);
                if (null == objFnfo)
                {
                    return false;
                }
                // On the last segment the value is written into the object reached by the previous
                // step. A one-segment path never enters the loop, so nothing is written and true
                // is returned. PropertyInfo.SetValue throws ArgumentException when the property
                // has no setter or Value's type cannot be assigned to it.
                if (str.Length == i + 1)
                {
                    // structオブジェクトを設定した場合、の対処はできてない
                    objFnfo.SetValue(retObj[retObj.Count - 1], Value, null);
                }
                else
                {
                    // Intermediate objects are read, not created, so the output must already hold
                    // every object along the path; a null one stops the write.
                    object obj0 = objFnfo.GetValue(retObj[i - 1], null);
                    if (null == obj0)
                    {
                        return false;
                    }
                    retObj.Add(obj0);
                }
            }
            return true;
        }

        /// <summary>
        /// Copies from input to output each row of table whose output path starts with output's
        /// class name. bTo chooses the columns: true reads column 1 paths from input and writes
        /// column 0 paths into output, false does the reverse, so one table serves both directions.
        /// A null input or output throws ArgumentNullException before any row is read.
        /// </summary>
        public void CopyTo(bool bTo, string[,] table, Object input, Object output)
        {
            if (null == input)
            {
                throw new System.ArgumentNullException("input");
            }
            if (null == output)
            {
                throw new System.ArgumentNullException("output");
            }

            // Exactly one of the two indices becomes 1, so input and output always use different
            // columns.
            int inputIndex = 0;
            int outputIndex = 0;
            if (bTo)
            {
                inputIndex = 1;
            }
            else
            {
                outputIndex = 1;
            }

            // table.Length counts every cell, so halving it gives the row count of a two-column
            // table; a 3×2 table has Length 6 and gives rows 0 to 2.
            for (int i = 0; i < table.Length/2; i++)
            {
                // "after" holds the source value at the input path, or null when the path cannot
                // be followed.
                object after = GetTargetObject(table[i, inputIndex], input);
                object before = null;
                // Only the output path's first segment is checked, against output's short class
                // name with no namespace. Rows for other classes are skipped, so one table can
                // hold rows for several message classes; the input path's first segment is never
                // compared.
                if (output.GetType().Name == table[i, outputIndex].Split('.')[0])
                {
                    // 作成先があれば、そちらのコピー元にする
                    before = GetTargetObject(table[i, outputIndex], output);
                    // When after is null, AToB returns false without touching before and nothing
                    // is written, so a null or unreachable source leaves the output property as it
                    // was. SetValue's boolean result is not checked, so a row whose output path
                    // breaks partway is passed over without notice.
                    if (AToB(after, ref before))
                    {
                        // 結果があったら更新する
                        SetValue(output, table[i, outputIndex].Split('.'), before);
                    }
                }
            }
        }

        /// <summary>
        /// Builds in objB the counterpart of objA in the other model and returns true when objB was
        /// set. Arrays are converted element by element, objects by creating an empty counterpart
        /// and recursing into each public property both types share, and System values are handed
        /// over as the same reference. objB is reassigned on every path where objA is not null, so
        /// its value on entry does not affect the result.
        /// </summary>
        public bool AToB(object objA, ref object objB)
        {
            // A null source returns false with objB untouched, and the caller then keeps its
            // existing value.
            if (null == objA)
            {
                return false;
            }

            if (true == objA.GetType().IsArray)
            {
                ArrayList ar = new ArrayList();
                object[] objArray = SeparateObject(objA);
                // Each element goes through AToB on its own. An element that fails is kept as a
                // null so positions line up, for example a source of [a, null, c] gives a
                // three-slot list with the middle slot null.
                foreach(object obj in objArray)
                {
                    object child = null;
                    if (AToB(obj, ref child))
                    {
                        ar.Add(child);
                    }
                    else
                    {
                        ar.Add(null);
                    }
                }
                // If the element type has no ToArrayObject case or every element failed, the whole
                // array fails and the caller keeps its old value.
                objB = ToArrayObject(ar);
                if (null == objB)
                {
                    return false;
                }
                return true;
            }

            // 対象のObjectを作成する
            objB = InstanceObject(objA.GetType().FullName);
            // When no counterpart can be created, the conversion fails here, before any property
            // of objA is read.
            if (null == objB)
            {
                return false;
            }

            // 対象がなければ何もしない
            if (null == objA.GetType() || null == objB.GetType())
            {
                return false;
            }
            // 同クラスならコピー
            if (objA.GetType().Name == objB.GetType().Name)
            {
                // System types are not rebuilt: the placeholder from InstanceObject is dropped and
                // objB refers to objA itself, so strings, NetworkCredential objects and boxed
                // values are shared with the source. A System value type reaches this point only
                // if the factory returned an object for its unchanged System name.
                if (7 < objA.GetType().FullName.Length && objA.GetType().FullName.Substring(0, 7) == "System.")
                {
                    objB = objA;
                    return true;
                }
                // クラスのプロパティを回す
                foreach (PropertyInfo p in objA.GetType().GetProperties())
                {
                    // A source property with no public property of the same name on the target
                    // type is skipped, so each side may carry properties the other lacks.
                    PropertyInfo targetProperty = objB.GetType().GetProperty(p.Name);
                    if (null != targetProperty)
                    {
                        // The target's current value is passed by ref, and the recursive call
                        // replaces it whenever the source value is not null; the return value
                        // decides whether the property is written.
                        object child = targetProperty.GetValue(objB, null);
                        // A null source property returns false, so the target keeps whatever value
                        // the factory gave it, and a failed conversion does the same. The target
                        // property needs a setter and an assignable type, or SetValue throws
                        // ArgumentException.
                        if (AToB(p.GetValue(objA, null), ref child))
                        {
                            // 結果があったら更新する
                            targetProperty.SetValue(objB, child, null);
                        }
                    }
                }
            }
            
            // Reached both after copying properties and when the short names differed, so true
            // means only that objB now holds a new object.
            return true;
        }
    }
}
