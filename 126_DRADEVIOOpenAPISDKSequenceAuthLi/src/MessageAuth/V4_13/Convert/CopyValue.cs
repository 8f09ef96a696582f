/*
 * Deep-copies values between the object trees of two parallel message libraries,
 * MessageAuth4_13Library and SequenceAuthLibrary, whose matching types share simple names but sit
 * under differently named namespaces. CopyTo walks a two-column table of dotted property paths,
 * reads each source value by reflection, rebuilds it as the counterpart type through AToB and
 * writes it back at the paired destination path. AToB recurses property by property and element by
 * element, creating each new object from a full type name that ConvertFullName translates by
 * swapping the library segment and looking the namespace segment up in the pair list the
 * constructor fills. Arrays are split into elements, converted one by one, and reassembled by
 * ToArrayObject into an array typed after the first non-null converted element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

using DRADEVIO.OpenAPISDK.MessageAuth4_13Library;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// Holds one instance-level list of namespace pairs that every type-name translation depends
    /// on, so an instance must come from its constructor before any conversion runs.
    /// </summary>
    internal class CopyValue
    {
        /// <summary>
        /// Library segment as it appears at index 2 of a dotted full type name; ConvertFullName
        /// exchanges it with SEQUENCE_HEADER in either direction.
        /// </summary>
        private const string MESSAGE_HEADER = "MessageAuth4_13Library";
        /// <summary>
        /// Compared with Equals, so the match is exact and case-sensitive; a name whose index-2
        /// segment is neither header keeps that segment unchanged.
        /// </summary>
        private const string SEQUENCE_HEADER = "SequenceAuthLibrary";

        /// <summary>
        /// Holds KeyPair entries linking a SequenceAuthLibrary-style namespace segment (Key1, such
        /// as ReqRebootNS) to its MessageAuth4_13Library form (Key2, such as AppReqExtRebootNS).
        /// Searched in insertion order against both keys, so one list serves both conversion
        /// directions.
        /// </summary>
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        #region Public method

        /// <summary>
        /// Fills the pair list. Application request names yield Req and Res pairs against AppReqExt
        /// and AppResExt forms, device request names against DevReqExt and DevResExt, and device
        /// report names a single Rpt pair against DevRptExt. Because ConvertFullName stops at the
        /// first pair matching either key, an earlier registration wins whenever two entries
        /// produce the same segment.
        /// </summary>
        public CopyValue()
        {
            // For UserLogout this adds ReqUserLogoutNS with AppReqExtUserLogoutNS and
            // ResUserLogoutNS with AppResExtUserLogoutNS.
            AddAppReqNameSpaceKey("UserLogout");
            AddAppReqNameSpaceKey("NotifyAuthenticate");
            AddAppReqNameSpaceKey("ChangeScreen");

            AddAppReqNameSpaceKey("Confirm");

            AddAppReqNameSpaceKey("ChangeAuthenticationSetting");

            // ClearUserProperties and GetUserProperties are application requests, which is why
            // their User element types sit under AppReqExt namespaces on the
            // MessageAuth4_13Library side.
            AddAppReqNameSpaceKey("ClearUserProperties");
            AddAppReqNameSpaceKey("GetUserProperties");

            AddAppReqNameSpaceKey("SetDeviceSetting");
            AddAppReqNameSpaceKey("GetDeviceSetting");
            AddAppReqNameSpaceKey("Reboot");
            AddAppReqNameSpaceKey("SetAccountMapConfiguration");
            AddAppReqNameSpaceKey("GetAccountMapConfiguration");

            AddAppReqNameSpaceKey("ChangeScreen");
            AddAppReqNameSpaceKey("CloseApplication");

            AddAppReqNameSpaceKey("SetJobReceiptState");

            // dev req
            AddDevReqNameSpaceKey("Authenticate");

            // Device request names map Req and Res to DevReqExt and DevResExt, so
            // ReqGetControlDataNS pairs with DevReqExtGetControlDataNS.
            AddDevReqNameSpaceKey("GetControlData");

            AddDevReqNameSpaceKey("GetApplicationConfiguration");
            // GetData is a device request, so the response namespace ResGetDataNS pairs with
            // DevResExtGetDataNS, which the MessageButton array cases rely on.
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
            // NotifyCounter gives ReqNotifyCounterNS with DevReqExtNotifyCounterNS, the pair
            // behind the Destination, FaxDocument and charge element types converted in
            // ToArrayObject.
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


            // dev rpt
            AddDevRptNameSpaceKey("Disconnect");
            // Report names get only an Rpt pair, for example RptJobStatusNS with
            // DevRptExtJobStatusNS; no Req or Res form is registered for them.
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");

            AddDevRptNameSpaceKey("AuthenticationStatus");

            AddDevRptNameSpaceKey("LogoutNotification");
            AddDevRptNameSpaceKey("NotifySMBFBInfo");

            // Gives RptClearUserPropertiesResultNS with DevRptExtClearUserPropertiesResultNS, the
            // pair that maps the UserInformation element types.
            AddDevRptNameSpaceKey("ClearUserPropertiesResult");

            // Added directly because it does not follow the prefix pattern: a bare DeviceInfoNS
            // segment pairs with AppResExtGetDeviceInfoNS. Being appended last, it only applies
            // when no earlier pair matches the same segment.
            m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));

        }

        /// <summary>
        /// Translates a full type name into its counterpart in the other library: split on dots,
        /// exchange segment 2 between the two headers, replace segment 4 with its partner from the
        /// pair list, then rejoin. Example:
        /// DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.Destination
        /// becomes DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination.
        /// </summary>
        private String ConvertFullName(String s)
        {
            //convert
            String fullname = s;

            #region  app req
            //strName[2]convert
            string[] strName = fullname.Split('.');

            // At least four segments are required before the library segment is touched;
            // System.String has two and passes through unchanged.
            if (3 < strName.Length)
            {
                // Only one branch runs per call, so a name is moved to the other library exactly
                // once and never toggled back in the same pass.
                if (strName[2].Equals(MESSAGE_HEADER))
                {
                    strName[2] = SEQUENCE_HEADER;
                }
                else if (strName[2].Equals(SEQUENCE_HEADER))
                {
                    strName[2] = MESSAGE_HEADER;
                }
            }
            // Segment 4 is mapped only when a sixth segment exists. For
            // DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqRebootNS, which has five, the library
            // segment changes but ReqRebootNS stays as it is.
            if (5 < strName.Length)
            {
                // Linear search in registration order; each pair is tried against both keys.
                // Segments such as Common or StatusInfoNS match no pair and stay unchanged, so
                // types under IF.Common differ between the libraries only in segment 2.
                foreach (KeyPair key in m_NameSpaceKeyList)
                {
                    if (key.Key1.Equals(strName[4]))
                    {
                        // Key1 matched, so the SequenceAuthLibrary-style segment becomes its
                        // MessageAuth4_13Library form, for example ReqGetDataNS to
                        // DevReqExtGetDataNS.
                        strName[4] = key.Key2;
                        break;
                    }
                    else if (key.Key2.Equals(strName[4]))
                    {
                        // Key2 matched, so the reverse applies, for example
                        // AppResExtGetUserPropertiesNS to ResGetUserPropertiesNS.
                        strName[4] = key.Key1;
                        break;
                    }
                }
            }
            #endregion
            {
                // Rejoins with dots; every segment other than 2 and 4, including the type name
                // after index 4 and any deeper namespaces, is kept verbatim.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < strName.Length; i++)
                {
                    if (i != 0)
                    {
                        sb.Append(".");
                    }
                    sb.Append(strName[i]);
                }

                return sb.ToString();
            }
        }

        #endregion

        #region Pricate method
        /// <summary>
        /// Registers an application request name as two pairs, one for the request namespace and
        /// one for the response namespace.
        /// </summary>
        private void AddAppReqNameSpaceKey(string name)
        {
            // Key1 is the SequenceAuthLibrary form (Req plus name plus NS), Key2 the
            // MessageAuth4_13Library form (AppReqExt plus name plus NS).
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// Same shape as the application variant but with DevReqExt and DevResExt on the
        /// MessageAuth4_13Library side. A name passed to both variants would register the same
        /// ReqXNS twice, and only the first such pair would ever match.
        /// </summary>
        private void AddDevReqNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// Reports have no response message, so only one pair is added: Rpt plus name plus NS with
        /// DevRptExt plus name plus NS.
        /// </summary>
        private void AddDevRptNameSpaceKey(string name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }


        /// <summary>
        /// Turns a list of converted elements into an array typed after the first non-null
        /// element's full type name, because reflection can only assign an array of the exact
        /// element type to the destination property. Returns null for a null or empty list, a list
        /// of only nulls, or an element type the switch does not list; AToB treats that null as a
        /// failed conversion.
        /// </summary>
        private object ToArrayObject(ArrayList ar)
        {
            if (ar == null)
            {
                return null;
            }


            // An empty list skips the switch and reaches the final return null.
            if (0 < ar.Count)
            {
                object checkObj = null;
                // Finds the first non-null entry; for [null, a, b] the array type comes from a,
                // and the leading null stays at index 0 of the result.
                for (int i = 0; i < ar.Count; i++)
                {
                    if (ar[i] != null)
                    {
                        checkObj = ar[i];
                        break;
                    }
                }

                if (checkObj == null)
                {
                    return null;
                }

                // Keyed on the exact full name, with cases for element types of both libraries.
                // Every element is cast to the chosen type, so an entry of a different type makes
                // the cast throw InvalidCastException. A new array element type needs its own case
                // here or arrays of it fail to convert.
                switch (checkObj.GetType().FullName)
                {
                    // Strings are handed over unchanged by AToB, so string arrays still hold
                    // System.String elements when they reach this point.
                    case "System.String":
                        #region string
                        {
                            // Sized to the whole list, nulls included, so each element keeps the
                            // index it had in the source array.
                            String[] objAr = new String[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                // A null entry casts to a null reference and is stored as such.
                                objAr[i] = (String)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    // Cases for MessageAuth4_13Library element types are reached when converting
                    // from SequenceAuthLibrary, since the list already holds converted elements.
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ControlNS.Selection":
                        #region Common->Control->Selection
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ControlNS.Selection[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ControlNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ControlNS.Selection)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.LinkButtonNS.LinkButton":
                        #region Common->LinkButtonNS->LinkButton
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.LinkButtonNS.LinkButton[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.SelectionDataNS.Selection":
                        #region Common->SelectionData->Selection
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.SelectionDataNS.Selection[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ValueListListNS.ValueList":
                        #region Common->ValueListListNS->ValueList
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ValueListListNS.ValueList[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    // SequenceAuthLibrary counterpart of the ControlNS Selection case above,
                    // reached when converting away from MessageAuth4_13Library.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
                        #region Common->Control->Selection
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
                        #region Common->LinkButtonNS->LinkButton
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
                        #region Common->SelectionData->Selection
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    // StatusErrorInfo sits directly under IF.StatusInfoNS; that segment matches no
                    // registered pair, so this name and its MessageAuth4_13Library twin differ
                    // only in the library segment.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
                        #region StatusInfoNS->StatusErrorInfo
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
                        #region Common->ValueListListNS->ValueList
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
                            }
                            return objAr;
                        }
                    #endregion

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
                        #region Common->Control->Control
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ControlNS.Control":
                        #region Common->Control->Control
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ControlNS.Control[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ControlNS.Control[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ControlNS.Control)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.StatusInfoNS.StatusErrorInfo":
                        #region StatusInfoNS->StatusErrorInfo
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.StatusInfoNS.StatusErrorInfo[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    // Under IF.Common, so ConvertFullName only swaps the library segment to reach
                    // the paired case below.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        #region Common->AuthenticationDeviceNS->AuthenticationDevice
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
                        #region Common->AuthenticationDeviceNS->AuthenticationDevice
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        #region Common->AuthenticationInformationNS->AuthenticationServerInformation
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
                        #region Common->AuthenticationInformationNS->AuthenticationServerInformation
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    // The PrintFunctionInformationNS types (InterpreterInfo, RawPortInfo, Queue,
                    // PrinterUri, Operation) each need their own pair of cases because the switch
                    // matches whole type names, not namespaces.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        #region Common->PrintFunctionInformationNS->InterpreterInfo
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
                        #region Common->PrintFunctionInformationNS->InterpreterInfo
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        #region Common->PrintFunctionInformationNS->RawPortInfo
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
                        #region Common->PrintFunctionInformationNS->RawPortInfo
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
                        #region Common->PrintFunctionInformationNS->Queue
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.Queue":
                        #region Common->PrintFunctionInformationNS->Queue
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.Queue[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        #region Common->PrintFunctionInformationNS->PrinterUri
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
                        #region Common->PrintFunctionInformationNS->PrinterUri
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
                        #region Common->PrintFunctionInformationNS->Operation
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.Operation":
                        #region Common->PrintFunctionInformationNS->Operation
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.Operation[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
                        #region Common->ShortCutList->ShortCut
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ShortCutListNS.ShortCut":
                        #region Common->ShortCutList->ShortCut
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ShortCutListNS.ShortCut[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
                        #region Common->DocumentList->DocumentCharge
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.DocumentChargeListNS.DocumentCharge":
                        #region Common->DocumentList->DocumentCharge
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.DocumentChargeListNS.DocumentCharge[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        #region Common->SpecialAddressAccountList->SpecialAddressAccount
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
                        #region Common->SpecialAddressAccountList->SpecialAddressAccount
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    // Here the namespaces differ between the libraries: SequenceAuthLibrary
                    // ReqNotifyCounterNS corresponds to MessageAuth4_13Library
                    // DevReqExtNotifyCounterNS through the NotifyCounter pair.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
                        #region ReqNotifyCounterNS.SpecialScanAddressCharge
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    // Trace from the SequenceAuthLibrary name: segment 2 becomes
                    // MessageAuth4_13Library and segment 4, ReqNotifyCounterNS, matches Key1 and
                    // becomes DevReqExtNotifyCounterNS, giving exactly this case's name.
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
                        #region ReqNotifyCounterNS.SpecialScanAddressCharge
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge":
                        #region ReqNotifyCounterNS.SpecialPrintAddressCharge
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge":
                        #region ReqNotifyCounterNS.SpecialPrintAddressCharge
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
                        #region ReqNotifyCounterNS.Destination
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.Destination":
                        #region ReqNotifyCounterNS.Destination
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.Destination[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    // ResGetDataNS corresponds to DevResExtGetDataNS through the Res pair
                    // registered for the device request GetData.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
                        #region ResGetDataNS.MessageButton
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetDataNS.MessageButton":
                        #region DevResExtGetDataNS.MessageButton
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetDataNS.MessageButton[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
                        #region Common->AccountMapNS->ScanDocumentAccount
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AccountMapNS.ScanDocumentAccount":
                        #region Common->AccountMapNS->ScanDocumentAccount
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AccountMapNS.ScanDocumentAccount[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
                        #region Common.DocumentAccountListNS.DocumentAccount
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.DocumentAccountListNS.DocumentAccount":
                        #region Common.DocumentAccountListNS.DocumentAccount
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.DocumentAccountListNS.DocumentAccount[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    // Another element type of the NotifyCounter request; it maps through the same
                    // ReqNotifyCounterNS pair as Destination.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
                        #region Common.ReqNotifyCounterNS.FaxDocument
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
                        #region Common.ReqNotifyCounterNS.FaxDocument
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
                        #region Common->ShortCutList->MediaInfo
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.MediaInfoNS.MediaInfo":
                        #region Common->ShortCutList->MediaInfo
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.MediaInfoNS.MediaInfo[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
                            }
                            return objAr;
                        }
                    #endregion

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
                        #region Common.AccountMapNS.FaxMap
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AccountMapNS.FaxMap":
                        #region Common.AccountMapNS.FaxMap
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AccountMapNS.FaxMap[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AccountMapNS.FaxMap)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
                        #region Common.AccountMapNS.FaxDocumentAccount
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AccountMapNS.FaxDocumentAccount":
                        #region Common.AccountMapNS.FaxDocumentAccount
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AccountMapNS.FaxDocumentAccount[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    // Also under ReqNotifyCounterNS, so its MessageAuth4_13Library counterpart
                    // lives under DevReqExtNotifyCounterNS.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
                        #region Common.ReqNotifyCounterNS.ScanDocumentCharge
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
                        #region Common.ReqNotifyCounterNS.ScanDocumentCharge
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
                            }
                            return objAr;
                        }
                    #endregion

                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        #region Common.GeneralDocumentAccountListNS.GeneralDocumentAccount
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
                        #region Common.GeneralDocumentAccountListNS.GeneralDocumentAccount
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
                            }
                            return objAr;
                        }
                    #endregion

                    // ReqClearUserPropertiesNS pairs with AppReqExtClearUserPropertiesNS because
                    // ClearUserProperties is registered as an application request.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User":
                        #region Common.ReqClearUserPropertiesNS.User
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtClearUserPropertiesNS.User":
                        #region Common.AppReqExtClearUserPropertiesNS.User
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtClearUserPropertiesNS.User[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtClearUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtClearUserPropertiesNS.User)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    // A different User type from the ClearUserProperties one; the switch matches
                    // full names, so each request namespace's User needs its own case.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User":
                        #region Common.ReqGetUserPropertiesNS.User
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtGetUserPropertiesNS.User":
                        #region Common.AppReqExtGetUserPropertiesNS.User
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtGetUserPropertiesNS.User[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtGetUserPropertiesNS.User[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtGetUserPropertiesNS.User)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    // Response-side element type: ResGetUserPropertiesNS pairs with
                    // AppResExtGetUserPropertiesNS.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult":
                        #region Common.ResGetUserPropertiesNS.AttributeInfoExistenceResult
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult":
                        #region Common.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult)ar[i];
                            }
                            return objAr;
                        }
                    #endregion

                    // Report-side element type: RptClearUserPropertiesResultNS pairs with
                    // DevRptExtClearUserPropertiesResultNS.
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation":
                        #region Common.RptClearUserPropertiesResultNS.UserInformation
                        {
                            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation[] objAr = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation":
                        #region Common.DevRptExtClearUserPropertiesResultNS.UserInformation
                        {
                            DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation[] objAr = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation[ar.Count];
                            for (int i = 0; i < ar.Count; i++)
                            {
                                objAr[i] = (DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation)ar[i];
                            }
                            return objAr;
                        }
                    #endregion
                }
            }
            // Reached for an empty list or for an element type not listed in the switch.
            return null;
        }

        /// <summary>
        /// Follows a dotted path of public property names from obj and returns the value at its
        /// end, for example input.b.d gives obj.b.d. Segment 0 only labels the root and is never
        /// looked up, so a one-segment path returns obj itself. Returns null when a name is not a
        /// property of the current object's runtime type or when any value on the way, the last
        /// included, is null.
        /// </summary>
        private object GetTargetObject(string target, object obj)
        {
            ArrayList objList = new ArrayList();

            string[] strList = target.Split('.');

            objList.Add(obj);
            // objList[i - 1] is always the object reached after i - 1 steps, because each pass
            // appends exactly one value or returns.
            for (int i = 1; i < strList.Length; i++)
            {
                // Looked up on the runtime type, so a property declared only on a derived class is
                // found when the current object is of that class.
                PropertyInfo p = objList[i - 1].GetType().GetProperty(strList[i]);
                if (p == null)
                {
                    return null;
                }
                object ret = p.GetValue(objList[i - 1], null);
                if (ret == null)
                {
                    return null;
                }
                objList.Add(ret);
            }

            return objList[objList.Count - 1];

        }

        /// <summary>
        /// Creates an empty destination object for a source type's full name. Strings start as the
        /// empty string and NetworkCredential as a new credential; AToB then swaps both for the
        /// source instance itself. Any other name is translated by ConvertFullName and handed to
        /// one of two Instance factories, chosen by the library of the source name.
        /// </summary>
        private object InstanceObject(string typeName)
        {
            if (typeName == "System.String")
            {
                return "";
            }
            else if (typeName == "System.Net.NetworkCredential")
            {
                return new System.Net.NetworkCredential();
            }
            else if (0 <= typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_13Library"))
            {
                // A MessageAuth4_13Library source name translates into a SequenceAuthLibrary name,
                // which is passed to the unqualified Instance.
                Instance n = new Instance();
                return n.Create(ConvertFullName(typeName));
            }
            else
            {
                // Everything else, SequenceAuthLibrary names and System types other than the two
                // above, goes to the MessageAuth4_13Library factory. For System.Int32
                // ConvertFullName changes nothing (two segments), so the factory gets the name
                // unaltered; if it yields null, AToB reports failure and the value is not copied.
                DRADEVIO.OpenAPISDK.MessageAuth4_13Library.Instance ni = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.Instance();
                return ni.Create(ConvertFullName(typeName));
            }
        }

        /// <summary>
        /// Splits an array into its elements as object[] so AToB can convert them one at a time;
        /// null input gives null.
        /// </summary>
        private object[] SeparateObject(object obj)
        {
            if (obj == null)
            {
                return null;
            }
            // Arrays whose type lives in the System namespace, such as String[] with full name
            // System.String[], are cast straight to object[]. The length test keeps Substring from
            // throwing on names shorter than the seven-character prefix.
            if (7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
            {
                return (object[])obj;
            }
            else if (0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_13Library"))
            {
                // An array of MessageAuth4_13Library types has a full name ending in [] that still
                // contains the library name, so it is split by the unqualified Instance; other
                // arrays go to the MessageAuth4_13Library factory.
                Instance n = new Instance();
                return n.Separate(obj);
            }
            else
            {
                DRADEVIO.OpenAPISDK.MessageAuth4_13Library.Instance ni = new DRADEVIO.OpenAPISDK.MessageAuth4_13Library.Instance();
                return ni.Separate(obj);
            }

        }

        /// <summary>
        /// Assigns Value to the last property of the path, starting from obj. Segment 0 names the
        /// root and is skipped. The result is false if a property name is not found, but properties
        /// set before that point stay as set. It is also false if an intermediate property on the
        /// path is null.
        /// </summary>
        private bool SetValue(object obj, string[] str, object Value)
        {

            //Set Value
            ArrayList prop = new ArrayList();
            // prop[k] holds the object reached after k steps and starts with the root, so segment
            // 0 of the path is never resolved as a property.
            prop.Add(obj);

            PropertyInfo ppi = null;
            for (int i = 1; i < str.Length; i++)
            {
                // Resolved on the runtime type of the current object, the same way GetTargetObject
                // reads the path.
                ppi = prop[i - 1].GetType().GetProperty(str[i]);
                if (ppi == null)
                {
                    return false;
                }
                // Only the last segment is written; each earlier segment is read just to reach the
                // owner of the next. With a one-segment path the loop never runs, nothing is
                // assigned and the result is true.
                if (i + 1 == str.Length)
                {
                    // PropertyInfo.SetValue throws if Value does not fit the property type or the
                    // property has no setter, which is why arrays are first rebuilt as typed
                    // arrays by ToArrayObject.
                    ppi.SetValue(prop[prop.Count - 1], Value, null);
                }
                else
                {
                    // prop[i - 1] is the same object as prop[prop.Count - 1] here, since exactly
                    // one entry is added per step.
                    object temp = ppi.GetValue(prop[i - 1], null);
                    if (temp == null)
                    {
                        return false;
                    }
                    prop.Add(temp);
                }
            }
            return true;
        }
        #endregion

        #region Public method
        /// <summary>
        /// <para>Change the HostFunction interface to the Device function interface.</para>
        /// <para>[Argument]</para>
        /// <para>table	: table reverse conversion</para>
        /// <para>input :values of objects before update</para>
        /// <para>output	: updated object value</para>
        /// <para>[exsample]</para>
        /// <para>string[ , ] table = { { "input.a" , "output.b.d" } ,</para>
        /// <para>								{ "input.c" , "output.b.e" } ,</para>
        /// <para>								{ "input.d" , "output.b.f" } }</para>
        /// </summary>
        /// <param name="table"></param>
        /// <param name="input"></param>
        /// <param name="output"></param>
        public void CopyTo(bool bTo, string[,] table, object input, object output)
        {
            // Both roots are dereferenced below, output.GetType() directly and input through
            // property lookups, so null is rejected up front with a named argument.
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            // ind selects the table column read from input and outdd the column written to output;
            // the two are always opposite.
            int ind = 0;
            int outdd = 0;
            // bTo true reads column 1 and writes column 0; false reads column 0 and writes column
            // 1, as in the summary example where input.a feeds output.b.d.
            if (bTo)
            {//HOST=>DEVICE
                ind = 1;
            }
            else
            {//DEVICE=>HOST
                outdd = 1;
            }
            // For a two-column array Length counts every cell, so halving gives the row count:
            // three rows give Length 6 and three passes.
            for (int i = 0; i < table.Length / 2; i++)
            {
                // The first segment of the source path is not checked against input. A missing or
                // null source gives null, which AToB rejects, so that destination keeps its
                // current value.
                object inObj = GetTargetObject(table[i, ind], input);

                object outObj = null;

                // Type.Name is the simple class name without namespace, so a row applies only when
                // its destination path begins with output's class name, such as Foo.b for an
                // object of class Foo. Rows for other classes are skipped, letting one table serve
                // several message types.
                String s = output.GetType().Name;
                if (s == table[i, outdd].Split('.')[0])
                {
                    // Current destination value, passed by reference to AToB, which replaces it
                    // with a newly built object whenever the source is not null.
                    outObj = GetTargetObject(table[i, outdd], output);

                    if (AToB(inObj, ref outObj))
                    {
                        // Writes the converted value back along the same path. SetValue's false
                        // result, from a missing property or a null intermediate object on the
                        // destination path, is not checked, so such rows simply leave output
                        // unchanged.
                        SetValue(output, table[i, outdd].Split('.'), outObj);
                    }
                }
            }
        }

        /// <summary>
        /// Converts objA into the mirrored type of the other library and returns it through objB.
        /// Arrays are converted element by element; other objects are created empty and filled
        /// through recursive calls on same-named properties. When objA is not null, objB is always
        /// overwritten, even on failure. False means objA was null or no new object or typed array
        /// could be produced, and callers then leave their destination as it was.
        /// </summary>
        public bool AToB(object objA, ref object objB)
        {
            if (objA == null)
            {
                return false;
            }

            // Arrays take their own path: elements are converted one by one and regathered into a
            // typed array.
            if (objA.GetType().IsArray)
            {
                ArrayList listReturn = new ArrayList();
                // For an empty source array the loop adds nothing, ToArrayObject returns null and
                // the method reports false, so an empty array never replaces the destination
                // value.
                object[] srcs = SeparateObject(objA);
                foreach (object src in srcs)
                {
                    object dest = null;
                    if (AToB(src, ref dest))
                    {
                        listReturn.Add(dest);
                    }
                    else
                    {
                        // A failed element becomes null instead of being dropped, keeping indices
                        // aligned: [a, x, c] with x failing yields [a', null, c'].
                        listReturn.Add(null);
                    }
                }
                // The array type is chosen from the converted elements, so a
                // MessageAuth4_13Library source array yields a SequenceAuthLibrary array and the
                // other way round.
                objB = ToArrayObject(listReturn);
                if (objB == null)
                {
                    return false;
                }
                return true;
            }
            else
            {
                // Builds an empty counterpart from the source's full name; a
                // MessageAuth4_13Library IF.Common.ControlNS.Control becomes a new
                // SequenceAuthLibrary IF.Common.ControlNS.Control.
                objB = InstanceObject(objA.GetType().FullName);
                if (objB == null)
                {
                    return false;
                }

                if (objA.GetType() == null || objB.GetType() == null)
                {
                    return false;
                }

                // Properties are copied only when both types have the same simple name. When the
                // names differ, nothing is copied and the empty objB is still returned with true.
                if (objA.GetType().Name == objB.GetType().Name)
                {
                    // System types are not rebuilt: the source instance itself is handed over. For
                    // a string this replaces the empty string from InstanceObject with the source
                    // text, and a NetworkCredential ends up shared between both trees.
                    if (7 < objA.GetType().FullName.Length && objA.GetType().FullName.Substring(0, 7) == "System.")
                    {
                        objB = objA;
                        return true;
                    }
                    // Walks the source's public instance properties; any without a same-named
                    // property on objB are skipped.
                    foreach (PropertyInfo p in objA.GetType().GetProperties())
                    {
                        PropertyInfo pB = objB.GetType().GetProperty(p.Name);
                        if (pB != null)
                        {
                            // The destination's current value is passed in, but AToB overwrites
                            // it, so nested objects are rebuilt from scratch rather than filled in
                            // place.
                            object oBTemp = pB.GetValue(objB, null);
                            // A null source property makes the call return false, so the
                            // destination property keeps whatever value its factory gave it.
                            if (AToB(p.GetValue(objA, null), ref oBTemp))
                            {
                                // Throws if the destination property has no setter or the
                                // converted value's type does not fit it.
                                pB.SetValue(objB, oBTemp, null);
                            }
                        }
                    }
                }
            }
            // Reached after a successful property copy and also when the simple type names differ.
            return true;
        }
        #endregion

    }
}
