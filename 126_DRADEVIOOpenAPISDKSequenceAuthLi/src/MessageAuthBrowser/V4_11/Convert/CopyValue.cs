/*
 * Copies data between object graphs of two parallel type families, one under
 * MessageAuthBrowser4_11Library and one under SequenceAuthLibrary, using reflection. CopyTo walks
 * a two-column table of dotted property paths: GetTargetObject reads each source value, AToB
 * converts it, and SetValue writes it into the destination. AToB recurses through the graph. For
 * each object it asks an Instance class to create the counterpart whose full name ConvertFullName
 * maps to the other family, then copies same-named properties. Arrays are split by SeparateObject,
 * converted element by element and repacked into typed arrays by ToArrayObject. The namespace key
 * pairs in m_NameSpaceKeyList are added only in the constructor and are only read after that.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Text;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert {
	/// <summary>
	/// @brief value copy class
	/// </summary>
	internal class CopyValue {

	#region constant variable
		/// <summary>message library header</summary>
		const string MESSAGE_HEADER = "MessageAuthBrowser4_11Library";
		/// <summary>sequence library header</summary>
		const string SEQUENCE_HEADER = "SequenceAuthLibrary";
	#endregion

	#region member variable
		/// <summary>namespace keu list</summary>
		ArrayList m_NameSpaceKeyList = new ArrayList();
	#endregion

	#region constructor

		/// <summary>
		/// constructor
		/// </summary>
		public CopyValue() {
			// app req
			AddAppReqNameSpaceKey("UserLogout");
			// Each app request name adds two pairs: NotifyAuthenticate gives
			// ReqNotifyAuthenticateNS with AppReqExtNotifyAuthenticateNS, and
			// ResNotifyAuthenticateNS with AppResExtNotifyAuthenticateNS. ConvertFullName stops at
			// the first pair that matches, so the order of these calls decides which pair wins
			// when the same namespace text appears in more than one pair.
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
            AddAppReqNameSpaceKey("CloseCostCenterResetScreen");
            AddAppReqNameSpaceKey("ResetCostCenter");
            AddAppReqNameSpaceKey("ChangeScreen");
            AddAppReqNameSpaceKey("CloseApplication");
            AddAppReqNameSpaceKey("SetJobReceiptState");

			// dev req
            AddDevReqNameSpaceKey("Authenticate");
            // Device request names pair sequence-side Req/Res namespaces with message-side
            // DevReqExt/DevResExt ones. For example, GetData gives ReqGetDataNS with
            // DevReqExtGetDataNS and ResGetDataNS with DevResExtGetDataNS. App names are added
            // first, so a name in both lists would convert through its app pair.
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
            AddDevReqNameSpaceKey("GetCostCenterResetScreen");

			// dev rpt
            AddDevRptNameSpaceKey("Disconnect");
            // Reports add one pair each and no Res entry. For example, Disconnect gives
            // RptDisconnectNS with DevRptExtDisconnectNS.
            AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");
            AddDevRptNameSpaceKey("LogoutNotification");
            AddDevRptNameSpaceKey("NotifySMBFBInfo");
            AddDevRptNameSpaceKey("NotifyCostCenterResettingResult");

			// like namespace
			m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS","AppResExtGetDeviceInfoNS"));
		}

	#endregion

	#region private method

		/// <summary>
		/// conveer full name
		/// </summary>
		/// <param name="s">full name</param>
		/// <returns>changed full name</returns>
		private string ConvertFullName(string s) {
			// split for '.'
			string[] csWords = s.Split('.');

			// check header
			if(csWords.Length > 3) {
				// Index 2 holds the library segment, as in
				// DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.X. It is swapped for the other header
				// in either direction. Names of three or fewer segments keep it, and an index 2
				// equal to neither header is left unchanged.
				if(csWords[2].Equals(MESSAGE_HEADER)) {
					csWords[2] = SEQUENCE_HEADER;
				}
				else if(csWords[2].Equals(SEQUENCE_HEADER)) {
					csWords[2] = MESSAGE_HEADER;
				}
			}
			// check sub namespace
			if(csWords.Length > 5) {
				// A sub namespace at index 4 is swapped only for names of six or more segments.
				// Either side of a pair may match, and the loop breaks on the first match. Trace:
				// DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.Item becomes
				// DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtAuthenticateNS.Item.
				// In ...IF.Common.LinkButtonNS.LinkButton, index 4 is Common, which matches no
				// pair, so only the header changes.
				foreach(KeyPair p in m_NameSpaceKeyList) {
					if(p.Key1.Equals(csWords[4])) {
						csWords[4] = p.Key2;
						break;
					}
					else if(p.Key2.Equals(csWords[4])) {
						csWords[4] = p.Key1;
						break;
					}
				}
			}
		
			// join
			StringBuilder sb = new StringBuilder();
			// Rejoins the segments with '.' so the result has as many segments as the input. A
			// name without dots comes back unchanged.
			for(int i = 0; i < csWords.Length; i++) {
				if(i != 0) {
					sb.Append(".");
				}
				sb.Append(csWords[i]);
			}
			return sb.ToString();
		}

		/// <summary>
		/// add app request namespace key
		/// </summary>
		/// <param name="name">message name</param>
		private void AddAppReqNameSpaceKey(string name) {
			// In every pair Key1 is the sequence-side namespace and Key2 the message-side one.
			// ConvertFullName reads both sides, so the pair works in both directions.
			m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
			m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
		}

		/// <summary>
		/// add device request namespace key
		/// </summary>
		/// <param name="name">message name</param>
		private void AddDevReqNameSpaceKey(string name) {
			// These pairs have the same shape as the app pairs but use DevReqExt and DevResExt.
			// The ReqNotifyCounterNS and DevReqExtNotifyCounterNS types in ToArrayObject are an
			// example of such a pair.
			m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
			m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
		}

		/// <summary>
		/// add device report namespace key
		/// </summary>
		/// <param name="name">message name</param>
		private void AddDevRptNameSpaceKey(string name) {
			// Only one pair per report name, with the Rpt prefix on the sequence side and
			// DevRptExt on the message side.
			m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
		}

		/// <summary>
		/// make object array(object[])
		/// </summary>
		/// <param name="ar">type name collection</param>
		/// <returns>object array</returns>
		private object ToArrayObject(ArrayList ar) {
			// Returns null for a null list, an empty list, a list of only nulls, and a first
			// non-null element whose full type name has no case below. AToB reports each of these
			// as a failed array conversion.
			if(ar == null) {
				return null;
			}
			else if(ar.Count > 0) {
				// check type
				object obj = null;
				// The element type comes from the first non-null element, so leading null slots
				// (left by failed element conversions in AToB) don't decide the array type. Every
				// later non-null element must be of that same type, or its cast in the chosen case
				// throws InvalidCastException.
				for(int i = 0; i < ar.Count; i++) {
					if(ar[i] != null) {
						obj = ar[i];
						break;
					}
				}
				if(obj != null) {
					// Matches the exact full type name, so a derived type matches no case and
					// gives null. Every case has the same shape: allocate an array of ar.Count,
					// cast element by element with nulls staying null, and return it. Example:
					// [null, a, b] with a and b message-side LinkButton objects gives a LinkButton
					// array of length 3 holding null, a, b.
					switch(obj.GetType().FullName) {
						// String elements give a string array. AToB maps each string element to
						// itself, so string arrays come back with the same references in new
						// storage.
						case "System.String":
							string[] strs = new string[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								strs[i] = (string)ar[i];
							}
							return strs;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.LinkButtonNS.LinkButton":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.LinkButtonNS.LinkButton[] Vals = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								Vals[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.LinkButtonNS.LinkButton)ar[i];
							}
							return Vals;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.SelectionDataNS.Selection":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.SelectionDataNS.Selection[] Vals1 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.SelectionDataNS.Selection[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								Vals1[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.SelectionDataNS.Selection)ar[i];
							}
							return Vals1;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ValueListListNS.ValueList":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ValueListListNS.ValueList[] Vals0 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ValueListListNS.ValueList[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								Vals0[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ValueListListNS.ValueList)ar[i];
							}
							return Vals0;
						// Most types are listed twice, once for each library's full name, because
						// the list already holds converted elements of the destination family. An
						// element type listed under only one full name gives null arrays for the
						// other family.
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] ChildControls3 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								ChildControls3[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i];
							}
							return ChildControls3;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] Vals3 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								Vals3[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i];
							}
							return Vals3;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] Vals2 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								Vals2[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i];
							}
							return Vals2;
						// StatusErrorInfo lives directly under IF.StatusInfoNS rather than
						// IF.Common. Index 4 of its name is StatusInfoNS, which matches no key
						// pair, so only the header differs between its two cases.
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] StatusError7 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								StatusError7[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i];
							}
							return StatusError7;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] Vals4 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								Vals4[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i];
							}
							return Vals4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] Controls5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								Controls5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i];
							}
							return Controls5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.StatusInfoNS.StatusErrorInfo":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.StatusInfoNS.StatusErrorInfo[] StatusError6 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								StatusError6[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.StatusInfoNS.StatusErrorInfo)ar[i];
							}
							return StatusError6;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] AuthenticationDevice5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								AuthenticationDevice5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
							}
							return AuthenticationDevice5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] AuthenticationDevice4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								AuthenticationDevice4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i];
							}
							return AuthenticationDevice4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] AuthenticationServerInformation6 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								AuthenticationServerInformation6[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
							}
							return AuthenticationServerInformation6;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] AuthenticationServerInformation5 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								AuthenticationServerInformation5[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i];
							}
							return AuthenticationServerInformation5;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] InterpreterInfo5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								InterpreterInfo5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
							}
							return InterpreterInfo5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] InterpreterInfo4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								InterpreterInfo4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i];
							}
							return InterpreterInfo4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] RawPortInfo5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								RawPortInfo5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
							}
							return RawPortInfo5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] RawPortInfo4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								RawPortInfo4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i];
							}
							return RawPortInfo4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] Queues5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								Queues5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
							}
							return Queues5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.Queue":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.Queue[] Queues4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								Queues4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i];
							}
							return Queues4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] PrinterUri5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								PrinterUri5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
							}
							return PrinterUri5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] PrinterUri4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								PrinterUri4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i];
							}
							return PrinterUri4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] Operations5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								Operations5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
							}
							return Operations5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.Operation":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.Operation[] Operations4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								Operations4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i];
							}
							return Operations4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] ShortCuts5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								ShortCuts5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i];
							}
							return ShortCuts5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ShortCutListNS.ShortCut":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ShortCutListNS.ShortCut[] ShortCuts4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								ShortCuts4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ShortCutListNS.ShortCut)ar[i];
							}
							return ShortCuts4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] DocumentCharges5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								DocumentCharges5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
							}
							return DocumentCharges5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.DocumentChargeListNS.DocumentCharge":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.DocumentChargeListNS.DocumentCharge[] DocumentCharges4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								DocumentCharges4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i];
							}
							return DocumentCharges4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] SpecialAddressAccounts5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								SpecialAddressAccounts5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
							}
							return SpecialAddressAccounts5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] SpecialAddressAccounts4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								SpecialAddressAccounts4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i];
							}
							return SpecialAddressAccounts4;
						// For types nested in message namespaces, the two full names differ beyond
						// the header. The sequence side uses ReqNotifyCounterNS and the message
						// side DevReqExtNotifyCounterNS, the pair the constructor's NotifyCounter
						// entry supplies to ConvertFullName.
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] SpecialScanAddressCharges5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								SpecialScanAddressCharges5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i];
							}
							return SpecialScanAddressCharges5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] SpecialScanAddressCharges4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								SpecialScanAddressCharges4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i];
							}
							return SpecialScanAddressCharges4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] Destinations5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								Destinations5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i];
							}
							return Destinations5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.Destination":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.Destination[] Destinations4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								Destinations4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i];
							}
							return Destinations4;
						// The same holds here: ResGetDataNS on the sequence side corresponds to
						// DevResExtGetDataNS on the message side through the GetData device
						// request pair.
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] MessageButtons7 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								MessageButtons7[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i];
							}
							return MessageButtons7;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetDataNS.MessageButton":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetDataNS.MessageButton[] MessageButtons6 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								MessageButtons6[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetDataNS.MessageButton)ar[i];
							}
							return MessageButtons6;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] ScanDocumentAccounts5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								ScanDocumentAccounts5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
							}
							return ScanDocumentAccounts5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountMapNS.ScanDocumentAccount":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountMapNS.ScanDocumentAccount[] ScanDocumentAccounts4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								ScanDocumentAccounts4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i];
							}
							return ScanDocumentAccounts4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] DocumentAccounts5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								DocumentAccounts5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
							}
							return DocumentAccounts5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.DocumentAccountListNS.DocumentAccount":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.DocumentAccountListNS.DocumentAccount[] DocumentAccounts4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								DocumentAccounts4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i];
							}
							return DocumentAccounts4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] FaxDocuments5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								FaxDocuments5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i];
							}
							return FaxDocuments5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] FaxDocuments4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								FaxDocuments4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i];
							}
							return FaxDocuments4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] FaxMaps5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								FaxMaps5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i];
							}
							return FaxMaps5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountMapNS.FaxMap":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountMapNS.FaxMap[] FaxMaps4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								FaxMaps4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountMapNS.FaxMap)ar[i];
							}
							return FaxMaps4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] FaxDocumentAccounts5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								FaxDocumentAccounts5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
							}
							return FaxDocumentAccounts5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountMapNS.FaxDocumentAccount":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountMapNS.FaxDocumentAccount[] FaxDocumentAccounts4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								FaxDocumentAccounts4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i];
							}
							return FaxDocumentAccounts4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] ScanDocumentCharges5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								ScanDocumentCharges5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i];
							}
							return ScanDocumentCharges5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] ScanDocumentCharges4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								ScanDocumentCharges4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i];
							}
							return ScanDocumentCharges4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] MediaInfos5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								MediaInfos5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i];
							}
							return MediaInfos5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.MediaInfoNS.MediaInfo":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.MediaInfoNS.MediaInfo[] MediaInfos4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								MediaInfos4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.MediaInfoNS.MediaInfo)ar[i];
							}
							return MediaInfos4;
						case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
							DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] GeneralDocumentAccounts5 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								GeneralDocumentAccounts5[i] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
							}
							return GeneralDocumentAccounts5;
						case "DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
							DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] GeneralDocumentAccounts4 = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
							for(int i = 0; i < ar.Count; i++) {
								GeneralDocumentAccounts4[i] = (DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i];
							}
							return GeneralDocumentAccounts4;
					}
				}
			}
			// Shared exit for the null cases listed at the top. When AToB gets null here it
			// returns false, and its caller leaves the destination property unchanged.
			return null;
		}

		/// <summary>
		/// get target object
		/// </summary>
		/// <param name="target">parameter path</param>
		/// <param name="obj">object</param>
		/// <returns>target object</returns>
		private object GetTargetObject(string target, object obj) {
			// set property name list
			ArrayList ar = new ArrayList();

			// split
			string[] strs = target.Split('.');

			// add
			ar.Add(obj);

			// get property
			PropertyInfo pi = null;
			// Index 0 is the root type name and is skipped, so path Root.A.B reads obj.A and then
			// that value's B, and a one-segment path returns obj itself. A missing public property
			// or a null value on the way returns null, which AToB treats as a failed source.
			for(int i = 1; i < strs.Length; i++) {
				// Properties are looked up on each step's runtime type, so a property declared
				// only on a derived type is still found.
				pi = ar[i - 1].GetType().GetProperty(strs[i]);
				if(pi == null) {
					return null;
				}

				// get value
				object objVal = pi.GetValue(ar[i - 1], null);
				// A null intermediate or final value stops the walk. A property that is actually
				// null and a path that can't be followed both give the same null result.
				if(objVal == null) {
					return null;
				}
				// ar keeps one object per step, so ar[i - 1] is always the owner of property
				// strs[i].
				ar.Add(objVal);
			}

			// return last object
			return ar[ar.Count - 1];
		}

		/// <summary>
		/// create object
		/// </summary>
		/// <param name="typeName">type name</param>
		/// <returns>instansed object</returns>
		private object InstanceObject(string typeName) {
			// Strings and NetworkCredential are created directly. Their full names start with
			// System., so AToB then discards this new object and uses the source value itself.
			if(typeName == "System.String") {
				return "";
			}
			else if(typeName == "System.Net.NetworkCredential") {
				return new System.Net.NetworkCredential();
			}
			else {
				// Chooses the Instance class by the library named in the source type. A
				// message-side name is converted to its sequence-side counterpart before Create.
				// Any other name, including System types other than the two above, is converted
				// and passed to MessageAuthBrowser4_11Library.Instance.
				if(typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library") >= 0) {
					Instance insMsg = new Instance();
					// Whatever Create returns is passed on unchecked, and AToB treats a null
					// result as a failed conversion.
					return insMsg.Create(ConvertFullName(typeName));
				}
				else {
					DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.Instance insSeq = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.Instance();
					return insSeq.Create(ConvertFullName(typeName));
				}
			}
		}

		/// <summary>
		/// separate array object
		/// </summary>
		/// <param name="obj">object</param>
		/// <returns>object array</returns>
		private object[] SeparateObject(object obj) {

			// AToB calls this only with a non-null array, so the null return serves direct
			// callers.
			if(obj == null) {
				return null;
			}
			else if(7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0,7) == "System.") {
				return (object[])obj;
			}
			else {
				// Arrays of library types, with full names like ...LinkButtonNS.LinkButton[], are
				// split by the Instance class of the library their name contains.
				if(obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library") >= 0) {
					Instance insMsg = new Instance();
					return insMsg.Separate(obj);
				}
				else {
					DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.Instance insSeq = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.Instance();
					return insSeq.Separate(obj);
				}
			}
		}

		/// <summary>
		/// set value
		/// </summary>
		/// <param name="obj">object</param>
		/// <param name="str">parameter path</param>
		/// <param name="Value">value</param>
		/// <returns>result</returns>
		private bool SetValue(object obj, string[] str, object Value) {
			// Walks the same dotted path as GetTargetObject, with index 0 as the root type name,
			// and sets only the last property. Intermediate objects are read, not created, so a
			// null on the way returns false.
			ArrayList ar = new ArrayList();

			// add
			ar.Add(obj);

			// get property
			PropertyInfo pi = null;
			for(int i = 1; i < str.Length; i++) {
				pi = ar[i - 1].GetType().GetProperty(str[i]);
				if(pi == null) {
					return false;
				}

				// set value
				if(i + 1 == str.Length) {
					// ar[ar.Count - 1] is the same object as ar[i - 1] here, the owner of the last
					// property. A path made only of the root segment never enters the loop and
					// returns true without setting anything.
					pi.SetValue(ar[ar.Count - 1], Value, null);
				}
				else {
					// get value
					object objVal = pi.GetValue(ar[i - 1], null);
					if(objVal == null) {
						return false;
					}
					ar.Add(objVal);
				}
			}

			// True means the last property was set. CopyTo ignores this result, so a path that
			// can't be followed on the destination is skipped silently.
			return true;
		}

	#endregion

	#region public method

		/// <summary>
		/// copy to object
		/// </summary>
		/// <param name="bTo">true:sequence to message/false:message to sequence</param>
		/// <param name="table">conver table</param>
		/// <param name="input">change object</param>
		/// <param name="output">changed object</param>
		public void CopyTo(bool bTo, string[,] table, object input, object output) {

			// Both roots are required. The table itself is not checked, and a null table throws
			// NullReferenceException at table.Length.
			if(input == null) {
				throw new System.ArgumentNullException("input");
			}
			if(output == null) {
				throw new System.ArgumentNullException("output");
			}

			// reverse flag
			int i = 0;
			// Column 0 is the message side and column 1 the sequence side. When bTo is true,
			// reading is from column 1 and writing goes to column 0; otherwise it is the reverse.
			int j = 0;
			if(bTo == true) {
				i = 1;
			}
			else {
				j = 1;
			}

			// table.Length counts every cell of the two-column array, so half of it is the row
			// count. A 3-by-2 table has Length 6, and k runs over 0, 1 and 2.
			for(int k = 0; k < table.Length / 2; k++) {
				// The root segment of the source path is not compared with the input's type; only
				// the property names after it are used. An unreachable source gives null, which
				// AToB rejects.
				object objInput = GetTargetObject(table[k, i], input);
				object objOutput = null;
								
				// equal input object type
				if(output.GetType().Name == table[k, j].Split('.')[0]) {
					// The current destination value is read only to be passed by ref. AToB
					// replaces it whenever it returns true.
					objOutput = GetTargetObject(table[k, j], output);
				
					// The converted value is written back along the same destination path only on
					// success. On failure the destination keeps whatever it held.
					if(AToB(objInput, ref objOutput)) {
						SetValue(output, table[k, j].Split('.'), objOutput);
					}
				}
			}
		}

		/// <summary>
		/// convert class a to b
		/// </summary>
		/// <param name="objA">object a</param>
		/// <param name="objB">object b</param>
		/// <returns></returns>
		public bool AToB(object objA, ref object objB) {

			// A null source counts as failure, so callers leave their destination as it was
			// instead of writing null into it.
			if(objA == null) {
				return false;
			}
			if(objA.GetType().IsArray) {
				// For arrays, each element is converted on its own, starting from a null
				// destination. A failed element keeps its slot as null, so indexes stay aligned.
				// Example: a source array holding x and null converts to [converted x, null].
				ArrayList ar = new ArrayList();
				object[] objs = SeparateObject(objA);
				foreach(object obj in objs) {
					object objChild = null;
					if(AToB(obj, ref objChild)) {
						ar.Add(objChild);
					}
					else {
						ar.Add(null);
					}
				}
				// A null result from ToArrayObject (no non-null element or an unlisted element
				// type) is reported as failure. objB has already been set to null through ref, but
				// callers don't write it back when false is returned.
				objB = ToArrayObject(ar);
				if(objB == null) {
					return false;
				}
				else {
					return true;
				}
			}
			else {
				// set obj B
				objB = InstanceObject(objA.GetType().FullName);
				if(objB == null) {
					return false;
				}

				if(objA.GetType() == null || objB.GetType() == null) {
					return false;
				}

				// Properties are copied only when both types have the same short name. Otherwise
				// the new counterpart is returned as-is, with true.
				if(objA.GetType().Name == objB.GetType().Name) {
					// System types are not copied. The source reference itself becomes the result,
					// so strings and NetworkCredential objects end up shared between both graphs.
					if(7 < objA.GetType().FullName.Length && objA.GetType().FullName.Substring(0,7) == "System.") {
						objB = objA;
						return true;
					}
				
					// Each public property of A is looked up by name on B, and properties B lacks
					// are skipped. The recursive call decides whether B's property is replaced. A
					// null or unconvertible value on A leaves B's property as Create initialised
					// it.
					foreach(PropertyInfo pi in objA.GetType().GetProperties()) {
						PropertyInfo prop = objB.GetType().GetProperty(pi.Name);
						if(prop != null) {
							object valB = prop.GetValue(objB, null);
							if(AToB(pi.GetValue(objA, null), ref valB)) {
								// The property is written only after a successful nested
								// conversion, so a failure deep in the graph affects just that one
								// property.
								prop.SetValue(objB, valB, null);
							}
						}
					}
				}
				// True here means a counterpart was created, not that any property was copied.
				// Only a null source or a null from InstanceObject gives false on this branch.
				return true;
			}
		}

	#endregion
	}
}
