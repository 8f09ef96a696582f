/*
 * Converts objects between two parallel class libraries whose full type names differ in the third
 * dotted segment (MessageAuth5_1Library or SequenceAuthLibrary). In names of six or more segments
 * they may also differ in the fifth segment, which the constructor's pair list maps in both
 * directions. CopyTo walks a two-column table of dotted member paths: GetTargetObject reads the
 * source member, AToB builds its counterpart, and SetValue writes the counterpart into the output.
 * AToB gets each new object from InstanceObject, which renames the type with ConvertFullName and
 * asks an Instance factory to create it. Arrays are split by SeparateObject, converted one element
 * at a time and rebuilt by ToArrayObject.
 */
using System;
using System.Collections;
using System.Text;
using System.Net;
using System.Reflection;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
	/// <summary>
	/// Class of copying askIf's meber value
	/// </summary>
	internal class CopyValue
	{
		#region private member fields

		/// <summary>
		/// Library segment expected at index 2 of a dotted full type name. ConvertFullName replaces
		/// it with SEQUENCE_HEADER and also does the reverse. Equals is an exact, case-sensitive
		/// match, so a segment that only contains this text, or differs in case, is left alone.
		/// </summary>
		private const string MESSAGE_HEADER="MessageAuth5_1Library";
		/// <summary>
		/// Counterpart of MESSAGE_HEADER. A type name with this segment at index 2 is rewritten to
		/// MESSAGE_HEADER, so converting a name twice gives back the original library segment.
		/// </summary>
		private const string SEQUENCE_HEADER="SequenceAuthLibrary";
		/// <summary>
		/// Holds KeyPair entries of namespace segments. Key1 is the short form (ReqXNS, ResXNS,
		/// RptXNS or DeviceInfoNS) and Key2 is the extended form (AppReqExt, AppResExt, DevReqExt,
		/// DevResExt or DevRptExt followed by X and NS). ConvertFullName scans the list in
		/// insertion order for both directions, so the list must be complete before any conversion.
		/// The constructor fills it, and nothing in this class changes it afterwards.
		/// </summary>
		private ArrayList m_NameSpaceKeyList = new ArrayList();

		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public CopyValue()
		{
			#region Application request NameSpace's key

			// Each application name adds two pairs, one for the request and one for the response.
			// For example, UserLogout adds ReqUserLogoutNS with AppReqExtUserLogoutNS and
			// ResUserLogoutNS with AppResExtUserLogoutNS. A type under either namespace is then
			// renamed into the other library's spelling of that namespace.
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

			AddAppReqNameSpaceKey("ChangeScreen");
			AddAppReqNameSpaceKey("CloseApplication");
            AddAppReqNameSpaceKey("SetJobReceiptState");

			#endregion

			#region Device request NameSpace's key

			// Device names use the DevReqExt and DevResExt prefixes. GetData adds ReqGetDataNS
			// with DevReqExtGetDataNS and ResGetDataNS with DevResExtGetDataNS, and these are
			// exactly the two namespaces of the MessageButton cases in ToArrayObject. If a name
			// were registered in both the application list and the device list, ReqXNS would
			// always map to whichever list added it first, because lookup stops at the first
			// match.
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

			#endregion

			#region Device report NameSpace's key

			// Reports add one pair each and have no response pair. ClearUserPropertiesResult adds
			// RptClearUserPropertiesResultNS with DevRptExtClearUserPropertiesResultNS, which are
			// the two namespaces of the UserInformation cases in ToArrayObject.
			AddDevRptNameSpaceKey("Disconnect");
			AddDevRptNameSpaceKey("JobStatus");
            AddDevRptNameSpaceKey("NotifyCloseScreen");
            AddDevRptNameSpaceKey("AuthenticationStatus");
            AddDevRptNameSpaceKey("LogoutNotification");

            AddDevRptNameSpaceKey("NotifySMBFBInfo");
            AddDevRptNameSpaceKey("ClearUserPropertiesResult");

			#endregion

			// Added directly because it does not follow the prefix pattern. DeviceInfoNS on the
			// short side corresponds to AppResExtGetDeviceInfoNS, not to a ResGetDeviceInfoNS
			// form. It is added last, but no other pair uses either string, so its position does
			// not change any lookup result.
			m_NameSpaceKeyList.Add( new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS" ) );
		}

		/// <summary>
		/// Method of converting askIf's member value on the CopyValue by the matching key name(SequenceAuthSDK5.0/DEV->MessageAuthSDK5.1/APP , MessageAuthSDK5.1/APP->SequenceAuthSDK5.0/DEV)
		/// </summary>
		/// <param name="s">askIf's member value</param>
		/// <returns>Converted askIf's member value</returns>
		private string ConvertFullName(string s)
		{
			// Splits on every dot and keeps empty segments, so the join at the end rebuilds the
			// same shape. An empty string gives one segment and comes back unchanged. A null
			// argument throws NullReferenceException from Split before anything else runs.
			string[] strName = s.Split((char)'.');

			#region Single change

			// Requires at least four segments, so index 2 is a library segment and not the last,
			// type-name segment. Example:
			// DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo gets
			// MessageAuth5_1Library at index 2. A name whose index 2 is neither header keeps its
			// library segment, although the namespace step below can still rewrite index 4.
			if(strName.Length > 3)
			{
				// Only index 2 is compared. The segments before it are not checked, so any name of
				// four or more segments with a header at index 2 is switched.
				if(strName[2].Equals(MESSAGE_HEADER))
				{
					strName[2] = SEQUENCE_HEADER;
				}
				else if(strName[2].Equals(SEQUENCE_HEADER))
				{
					strName[2] = MESSAGE_HEADER;
				}
			}

			#endregion

			#region Name space change

			// Six or more segments are required, so index 4 is a namespace and not the type name.
			// Example: "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtGetDataNS.X" becomes
			// "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.X". For
			// "...IF.Common.ControlNS.Selection", index 4 is ControlNS, which has no pair, so only
			// the library segment changes.
			if(strName.Length > 5)
			{
				// The first pair that matches wins. Each pair is tested on Key1 and then on Key2,
				// in insertion order. Every Key1 begins with Req, Res or Rpt or is DeviceInfoNS,
				// and every Key2 begins with AppReqExt, AppResExt, DevReqExt, DevResExt or
				// DevRptExt. As a result, no string is the Key1 of one pair and the Key2 of
				// another, and the direction of a rename is never ambiguous. If the same pair is
				// added more than once, the later copies are never reached.
				foreach(KeyPair keys in m_NameSpaceKeyList)
				{
					// A Key1 match turns the short form into the extended form. For example,
					// ReqNotifyCounterNS becomes DevReqExtNotifyCounterNS, which matches the
					// Destination, FaxDocument and ScanDocumentCharge cases in ToArrayObject. A
					// segment with no pair, such as Common or StatusInfoNS, goes through the whole
					// loop unchanged.
					if(keys.Key1.Equals(strName[4]))
					{
						strName[4] = keys.Key2;
						break;
					}
					else if(keys.Key2.Equals(strName[4]))
					{
						// A Key2 match turns the extended form back into the short form. For
						// example, AppResExtGetDeviceInfoNS becomes DeviceInfoNS, and
						// DevRptExtJobStatusNS becomes RptJobStatusNS.
						strName[4] = keys.Key1;
						break;
					}
				}
			}

			#endregion

			// Joins the segments with single dots in their original order. The number of segments
			// never changes; only the values at indexes 2 and 4 can differ from the input.
			StringBuilder sb = new StringBuilder();
			for(int i=0; i<strName.Length; i++)
			{
				if(i != 0)
				{
					sb.Append(".");
				}
				sb.Append(strName[i]);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Method of adding members name of askIf of application to the key
		/// </summary>
		/// <param name="name">members name of askIf</param>
		private void AddAppReqNameSpaceKey(string name)
		{	
			// Both pairs are built from one name. For example, Confirm gives ReqConfirmNS with
			// AppReqExtConfirmNS and ResConfirmNS with AppResExtConfirmNS. The strings are built
			// exactly as written, so a name passed with a trailing NS or in a different case never
			// matches a real namespace segment.
			m_NameSpaceKeyList.Add( new KeyPair("Req" + name + "NS",  "AppReqExt" + name + "NS") );
			m_NameSpaceKeyList.Add( new KeyPair("Res" + name + "NS",  "AppResExt" + name + "NS") );
		}

		/// <summary>
		/// Method of adding members name of device's askIf to the key
		/// </summary>
		/// <param name="name">members name of askIf</param>
		private void AddDevReqNameSpaceKey(string name)
		{	
			// Uses the same pattern with device prefixes. Connect gives ReqConnectNS with
			// DevReqExtConnectNS and ResConnectNS with DevResExtConnectNS. Because lookup stops at
			// the first match, each short form maps to one extended form only.
			m_NameSpaceKeyList.Add( new KeyPair("Req" + name + "NS",  "DevReqExt" + name + "NS") );
			m_NameSpaceKeyList.Add( new KeyPair("Res" + name + "NS",  "DevResExt" + name + "NS") );
		}

		/// <summary>
		/// Method of adding members name of device's report to the key
		/// </summary>
		/// <param name="name">members name of report</param>
		private void AddDevRptNameSpaceKey(string name)
		{
			// Only the Rpt form is added. RptJobStatusNS maps to DevRptExtJobStatusNS, while
			// ResJobStatusNS has no pair from this call and is left unchanged.
			m_NameSpaceKeyList.Add( new KeyPair("Rpt" + name + "NS",  "DevRptExt" + name + "NS") );
		}

		/// <summary>
		/// Method of Converting ArrayList to Array of Object
		/// </summary>
		/// <param name="ar">List of images</param>
		/// <returns>Copy of list of images</returns>
		private object ToArrayObject(ArrayList ar)
		{
			// Builds a typed array from the converted elements that AToB has collected. It returns
			// null in four cases: a null list, an empty list, a list of only nulls, or a first
			// non-null element whose full type name has no case below. AToB then reports failure,
			// and CopyTo does not write the member. A typed array is needed because
			// PropertyInfo.SetValue throws ArgumentException when it is given an object[] for a
			// property declared, for example, as Selection[].
			if (ar == null)
			{
				return null;
			}
			// when the List pops, do not convert ArrayList to Array.

			// When the List has the element, it pops.
			if (0 < ar.Count)
			{
				// The head matches it with the element except null
				object obj = null;
				// Only the first non-null element decides the element type of the result; the
				// other elements are not checked here. For [null, s1, s2], the type of s1 is used,
				// and index 0 stays null in the result.
				for (int i=0; i<ar.Count; i++)
				{
					if (ar[i] != null)
					{
						obj = ar[i];
						break;
					}
				}

				// Every element is null, for example because every element failed to convert in
				// AToB, so no element type can be chosen.
				if (obj == null)
				{
					return null;
				}

				// Determine the type and convert
				switch (obj.GetType().FullName) 
				{
					#region System
					// Each case creates an array of that exact type with ar.Count slots and casts
					// the elements one by one, keeping their positions and any null entries. If a
					// later element has a different type than the first non-null one, its cast
					// throws InvalidCastException, and the exception propagates through AToB and
					// CopyTo.
					case "System.String":
						// String elements come from AToB's System path, which returns the source
						// string itself. The resulting string[] therefore holds the same string
						// references as the source array.
						string[] obj_System_String = new string[ar.Count];
						for(int obj_System_String_Count=0; obj_System_String_Count<ar.Count; obj_System_String_Count++)
						{
							obj_System_String[obj_System_String_Count] = (string)ar[obj_System_String_Count];
						}
						return obj_System_String;
					#endregion System
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ControlNS
					// Each element type appears twice, once for each library, because the element
					// type AToB produces depends on the direction. Converting SequenceAuthLibrary
					// objects produces MessageAuth5_1Library elements, and the other way round. A
					// new element type needs a case for each library; otherwise arrays of it come
					// back as null and are not copied.
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ControlNS.Selection":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ControlNS.Selection[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Selection = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ControlNS.Selection[ar.Count];
						for(int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Selection_Count=0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Selection_Count<ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Selection_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Selection[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Selection_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ControlNS.Selection)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Selection_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Selection;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ControlNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.LinkButtonNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.LinkButtonNS.LinkButton":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.LinkButtonNS.LinkButton[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_LinkButtonNS_LinkButton = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
						for(int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_LinkButtonNS_LinkButton_Count=0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_LinkButtonNS_LinkButton_Count<ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_LinkButtonNS_LinkButton_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_LinkButtonNS_LinkButton[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_LinkButtonNS_LinkButton_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.LinkButtonNS.LinkButton)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_LinkButtonNS_LinkButton_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_LinkButtonNS_LinkButton;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.LinkButtonNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.SelectionDataNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.SelectionDataNS.Selection":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.SelectionDataNS.Selection[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SelectionDataNS_Selection = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.SelectionDataNS.Selection[ar.Count];
						for(int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SelectionDataNS_Selection_Count=0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SelectionDataNS_Selection_Count<ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SelectionDataNS_Selection_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SelectionDataNS_Selection[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SelectionDataNS_Selection_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.SelectionDataNS.Selection)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SelectionDataNS_Selection_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SelectionDataNS_Selection;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.SelectionDataNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ValueListListNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ValueListListNS.ValueList":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ValueListListNS.ValueList[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ValueListListNS_ValueList = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ValueListListNS.ValueList[ar.Count];
						for(int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ValueListListNS_ValueList_Count=0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ValueListListNS_ValueList_Count<ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ValueListListNS_ValueList_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ValueListListNS_ValueList[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ValueListListNS_ValueList_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ValueListListNS.ValueList)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ValueListListNS_ValueList_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ValueListListNS_ValueList;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ValueListListNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF
					// The SequenceAuthLibrary types in this region sit under Common or
					// StatusInfoNS at index 4, and neither has a pair. Their MessageAuth5_1Library
					// counterparts therefore differ only in the library segment.
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Selection = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
						for(int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Selection_Count=0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Selection_Count<ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Selection_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Selection[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Selection_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Selection_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Selection;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_LinkButtonNS_LinkButton = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
						for(int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_LinkButtonNS_LinkButton_Count=0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_LinkButtonNS_LinkButton_Count<ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_LinkButtonNS_LinkButton_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_LinkButtonNS_LinkButton[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_LinkButtonNS_LinkButton_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_LinkButtonNS_LinkButton_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_LinkButtonNS_LinkButton;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SelectionDataNS_Selection = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
						for(int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SelectionDataNS_Selection_Count=0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SelectionDataNS_Selection_Count<ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SelectionDataNS_Selection_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SelectionDataNS_Selection[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SelectionDataNS_Selection_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SelectionDataNS_Selection_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SelectionDataNS_Selection;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_StatusInfoNS_StatusErrorInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
						for(int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_StatusInfoNS_StatusErrorInfo_Count=0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_StatusInfoNS_StatusErrorInfo_Count<ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_StatusInfoNS_StatusErrorInfo_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_StatusInfoNS_StatusErrorInfo[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_StatusInfoNS_StatusErrorInfo_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_StatusInfoNS_StatusErrorInfo_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_StatusInfoNS_StatusErrorInfo;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ValueListListNS_ValueList = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
						for(int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ValueListListNS_ValueList_Count=0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ValueListListNS_ValueList_Count<ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ValueListListNS_ValueList_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ValueListListNS_ValueList[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ValueListListNS_ValueList_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ValueListListNS_ValueList_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ValueListListNS_ValueList;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Control = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
						for(int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Control_Count=0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Control_Count<ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Control_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Control[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Control_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Control_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ControlNS_Control;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ControlNS.Control":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ControlNS.Control[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Control = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ControlNS.Control[ar.Count];
						for(int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Control_Count=0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Control_Count<ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Control_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Control[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Control_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ControlNS.Control)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Control_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ControlNS_Control;
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.StatusInfoNS.StatusErrorInfo":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.StatusInfoNS.StatusErrorInfo[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_StatusInfoNS_StatusErrorInfo = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
						for(int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_StatusInfoNS_StatusErrorInfo_Count=0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_StatusInfoNS_StatusErrorInfo_Count<ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_StatusInfoNS_StatusErrorInfo_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_StatusInfoNS_StatusErrorInfo[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_StatusInfoNS_StatusErrorInfo_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.StatusInfoNS.StatusErrorInfo)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_StatusInfoNS_StatusErrorInfo_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_StatusInfoNS_StatusErrorInfo;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS
					// AuthenticationDeviceNS sits at index 5, after Common. ConvertFullName leaves
					// it alone, so these two cases differ only in the library segment. The same is
					// true of the other Common types that follow.
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationDeviceNS_AuthenticationDevice = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationDeviceNS_AuthenticationDevice_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationDeviceNS_AuthenticationDevice_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationDeviceNS_AuthenticationDevice_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationDeviceNS_AuthenticationDevice[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationDeviceNS_AuthenticationDevice_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationDeviceNS_AuthenticationDevice_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationDeviceNS_AuthenticationDevice;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AuthenticationDeviceNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationDeviceNS_AuthenticationDevice = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationDeviceNS_AuthenticationDevice_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationDeviceNS_AuthenticationDevice_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationDeviceNS_AuthenticationDevice_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationDeviceNS_AuthenticationDevice[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationDeviceNS_AuthenticationDevice_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationDeviceNS_AuthenticationDevice_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationDeviceNS_AuthenticationDevice;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AuthenticationDeviceNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationInformationNS_AuthenticationInformation = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationInformationNS_AuthenticationInformation_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationInformationNS_AuthenticationInformation_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationInformationNS_AuthenticationInformation_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationInformationNS_AuthenticationInformation[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationInformationNS_AuthenticationInformation_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationInformationNS_AuthenticationInformation_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AuthenticationInformationNS_AuthenticationInformation;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AuthenticationInformationNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationInformationNS_AuthenticationInformation = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationInformationNS_AuthenticationInformation_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationInformationNS_AuthenticationInformation_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationInformationNS_AuthenticationInformation_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationInformationNS_AuthenticationInformation[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationInformationNS_AuthenticationInformation_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationInformationNS_AuthenticationInformation_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AuthenticationInformationNS_AuthenticationInformation;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AuthenticationInformationNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_InterpreterInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_InterpreterInfo_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_InterpreterInfo_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_InterpreterInfo_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_InterpreterInfo[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_InterpreterInfo_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_InterpreterInfo_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_InterpreterInfo;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_InterpreterInfo = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_InterpreterInfo_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_InterpreterInfo_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_InterpreterInfo_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_InterpreterInfo[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_InterpreterInfo_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_InterpreterInfo_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_InterpreterInfo;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_RawPortInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_RawPortInfo_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_RawPortInfo_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_RawPortInfo_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_RawPortInfo[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_RawPortInfo_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_RawPortInfo_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_RawPortInfo;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_RawPortInfo = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_RawPortInfo_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_RawPortInfo_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_RawPortInfo_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_RawPortInfo[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_RawPortInfo_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_RawPortInfo_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_RawPortInfo;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Queue = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Queue_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Queue_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Queue_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Queue[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Queue_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Queue_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Queue;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.Queue":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.Queue[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Queue = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Queue_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Queue_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Queue_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Queue[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Queue_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.Queue)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Queue_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Queue;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_PrinterUri = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_PrinterUri_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_PrinterUri_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_PrinterUri_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_PrinterUri[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_PrinterUri_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_PrinterUri_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_PrinterUri;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_PrinterUri = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_PrinterUri_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_PrinterUri_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_PrinterUri_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_PrinterUri[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_PrinterUri_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_PrinterUri_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_PrinterUri;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Operation = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Operation_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Operation_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Operation_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Operation[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Operation_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Operation_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_PrintFunctionInformationNS_Operation;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.Operation":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.Operation[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Operation = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Operation_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Operation_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Operation_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Operation[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Operation_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS.Operation)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Operation_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_PrintFunctionInformationNS_Operation;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.PrintFunctionInformationNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ShortCutListNS_ShortCut = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ShortCutListNS_ShortCut_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ShortCutListNS_ShortCut_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ShortCutListNS_ShortCut_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ShortCutListNS_ShortCut[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ShortCutListNS_ShortCut_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ShortCutListNS_ShortCut_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_ShortCutListNS_ShortCut;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ShortCutListNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ShortCutListNS.ShortCut":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ShortCutListNS.ShortCut[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ShortCutListNS_ShortCut = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ShortCutListNS_ShortCut_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ShortCutListNS_ShortCut_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ShortCutListNS_ShortCut_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ShortCutListNS_ShortCut[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ShortCutListNS_ShortCut_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ShortCutListNS.ShortCut)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ShortCutListNS_ShortCut_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_ShortCutListNS_ShortCut;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ShortCutListNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentChargeListNS_DocumentCharge = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentChargeListNS_DocumentCharge_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentChargeListNS_DocumentCharge_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentChargeListNS_DocumentCharge_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentChargeListNS_DocumentCharge[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentChargeListNS_DocumentCharge_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentChargeListNS_DocumentCharge_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentChargeListNS_DocumentCharge;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.DocumentChargeListNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.DocumentChargeListNS.DocumentCharge":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.DocumentChargeListNS.DocumentCharge[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentChargeListNS_DocumentCharge = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentChargeListNS_DocumentCharge_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentChargeListNS_DocumentCharge_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentChargeListNS_DocumentCharge_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentChargeListNS_DocumentCharge[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentChargeListNS_DocumentCharge_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentChargeListNS_DocumentCharge_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentChargeListNS_DocumentCharge;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.DocumentChargeListNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.SpecialAddressAccountListNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_SpecialAddressAccountListNS_SpecialAddressAccount;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.SpecialAddressAccountListNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS
					// This type's namespace is at index 4, and ConvertFullName maps it through the
					// pair list. ReqNotifyCounterNS on the SequenceAuthLibrary side pairs with
					// DevReqExtNotifyCounterNS on the MessageAuth5_1Library side; the pair comes
					// from AddDevReqNameSpaceKey("NotifyCounter"). Each spelling needs its own
					// case.
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialScanAddressCharge = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialScanAddressCharge_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialScanAddressCharge_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialScanAddressCharge_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialScanAddressCharge[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialScanAddressCharge_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialScanAddressCharge_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialScanAddressCharge;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialScanAddressCharge = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialScanAddressCharge_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialScanAddressCharge_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialScanAddressCharge_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialScanAddressCharge[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialScanAddressCharge_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialScanAddressCharge_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialScanAddressCharge;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialPrintAddressCharge = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialPrintAddressCharge_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialPrintAddressCharge_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialPrintAddressCharge_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialPrintAddressCharge[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialPrintAddressCharge_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialPrintAddressCharge_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_SpecialPrintAddressCharge;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialPrintAddressCharge = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialPrintAddressCharge_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialPrintAddressCharge_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialPrintAddressCharge_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialPrintAddressCharge[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialPrintAddressCharge_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialPrintAddressCharge_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_SpecialPrintAddressCharge;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_Destination = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_Destination_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_Destination_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_Destination_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_Destination[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_Destination_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_Destination_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_Destination;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.Destination":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.Destination[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_Destination = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_Destination_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_Destination_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_Destination_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_Destination[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_Destination_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.Destination)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_Destination_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_Destination;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS
					// ResGetDataNS maps to DevResExtGetDataNS through the response pair of
					// GetData. MessageButton arrays are rebuilt under whichever of the two
					// namespaces the conversion produced.
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetDataNS_MessageButton = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetDataNS_MessageButton_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetDataNS_MessageButton_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetDataNS_MessageButton_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetDataNS_MessageButton[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetDataNS_MessageButton_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetDataNS_MessageButton_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetDataNS_MessageButton;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetDataNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetDataNS.MessageButton":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetDataNS.MessageButton[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevResExtGetDataNS_MessageButton = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevResExtGetDataNS_MessageButton_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevResExtGetDataNS_MessageButton_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevResExtGetDataNS_MessageButton_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevResExtGetDataNS_MessageButton[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevResExtGetDataNS_MessageButton_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetDataNS.MessageButton)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevResExtGetDataNS_MessageButton_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevResExtGetDataNS_MessageButton;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetDataNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_ScanDocumentAccount = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_ScanDocumentAccount_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_ScanDocumentAccount_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_ScanDocumentAccount_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_ScanDocumentAccount[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_ScanDocumentAccount_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_ScanDocumentAccount_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_ScanDocumentAccount;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS.ScanDocumentAccount":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS.ScanDocumentAccount[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_ScanDocumentAccount = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_ScanDocumentAccount_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_ScanDocumentAccount_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_ScanDocumentAccount_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_ScanDocumentAccount[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_ScanDocumentAccount_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_ScanDocumentAccount_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_ScanDocumentAccount;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentAccountListNS_DocumentAccount = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentAccountListNS_DocumentAccount_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentAccountListNS_DocumentAccount_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentAccountListNS_DocumentAccount_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentAccountListNS_DocumentAccount[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentAccountListNS_DocumentAccount_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentAccountListNS_DocumentAccount_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_DocumentAccountListNS_DocumentAccount;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.DocumentAccountListNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.DocumentAccountListNS.DocumentAccount":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.DocumentAccountListNS.DocumentAccount[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentAccountListNS_DocumentAccount = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentAccountListNS_DocumentAccount_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentAccountListNS_DocumentAccount_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentAccountListNS_DocumentAccount_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentAccountListNS_DocumentAccount[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentAccountListNS_DocumentAccount_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentAccountListNS_DocumentAccount_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_DocumentAccountListNS_DocumentAccount;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.DocumentAccountListNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_FaxDocument = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_FaxDocument_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_FaxDocument_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_FaxDocument_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_FaxDocument[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_FaxDocument_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_FaxDocument_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_FaxDocument;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_FaxDocument = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_FaxDocument_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_FaxDocument_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_FaxDocument_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_FaxDocument[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_FaxDocument_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_FaxDocument_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_FaxDocument;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_MediaInfoNS_MediaInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_MediaInfoNS_MediaInfo_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_MediaInfoNS_MediaInfo_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_MediaInfoNS_MediaInfo_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_MediaInfoNS_MediaInfo[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_MediaInfoNS_MediaInfo_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_MediaInfoNS_MediaInfo_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_MediaInfoNS_MediaInfo;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.MediaInfoNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.MediaInfoNS.MediaInfo":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.MediaInfoNS.MediaInfo[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_MediaInfoNS_MediaInfo = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_MediaInfoNS_MediaInfo_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_MediaInfoNS_MediaInfo_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_MediaInfoNS_MediaInfo_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_MediaInfoNS_MediaInfo[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_MediaInfoNS_MediaInfo_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.MediaInfoNS.MediaInfo)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_MediaInfoNS_MediaInfo_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_MediaInfoNS_MediaInfo;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.MediaInfoNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxMap = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxMap_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxMap_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxMap_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxMap[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxMap_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxMap_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxMap;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS.FaxMap":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS.FaxMap[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxMap = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxMap_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxMap_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxMap_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxMap[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxMap_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS.FaxMap)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxMap_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxMap;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxDocumentAccount = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxDocumentAccount_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxDocumentAccount_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxDocumentAccount_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxDocumentAccount[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxDocumentAccount_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxDocumentAccount_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_AccountMapNS_FaxDocumentAccount;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS.FaxDocumentAccount":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS.FaxDocumentAccount[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxDocumentAccount = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxDocumentAccount_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxDocumentAccount_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxDocumentAccount_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxDocumentAccount[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxDocumentAccount_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxDocumentAccount_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_AccountMapNS_FaxDocumentAccount;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.AccountMapNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_ScanDocumentCharge = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_ScanDocumentCharge_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_ScanDocumentCharge_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_ScanDocumentCharge_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_ScanDocumentCharge[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_ScanDocumentCharge_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_ScanDocumentCharge_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqNotifyCounterNS_ScanDocumentCharge;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_ScanDocumentCharge = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_ScanDocumentCharge_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_ScanDocumentCharge_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_ScanDocumentCharge_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_ScanDocumentCharge[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_ScanDocumentCharge_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_ScanDocumentCharge_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevReqExtNotifyCounterNS_ScanDocumentCharge;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.GeneralDocumentAccountListNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_Common_GeneralDocumentAccountListNS_GeneralDocumentAccount;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.GeneralDocumentAccountListNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS
					// ClearUserProperties is added as an application name, so this namespace pairs
					// with AppReqExtClearUserPropertiesNS and not with a DevReqExt form. The next
					// case is that counterpart.
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqClearUserPropertiesNS_User = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqClearUserPropertiesNS_User_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqClearUserPropertiesNS_User_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqClearUserPropertiesNS_User_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqClearUserPropertiesNS_User[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqClearUserPropertiesNS_User_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqClearUserPropertiesNS_User_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqClearUserPropertiesNS_User;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtClearUserPropertiesNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtClearUserPropertiesNS.User":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtClearUserPropertiesNS.User[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtClearUserPropertiesNS_User = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtClearUserPropertiesNS.User[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtClearUserPropertiesNS_User_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtClearUserPropertiesNS_User_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtClearUserPropertiesNS_User_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtClearUserPropertiesNS_User[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtClearUserPropertiesNS_User_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtClearUserPropertiesNS.User)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtClearUserPropertiesNS_User_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtClearUserPropertiesNS_User;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtClearUserPropertiesNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqGetUserPropertiesNS_User = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqGetUserPropertiesNS_User_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqGetUserPropertiesNS_User_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqGetUserPropertiesNS_User_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqGetUserPropertiesNS_User[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqGetUserPropertiesNS_User_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.User)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqGetUserPropertiesNS_User_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ReqGetUserPropertiesNS_User;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtGetUserPropertiesNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtGetUserPropertiesNS.User":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtGetUserPropertiesNS.User[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtGetUserPropertiesNS_User = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtGetUserPropertiesNS.User[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtGetUserPropertiesNS_User_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtGetUserPropertiesNS_User_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtGetUserPropertiesNS_User_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtGetUserPropertiesNS_User[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtGetUserPropertiesNS_User_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtGetUserPropertiesNS.User)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtGetUserPropertiesNS_User_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppReqExtGetUserPropertiesNS_User;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtGetUserPropertiesNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS
					// Response side of GetUserProperties: ResGetUserPropertiesNS pairs with
					// AppResExtGetUserPropertiesNS, which is the namespace of the next case.
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetUserPropertiesNS_AttributeInfoExistenceResult = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetUserPropertiesNS_AttributeInfoExistenceResult_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetUserPropertiesNS_AttributeInfoExistenceResult_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetUserPropertiesNS_AttributeInfoExistenceResult_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetUserPropertiesNS_AttributeInfoExistenceResult[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetUserPropertiesNS_AttributeInfoExistenceResult_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.AttributeInfoExistenceResult)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetUserPropertiesNS_AttributeInfoExistenceResult_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_ResGetUserPropertiesNS_AttributeInfoExistenceResult;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtGetUserPropertiesNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppResExtGetUserPropertiesNS_User = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppResExtGetUserPropertiesNS_User_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppResExtGetUserPropertiesNS_User_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppResExtGetUserPropertiesNS_User_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppResExtGetUserPropertiesNS_User[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppResExtGetUserPropertiesNS_User_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtGetUserPropertiesNS.AttributeInfoExistenceResult)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppResExtGetUserPropertiesNS_User_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_AppResExtGetUserPropertiesNS_User;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtGetUserPropertiesNS
					#region DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS
					// Report types use their single Rpt pair: RptClearUserPropertiesResultNS
					// against DevRptExtClearUserPropertiesResultNS.
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation[] obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_RptClearUserPropertiesResultNS_UserInformation = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_RptClearUserPropertiesResultNS_UserInformation_Count = 0; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_RptClearUserPropertiesResultNS_UserInformation_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_RptClearUserPropertiesResultNS_UserInformation_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_RptClearUserPropertiesResultNS_UserInformation[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_RptClearUserPropertiesResultNS_UserInformation_Count] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation)ar[obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_RptClearUserPropertiesResultNS_UserInformation_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_SequenceAuthLibrary_IF_RptClearUserPropertiesResultNS_UserInformation;
					#endregion DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS
					#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtClearUserPropertiesResultNS
					case "DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation":
						DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation[] obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevRptExtClearUserPropertiesResultNS_UserInformation = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation[ar.Count];
						for (int obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevRptExtClearUserPropertiesResultNS_UserInformation_Count = 0; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevRptExtClearUserPropertiesResultNS_UserInformation_Count < ar.Count; obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevRptExtClearUserPropertiesResultNS_UserInformation_Count++)
						{
							obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevRptExtClearUserPropertiesResultNS_UserInformation[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevRptExtClearUserPropertiesResultNS_UserInformation_Count] = (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtClearUserPropertiesResultNS.UserInformation)ar[obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevRptExtClearUserPropertiesResultNS_UserInformation_Count];
						}
						return obj_DRADEVIO_OpenAPISDK_MessageAuth5_1Library_IF_DevRptExtClearUserPropertiesResultNS_UserInformation;
					#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtClearUserPropertiesResultNS
				}

			}

			// Reached for an empty list and for a first non-null element whose type has no case.
			// AToB treats this null as a failed array conversion.
			return null;
		}

		/// <summary>
		/// Method of getting the target objective object
		/// </summary>
		/// <param name="target">member name of object that collects values</param>
		/// <param name="obj">member name of target</param>
		/// <returns>Values of HogeNS.Hoge.Fuga</returns>
		private object GetTargetObject(string target, object obj)
		{
			// Walks a dotted path starting from obj. Segment 0 is not looked up; it names the
			// root, which CopyTo compares only for the output side. Each later segment is read as
			// a public property through reflection. For "A.B.C" the list grows to [obj, obj.B,
			// obj.B.C], and the last entry is returned. A path with one segment returns obj
			// itself.
			ArrayList ar = new ArrayList();
			string[] strName = target.Split((char)'.');

			// Add target object to the List
			ar.Add(obj);

			// Push the member level by level
			for(int i=1; i<strName.Length; i++)
			{
				// The property is looked up on the runtime type of the previous object, so a
				// property declared only on a derived class is still found. A missing name ends
				// the walk with null.
				PropertyInfo prop = ar[i-1].GetType().GetProperty(strName[i]);
				if(prop == null)
				{
					return null;
				}
				// A null value part-way along the path also returns null, so callers cannot tell a
				// missing member from a null one. CopyTo treats both as nothing to copy, because
				// AToB fails on a null source.
				object obj_new = prop.GetValue(ar[i-1], null);
				if(obj_new == null)
				{
					return null;
				}

				ar.Add(obj_new);
			}

			// The last entry is the value of the final segment, or obj itself for a one-segment
			// path. The list always holds at least obj, so the index is never negative.
			return ar[ar.Count-1];
		}

		/// <summary>
		/// Method of getting the instance cast to the input objective
		/// </summary>
		/// <param name="typeName">Objective object's name of the type</param>
		/// <returns>The objective typed object</returns>
		private object InstanceObject(string typeName)
		{
			#region System

			// An empty string is returned only so that AToB sees a matching short name (String)
			// and the System prefix. AToB then replaces it with the source string itself.
			if(typeName == "System.String")
			{
				return "";
			}

			#endregion System

			#region System.Net

			// Also a placeholder of the same type. AToB's System branch then assigns the source
			// credential, so both sides share one NetworkCredential object instead of holding a
			// copy.
			if(typeName == "System.Net.NetworkCredential")
			{
				return new NetworkCredential();
			}

			#endregion System.Net

			#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library

			// Any name containing the MessageAuth5_1Library namespace, including the name of an
			// array of such types, is renamed toward SequenceAuthLibrary. It is then created by
			// the Instance class found through this class's enclosing namespaces. Example:
			// ...MessageAuth5_1Library.IF.DevResExtGetDataNS.MessageButton becomes
			// ...SequenceAuthLibrary.IF.ResGetDataNS.MessageButton.
			if(typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth5_1Library") >= 0)
			{
				Instance instance = new Instance();
				// The created object is returned as it is. If Create returns null, AToB reports
				// failure and the destination member is not written.
				return instance.Create(ConvertFullName(typeName));
			}

			#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library

			#region DRADEVIO.OpenAPISDK.MessageAuth5_1Library

			// Every other name goes to MessageAuth5_1Library.Instance after ConvertFullName,
			// including SequenceAuthLibrary types and System types other than String and
			// NetworkCredential. A SequenceAuthLibrary name is renamed toward
			// MessageAuth5_1Library. A name such as System.Int32 has fewer than four segments and
			// is passed on unchanged, so what comes back depends on that factory.
			DRADEVIO.OpenAPISDK.MessageAuth5_1Library.Instance messageInstance = 
				new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.Instance();
			return messageInstance.Create(ConvertFullName(typeName));

			#endregion DRADEVIO.OpenAPISDK.MessageAuth5_1Library
		}

		/// <summary>
		/// Method of acquiring the array if there is an array
		/// </summary>
		/// <param name="obj">objective object</param>
		/// <returns>object[]:array</returns>
		private object[] SeparateObject(object obj)
		{
			// Null gives null, without looking at a type name.
			if(obj == null)
			{
				return null;
			}

			// Arrays of System types, such as string[] with full name System.String[], are cast
			// directly. The length test stops Substring(0, 7) from throwing on a name shorter than
			// seven characters; seven is the length of "System.".
			if(7 < obj.GetType().FullName.Length && obj.GetType().FullName.Substring(0, 7) == "System.")
			{
				return (object[])obj;
			} 

			// Arrays whose element type is in MessageAuth5_1Library are split by the same Instance
			// class that InstanceObject uses for that library's names.
			if(0 <= obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth5_1Library"))
			{
				Instance instance = new Instance();
				return instance.Separate(obj);
			}

			// Arrays of any other type, including SequenceAuthLibrary types, are split by
			// MessageAuth5_1Library.Instance. This follows the same routing as InstanceObject.
			DRADEVIO.OpenAPISDK.MessageAuth5_1Library.Instance messageInstance = 
				new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.Instance();
			return messageInstance.Separate(obj);
		}

		/// <summary>
		/// Method of copying the input value to objective object
		/// </summary>
		/// <param name="obj">copy-in destination object</param>
		/// <param name="str">member name of the copy-in destination</param>
		/// <param name="Value">sets a value</param>
		/// <returns>when successful is true</returns>
		private bool SetValue(object obj, string[] str, object Value)
		{
			// The path is walked like GetTargetObject, skipping segment 0. A null object on the
			// path before the last segment returns false.
			ArrayList ar = new ArrayList();
			// Walks the path like GetTargetObject but stops one level early, because the last
			// segment names the property that receives Value. For "A.B.C" it reads obj.B and then
			// sets C on that object.
			ar.Add(obj);
			PropertyInfo prop = null;

			// A path with a single segment never enters the loop, so nothing is set and true is
			// returned.
			for(int i=1; i<str.Length; i++)
			{
				prop = ar[i-1].GetType().GetProperty(str[i]);
				if(prop == null)
				{
					return false;
				}

				// On the last segment the value is set on the object reached so far, which is the
				// same object as ar[i-1]. Returns false when a property name is missing.
				if(i+1 == str.Length)
				{
					// PropertyInfo.SetValue throws ArgumentException when Value does not fit the
					// property's type, or when the property has no set accessor. The exception is
					// not caught here and reaches CopyTo's caller. This is why AToB passes typed
					// arrays and library counterparts rather than object[] or the source objects
					// themselves.
					prop.SetValue(ar[ar.Count-1], Value, null);
				}
				else
				{
					// Intermediate objects are only read, never created. The output must therefore
					// already contain every object on the path before the last segment.
					object objTemp = prop.GetValue(ar[i-1], null);
					if(objTemp == null)
					{
						return false;
					}
					ar.Add(objTemp);
				}
			}
			return true;
		}

		/// <summary>
		/// Copying of member names of askIf to copy-in destination
		/// </summary>
		/// <param name="table">AppReq_NS.AppReq_ClassName.ClassName->AppReqExt_NS.AppReqExt_ClassName.ExtClassName is selected by two columns.</param>
		/// <param name="input">input askIf</param>
		/// <param name="output">output objective buffer(For example, Req)</param>
		public void CopyTo(bool bTo, string[,] table, object input, object output)
		{
			// Both objects are required. The table is not checked, and a null table throws
			// NullReferenceException at table.Length.
			if(input == null)
			{
				throw new System.ArgumentNullException("input");
			}
			if(output == null)
			{
				throw new System.ArgumentNullException("output");
			}

			// Chooses which column is read from input and which is written into output. With bTo
			// true, the input path is column 1 and the output path is column 0. With bTo false,
			// the columns are swapped. The same table can therefore drive both directions of
			// conversion.
			int toIndex = 0, fromIndex = 0;
			if(bTo)
			{
				toIndex = 1;
			}
			else
			{
				fromIndex = 1;
			}

			// table.Length counts every cell, so dividing by 2 gives the row count only for a
			// two-column table. For example, a 3x2 table has Length 6, and rows 0 to 2 are
			// processed.
			for(int i=0; i<table.Length/2; i++)
			{
				// Read from input without comparing the input's class name with segment 0. If a
				// property on the path is missing or null, the read gives null and the row writes
				// nothing.
				object objAsk = GetTargetObject(table[i, toIndex], input);
				object objRes = null;

				// Only rows whose output path starts with the output's short class name
				// (Type.Name, with no namespace) are used. One table can therefore list rows for
				// several classes, and each call applies only the matching rows. For an output
				// whose class is named Req, only paths that begin with "Req." apply.
				if(output.GetType().Name == table[i, fromIndex].Split((char)'.')[0])
				{
					objRes = GetTargetObject(table[i, fromIndex], output);

					// On success, AToB puts a newly converted object into objRes. On failure the
					// output member keeps its current value. Failure means a null source, an array
					// that is empty or cannot be typed, or a factory that returned no instance.
					if(AToB(objAsk, ref objRes))
					{
						// The write walks the output path again from the root. A missing property
						// or a null intermediate object on the way means nothing is written.
						SetValue(output, table[i, fromIndex].Split((char)'.'), objRes);
					}
				}
			}
		}

		/// <summary>
		/// Copying of input source object to copy-in destination object
		/// </summary>
		/// <param name="objA">copy-in origin object</param>
		/// <param name="objB">copy-in destination object</param>
		public bool AToB(object objA, ref object objB)
		{
			// A null source is a failed conversion, and objB is left as the caller passed it.
			if(objA == null)
			{
				return false;
			}

			// Arrays are converted element by element. Each element gets its own counterpart
			// through the recursive call, so objects and arrays nested inside elements are
			// converted too.
			if(objA.GetType().IsArray)
			{
				ArrayList ar = new ArrayList();
				// SeparateObject turns the typed array into object[], so the elements can be
				// looped over the same way whatever their type.
				object[] objTemp = (object[])SeparateObject(objA);

				foreach(object obj in objTemp)
				{
					object objRes = null;
					// A failed element is kept as null at its index instead of being dropped. The
					// new array therefore has the same length and order as the source: [a, null,
					// c] becomes [a', null, c'].
					if(AToB(obj, ref objRes))
					{
						ar.Add(objRes);
					}
					else
					{
						ar.Add(null);
					}
				}

				// ToArrayObject takes the element type from the first non-null converted element.
				// If it returns null (empty source, every element failed, or a type with no case),
				// objB is null and false is returned, so CopyTo leaves the destination untouched.
				// An empty source array is therefore never copied as an empty array.
				objB = ToArrayObject(ar);
				if(objB == null)
				{
					return false;
				}
				return true;
			}

			// Creates the counterpart in the other library from the source's full type name.
			// Example: a SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination source gives a new
			// MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS.Destination. Any value objB held
			// before this call is replaced.
			objB = InstanceObject(objA.GetType().FullName);
			if(objB == null)
			{
				return false;
			}

			if(objA.GetType() == null || objB.GetType() == null)
			{
				return false;
			}


			// Compares short names only, because the namespaces differ between the two libraries;
			// for example, Destination matches Destination. If the factory returns a type with
			// another short name, objB stays a blank new instance, and the method still returns
			// true below.
			if(objA.GetType().Name == objB.GetType().Name)
			{
				// System types are not copied member by member; objB takes the source reference
				// itself. This covers String, NetworkCredential and any other System type whose
				// created instance has the same short name.
				if(7 < objA.GetType().FullName.Length && objA.GetType().FullName.Substring(0, 7) == "System.")
				{
					objB = objA;
					return true;
				} 
				// Every public property of the source is offered to the destination by name.
				// Source properties with no property of the same name on the destination are
				// skipped. Destination properties with no source counterpart keep the values the
				// new instance was created with.
				foreach(PropertyInfo propA in objA.GetType().GetProperties())
				{
					// The lookup is case-sensitive and uses the destination's runtime type, so the
					// two classes must spell each shared property the same way.
					PropertyInfo propB = objB.GetType().GetProperty(propA.Name);

					if(propB != null)
					{
						object objTemp = propB.GetValue(objB, null);

						// The recursion converts nested objects and arrays, each level going
						// through InstanceObject again. When the source property is null or cannot
						// be converted, false is returned and the destination property keeps its
						// constructed value.
						if(AToB(propA.GetValue(objA, null), ref objTemp))
						{
							propB.SetValue(objB, objTemp, null);
						}
					}
				}
			}
			// Reached after the property copy, and also when the short names differ. True means
			// objB holds a new counterpart instance; it does not mean every property was copied.
			return true;
		}
	}
}
