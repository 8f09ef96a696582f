/*
 * Converts objects between two parallel type families whose full names differ in the third
 * namespace segment (MessageAuth4_6Library or SequenceAuthLibrary) and, for message-specific
 * types, in the fifth segment (for example ReqNotifyCounterNS and DevReqExtNotifyCounterNS).
 * CopyTo reads each source value named in a two-column path table by reflection and passes it to
 * AToB. AToB recursively builds a counterpart instance, copies same-named properties and rebuilds
 * arrays as strongly typed arrays through ToArrayObject. Counterpart type names come from
 * ConvertFullName, which uses the namespace pairs the constructor registers in m_NameSpaceKeyList.
 * That list is only read after construction.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Text;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
   /*
    * クラス概要：値コピー
    */
    class CopyValue
    {
		/*
		 * メッセージレイヤのヘッダ
		 */
		private const String MESSAGE_HEADER = "MessageAuth4_6Library";

		/*
		 * シーケンスレイヤのヘッダ
		 */
		private const String SEQUENCE_HEADER = "SequenceAuthLibrary";

        /*
         * ネームスペースのキー管理
         */
        private ArrayList m_NameSpaceKeyList = new ArrayList();

        /*
         * コンストラクタ
         */
        public CopyValue()
        {
			/*
			 * App側リクエスト
			 */
			AddAppReqNameSpaceKey("UserLogout");
			// Each call adds two KeyPair entries, request then response. For "NotifyAuthenticate"
			// they are ReqNotifyAuthenticateNS with AppReqExtNotifyAuthenticateNS, and
			// ResNotifyAuthenticateNS with AppResExtNotifyAuthenticateNS. ConvertFullName searches
			// these pairs in insertion order and stops at the first one whose Key1 or Key2
			// matches.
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

			/*
			 * Dev側リクエスト
			 */
			AddDevReqNameSpaceKey("Authenticate");
			// Device-side requests map to the DevReqExt and DevResExt prefixes. For example,
			// GetData yields ResGetDataNS with DevResExtGetDataNS, which makes
			// ResGetDataNS.MessageButton and DevResExtGetDataNS.MessageButton counterparts of each
			// other.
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

			// These entries join the same list as the ones above, so a name needs registering only
			// once to be converted in both directions.
			AddDevReqNameSpaceKey("SetMyPanelInfo");
			AddDevReqNameSpaceKey("NotifyLogout");
			AddDevReqNameSpaceKey("GetAccountMap");
			AddDevReqNameSpaceKey("CloseScreen");
			AddDevReqNameSpaceKey("ConfirmStartJob");
			AddDevReqNameSpaceKey("NotifyCustomData");
			AddDevReqNameSpaceKey("NotifyScreenData");

			/*
			 * Dev側レポート
			 */
			AddDevRptNameSpaceKey("Disconnect");
			// Reports register a single pair with no response side: JobStatus gives RptJobStatusNS
			// with DevRptExtJobStatusNS. The DeviceInfoNS pair after this group is added directly
			// because its partner, AppResExtGetDeviceInfoNS, does not follow the pattern the
			// helpers build.
			AddDevRptNameSpaceKey("JobStatus");
			AddDevRptNameSpaceKey("NotifyCloseScreen");
			AddDevRptNameSpaceKey("AuthenticationStatus");

			/*
			 * DeviceInfoNS
			 */
			m_NameSpaceKeyList.Add(new KeyPair("DeviceInfoNS", "AppResExtGetDeviceInfoNS"));
        }

        /// <summary>
		/// 完全修飾名を変更する
		/// </summary>
		/// <param name="s">変更前の完全修飾名</param>
		/// <returns>変更後の完全修飾名</returns>
		private String ConvertFullName(String s)
		{
			// Segments are counted from zero. In
			// "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination", index 2
			// is the library segment and index 4 is the message namespace.
			String[] array = s.Split('.');
			// At least four segments are needed before index 2 is treated as the library segment.
			// Short names such as "System.String" (two segments) pass through unchanged, which is
			// what InstanceObject relies on for non-library types.
			if (3 < array.Length)
			{
				// The swap runs both ways, so converting a name twice gives back the original. A
				// third segment equal to neither header is left alone.
				if (array[2].Equals(MESSAGE_HEADER))
				{
					array[2] = SEQUENCE_HEADER;
				}
				else if (array[2].Equals(SEQUENCE_HEADER))
				{
					array[2] = MESSAGE_HEADER;
				}
			}
            // The namespace swap needs at least six segments, so index 4 is a namespace with a
            // class name after it. Shared types under "Common" have "Common" at index 4, which
            // matches no pair, so only their library segment changes.
            if (5 < array.Length)
            {
                // Either side of a pair may match, and the loop breaks on the first hit, so the
                // segment is replaced at most once. Trace:
                // "...SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination" matches Key1
                // "ReqNotifyCounterNS" and becomes
                // "...MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.Destination".
                foreach (KeyPair key in m_NameSpaceKeyList)
                {
                    if (key.Key1.Equals(array[4]))
                    {
                        array[4] = key.Key2;
                        break;
                    }
                    else if (key.Key2.Equals(array[4]))
                    {
                        array[4] = key.Key1;
                        break;
                    }
                }
            }
            // Rejoining with "." keeps the original segment count and order; only index 2 and
            // index 4 can differ from the input.
            StringBuilder sb = new StringBuilder();
			for (int i = 0; i < array.Length; i++)
			{
				if (0 != i)
				{
					sb.Append(".");
				}
				sb.Append(array[i]);
			}
			return sb.ToString();
		}

        #region 名前空間の管理用
        /// <summary>
        /// Names are built by plain concatenation, so name must be the bare message name without a
        /// Req/Res prefix or NS suffix. For example, "Reboot" gives ReqRebootNS and
        /// AppReqExtRebootNS.
        /// </summary>
        private void AddAppReqNameSpaceKey(String name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "AppReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "AppResExt" + name + "NS"));
        }

        /// <summary>
        /// Same pattern as the App helper, but the extended names carry the DevReqExt and DevResExt
        /// prefixes.
        /// </summary>
        private void AddDevReqNameSpaceKey(String name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Req" + name + "NS", "DevReqExt" + name + "NS"));
            m_NameSpaceKeyList.Add(new KeyPair("Res" + name + "NS", "DevResExt" + name + "NS"));
        }

        /// <summary>
        /// Reports only travel one way, so only the Rpt pair is added.
        /// </summary>
        private void AddDevRptNameSpaceKey(String name)
        {
            m_NameSpaceKeyList.Add(new KeyPair("Rpt" + name + "NS", "DevRptExt" + name + "NS"));
        }
        #endregion

        /*
		 * クラス概要：配列用の変数を生成する
		 */
		private Object ToArrayObject(ArrayList ar)
        {
            // A null list gives null, which AToB treats as a failed array conversion.
            if (ar == null)
            {
                return null;
            }

            // An empty list skips this block and reaches the final return null, so an empty source
            // array is reported as a failure rather than becoming an empty typed array.
            if (0 < ar.Count)
            {
                Object obj = null;

                // The element type is taken from the first non-null entry. Null entries, which
                // AToB inserts for elements that failed to convert, are skipped here but kept as
                // null slots in the result.
                for (int i = 0; i < ar.Count; i++)
                {
                    if (null != ar[i])
                    {
                        obj = ar[i];
                        break;
                    }
                }

                // If every entry is null, no element type can be chosen, so the whole array is
                // dropped.
                if (obj == null)
                {
                    return null;
                }

				// Switching on the runtime full name produces a typed array such as Selection[]
				// instead of object[]. PropertyInfo.SetValue on a property of type T[] rejects an
				// object[]. Element types with no case here fall through to return null, so a new
				// array element type must be added here before arrays of it can be copied.
				switch (obj.GetType().FullName)
                {
                    case "System.String":
                        // Every slot is cast to the chosen type. Null slots cast without error,
                        // while an element of another type would raise InvalidCastException.
                        String[] strArray = new String[ar.Count];
                        for (int i1 = 0; i1 < ar.Count; i1++)
                        {
                            strArray[i1] = (String)ar[i1];
                        }
                        return strArray;
                    //対象クラスを入力
                    //ioAPI_v4_6
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ControlNS.Selection":
						// Most element types appear twice, once for each library, because AToB
						// converts in both directions and the list can hold either family.
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ControlNS.Selection[] classArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ControlNS.Selection[ar.Count];
                        for (int i1 = 0; i1 < ar.Count; i1++)
                        {
							classArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ControlNS.Selection)ar[i1];
                        }
                        return classArray;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.LinkButtonNS.LinkButton":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.LinkButtonNS.LinkButton[] parArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i1 = 0; i1 < ar.Count; i1++)
                        {
							parArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.LinkButtonNS.LinkButton)ar[i1];
                        }
                        return parArray;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.SelectionDataNS.Selection":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.SelectionDataNS.Selection[] selArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i1 = 0; i1 < ar.Count; i1++)
                        {
							selArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.SelectionDataNS.Selection)ar[i1];
                        }
                        return selArray;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ValueListListNS.ValueList":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ValueListListNS.ValueList[] valueArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i1 = 0; i1 < ar.Count; i1++)
                        {
							valueArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ValueListListNS.ValueList)ar[i1];
                        }
                        return valueArray;

                    //ioAPI_v3_5準拠
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[] classArray1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection[ar.Count];
                        for (int i1 = 0; i1 < ar.Count; i1++)
                        {
							classArray1[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Selection)ar[i1];
                        }
                        return classArray1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[] parArray1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton[ar.Count];
                        for (int i1 = 0; i1 < ar.Count; i1++)
                        {
							parArray1[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LinkButtonNS.LinkButton)ar[i1];
                        }
                        return parArray1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[] selArray1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection[ar.Count];
                        for (int i1 = 0; i1 < ar.Count; i1++)
                        {
							selArray1[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.Selection)ar[i1];
                        }
                        return selArray1;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] errorArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
                        for (int i1 = 0; i1 < ar.Count; i1++)
                        {
							errorArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)ar[i1];
                        }
                        return errorArray;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[] valueArray1 = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList[ar.Count];
                        for (int i1 = 0; i1 < ar.Count; i1++)
                        {
							valueArray1[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueList)ar[i1];
                        }
                        return valueArray1;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] controlArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							controlArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control)ar[i1];
						}
						return controlArray;

					//ioAPI_v3_6版準拠
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ControlNS.Control":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ControlNS.Control[] newControlArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ControlNS.Control[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newControlArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ControlNS.Control)ar[i1];
						}
						return newControlArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.StatusInfoNS.StatusErrorInfo":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.StatusInfoNS.StatusErrorInfo[] newErrorArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.StatusInfoNS.StatusErrorInfo[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newErrorArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.StatusInfoNS.StatusErrorInfo)ar[i1];
						}
						return newErrorArray;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] deviceArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i1 = 0; i1 < ar.Count; i1++)
						{
							deviceArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i1];
                        }
                        return deviceArray;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[] newDeviceArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice[ar.Count];
                        for (int i1 = 0; i1 < ar.Count; i1++)
                        {
							newDeviceArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AuthenticationDeviceNS.AuthenticationDevice)ar[i1];
                        }
                        return newDeviceArray;
                    case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] serverArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i1 = 0; i1 < ar.Count; i1++)
						{
							serverArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i1];
                        }
                        return serverArray;
                    case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[] newServerArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation[ar.Count];
                        for (int i1 = 0; i1 < ar.Count; i1++)
                        {
							newServerArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AuthenticationInformationNS.AuthenticationServerInformation)ar[i1];
                        }
                        return newServerArray;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] interpreterArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							interpreterArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i1];
						}
						return interpreterArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[] newInterpreterArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newInterpreterArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.InterpreterInfo)ar[i1];
						}
						return newInterpreterArray;

					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[] rawPortArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							rawPortArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i1];
						}
						return rawPortArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.RawPortInfo":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[] newRawPortArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.RawPortInfo[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newRawPortArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.RawPortInfo)ar[i1];
						}
						return newRawPortArray;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[] queueArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							queueArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Queue)ar[i1];
						}
						return queueArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.Queue":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.Queue[] newQueueArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.Queue[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newQueueArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.Queue)ar[i1];
						}
						return newQueueArray;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[] printerUriArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							printerUriArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i1];
						}
						return printerUriArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.PrinterUri":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.PrinterUri[] newPrinterUriArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.PrinterUri[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newPrinterUriArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.PrinterUri)ar[i1];
						}
						return newPrinterUriArray;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[] operationArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							operationArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintFunctionInformationNS.Operation)ar[i1];
						}
						return operationArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.Operation":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.Operation[] newOperationArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.Operation[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newOperationArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.PrintFunctionInformationNS.Operation)ar[i1];
						}
						return newOperationArray;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[] shortCutArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							shortCutArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ShortCutListNS.ShortCut)ar[i1];
						}
						return shortCutArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ShortCutListNS.ShortCut":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ShortCutListNS.ShortCut[] newShortCutArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ShortCutListNS.ShortCut[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newShortCutArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.ShortCutListNS.ShortCut)ar[i1];
						}
						return newShortCutArray;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[] documentArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							documentArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i1];
						}
						return documentArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.DocumentChargeListNS.DocumentCharge":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.DocumentChargeListNS.DocumentCharge[] newDocumentArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.DocumentChargeListNS.DocumentCharge[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newDocumentArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.DocumentChargeListNS.DocumentCharge)ar[i1];
						}
						return newDocumentArray;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] specialArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							specialArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i1];
						}
						return specialArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[] newSpecialArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newSpecialArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccount)ar[i1];
						}
						return newSpecialArray;
					// Message-specific types carry their own namespaces, ReqNotifyCounterNS here
					// and DevReqExtNotifyCounterNS in the next case, matching the pair registered
					// for NotifyCounter.
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[] specialScanArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							specialScanArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressCharge)ar[i1];
						}
						return specialScanArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] newSpecialScanArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newSpecialScanArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge)ar[i1];
						}
						return newSpecialScanArray;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[] specialPrintArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							specialPrintArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialPrintAddressCharge)ar[i1];
						}
						return specialPrintArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[] newSpecialPrintArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newSpecialPrintArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge)ar[i1];
						}
						return newSpecialPrintArray;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] destinationArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							destinationArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination)ar[i1];
						}
						return destinationArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.Destination":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.Destination[] newDestinationArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.Destination[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newDestinationArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.Destination)ar[i1];
						}
						return newDestinationArray;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] buttonArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							buttonArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton)ar[i1];
						}
						return buttonArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetDataNS.MessageButton":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetDataNS.MessageButton[] newButtonArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetDataNS.MessageButton[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newButtonArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetDataNS.MessageButton)ar[i1];
						}
						return newButtonArray;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[] scanArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							scanArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i1];
						}
						return scanArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AccountMapNS.ScanDocumentAccount":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AccountMapNS.ScanDocumentAccount[] newScanArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AccountMapNS.ScanDocumentAccount[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newScanArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AccountMapNS.ScanDocumentAccount)ar[i1];
						}
						return newScanArray;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[] accountArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							accountArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i1];
						}
						return accountArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.DocumentAccountListNS.DocumentAccount":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.DocumentAccountListNS.DocumentAccount[] newAccountArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.DocumentAccountListNS.DocumentAccount[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newAccountArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.DocumentAccountListNS.DocumentAccount)ar[i1];
						}
						return newAccountArray;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] faxArray = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							faxArray[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument)ar[i1];
						}
						return faxArray;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.FaxDocument":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] newFaxArray = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.FaxDocument[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newFaxArray[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.FaxDocument)ar[i1];
						}
						return newFaxArray;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[] media = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							media[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo)ar[i1];
						}
						return media;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.MediaInfoNS.MediaInfo":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.MediaInfoNS.MediaInfo[] newMedia = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.MediaInfoNS.MediaInfo[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newMedia[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.MediaInfoNS.MediaInfo)ar[i1];
						}
						return newMedia;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[] faxMap = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							faxMap[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap)ar[i1];
						}
						return faxMap;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AccountMapNS.FaxMap":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AccountMapNS.FaxMap[] newFaxMap = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AccountMapNS.FaxMap[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newFaxMap[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AccountMapNS.FaxMap)ar[i1];
						}
						return newFaxMap;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[] faxDocumentAccount = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							faxDocumentAccount[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i1];
						}
						return faxDocumentAccount;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AccountMapNS.FaxDocumentAccount":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AccountMapNS.FaxDocumentAccount[] newFaxDocumentAccount = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AccountMapNS.FaxDocumentAccount[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newFaxDocumentAccount[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.AccountMapNS.FaxDocumentAccount)ar[i1];
						}
						return newFaxDocumentAccount;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] scanDocumentCharge = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							scanDocumentCharge[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge)ar[i1];
						}
						return scanDocumentCharge;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] newScanDocumentCharge = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newScanDocumentCharge[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge)ar[i1];
						}
						return newScanDocumentCharge;
					case "DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
						DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] generalDocumentAccount = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							generalDocumentAccount[i1] = (DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i1];
						}
						return generalDocumentAccount;
					case "DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount":
						DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[] newGeneralDocumentAccount = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount[ar.Count];
						for (int i1 = 0; i1 < ar.Count; i1++)
						{
							newGeneralDocumentAccount[i1] = (DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccount)ar[i1];
						}
						return newGeneralDocumentAccount;

				}
            }
            // Reached for an empty list and for any element type without a case above.
            return null;
        }

        /*
         * クラス概要：Objectから値を取得する
         */
        private Object GetTargetObject(String target, Object obj)
        {
            // Each object found is appended, so step i reads its property from the object found at
            // step i - 1.
            ArrayList targetObj = new ArrayList();
            // The first segment names the root type and is skipped by starting the loop at 1. A
            // one-segment path returns obj itself, and "Root.A.B" returns obj.A.B.
            String[] fullname = target.Split('.');

            //戻り値格納用の配列にインスタンスを格納
            targetObj.Add(obj);

            for (int i = 1; i < fullname.Length; i++)
            {
                //クラスに指定した変数が存在するかチェック
                PropertyInfo prop = targetObj[i - 1].GetType().GetProperty(fullname[i]);
                // A missing property returns null, the same as a null value, so callers cannot
                // tell the two apart. Both end up as nothing to copy.
                if (null == prop)
                {
                    return null;
                }
                //指定した参照型クラスが存在するかチェック
                Object value = prop.GetValue(targetObj[i - 1], null);
                // A null at any step, including the last, returns null. AToB then returns false
                // and CopyTo leaves the destination untouched.
                if (null == value)
                {
                    return null;
                }
                //リストに格納
                targetObj.Add(value);
            }

            return targetObj[targetObj.Count - 1];
        }

        /*
         * クラス概要：オブジェクトインスタンス化
         */
        private Object InstanceObject(String typeName)
        {
            // A string gets "" as a placeholder. AToB then replaces it with the source string
            // itself, because System types are shared rather than copied.
            if ("System.String" == typeName)
            {
                return "";
            }
            else if ("System.Net.NetworkCredential" == typeName)
            {
                // NetworkCredential is built directly for the same reason; its full name starts
                // with "System.", so AToB swaps in the source instance right after.
                return new System.Net.NetworkCredential();
            }

            // The factory is chosen by the source type's library: a MessageAuth4_6Library name
            // goes to the unqualified Instance, and any other name goes to the
            // MessageAuth4_6Library Instance. Each receives the ConvertFullName result, which is
            // the counterpart type's name. A null result makes AToB return false.
            if (typeName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_6Library") >= 0)
			{
				Instance instance = new Instance();
				return instance.Create(ConvertFullName(typeName));
			}
			else
			{
				DRADEVIO.OpenAPISDK.MessageAuth4_6Library.Instance instance = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.Instance();
				return instance.Create(ConvertFullName(typeName));
			}
		}

        /*
         * クラス概要：オブジェクトの値を配列に格納
         */
        private Object[] SeparateObject(Object obj)
        {
            // A null input gives a null result; AToB only passes non-null arrays here.
            if (null == obj)
            {
                return null;
            }
            else if ((7 < obj.GetType().FullName.Length) && "System." == obj.GetType().FullName.Substring(0, 7))
            {
                // Arrays whose full name begins with "System.", such as "System.String[]" or
                // "System.Object[]", are used directly as object[] through array covariance, with
                // no factory call. The length test keeps Substring from running on names shorter
                // than its seven characters.
                return (object[])obj;
            }

            // Library arrays have full names like "...ControlNS.Selection[]", which still contain
            // the library segment, so the factory choice mirrors InstanceObject. AToB iterates
            // whatever Separate returns as the element list.
            if (obj.GetType().FullName.IndexOf("DRADEVIO.OpenAPISDK.MessageAuth4_6Library") >= 0)
			{
				Instance instance = new Instance();
				return instance.Separate(obj);
			}
			else
			{
				DRADEVIO.OpenAPISDK.MessageAuth4_6Library.Instance instance = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.Instance();
				return instance.Separate(obj);
			}
		}

        /*
         * クラス概要：値をセットする
         */
        private bool SetValue(Object obj, String[] str, Object Value)
        {
            // Walks the same dotted path as GetTargetObject but stops at the last segment and
            // assigns it instead of reading it.
            ArrayList objArray = new ArrayList();

            //戻り値格納用の配列にインスタンスを格納
            objArray.Add(obj);

            // The first segment (the root type name) is skipped. A one-segment path never enters
            // the loop and returns true without assigning anything.
            PropertyInfo prop = null;
            for (int i = 1; i < str.Length; i++)
            {
                //クラスに指定した変数が存在するかチェック
                prop = objArray[i - 1].GetType().GetProperty(str[i]);
                if (null == prop)
                {
                    return false;
                }
                //str分割の場合
                if (i + 1 == (str.Length))
                {
                    // On the last segment, the list's last element is the parent object that owns
                    // the target property. Value must be assignable to that property's type, which
                    // is why arrays arrive typed from ToArrayObject.
                    prop.SetValue(objArray[objArray.Count - 1], Value, null);
                }
                //指定した参照型クラスが存在するかチェック
                else
                {
                    // Intermediate objects are not created when missing: a null parent returns
                    // false and nothing is written. CopyTo ignores this result, so such a row is
                    // skipped silently.
                    Object value = prop.GetValue(objArray[i - 1], null);
                    if (null == value)
                    {
                        return false;
                    }
                    //リストに格納
                    objArray.Add(value);
                }
            }
            return true;
        }

        /*
         * クラス概要：変数をコピーする
         */
        public void CopyTo(bool bTo, String[,] table, Object input, Object output)
        {
            // input and output must both be non-null; each row reads from input and writes into
            // output.
            if (null == input)
            {
                throw new ArgumentNullException("input");
            }
            if (null == output)
            {
                throw new ArgumentNullException("output");
            }

            // The column index is chosen by direction. bTo true reads column 1 from input and
            // writes column 0 of output; false reads column 0 and writes column 1. So one table of
            // path pairs serves both directions.
            int inputNumber = 0;
            int outputNumber = 0;
            if (bTo)
            {
                inputNumber = 1;
            }
            else
            {
                outputNumber = 1;
            }

            // Length of a 2-D array counts every cell, so with two columns Length / 2 is the row
            // count. A 5×2 table has Length 10 and loops 5 times.
            for (int i = 0; i < table.Length / 2; i++)
            {
                // The source path is read before the row is filtered, and its first segment is not
                // checked against input's type, since GetTargetObject skips that segment.
                Object inputParam = GetTargetObject(table[i, inputNumber], input);
                Object outputParam = null;

                // Only rows whose destination path starts with output's simple class name
                // (GetType().Name, no namespace) are applied. For an output of class X, the row
                // "X.A.B" is copied and "Y.A.B" is skipped, so one table can hold rows for several
                // message types.
                if (output.GetType().Name == table[i, outputNumber].Split('.')[0])
                {
                    // The current destination value is fetched and passed by ref. AToB replaces it
                    // whenever the source is non-null, so existing destination content is not
                    // merged with the source.
                    outputParam = GetTargetObject(table[i, outputNumber], output);
                    // A null or unconvertible source value leaves the destination property
                    // unchanged; only a successful conversion is written back through SetValue.
                    if (AToB(inputParam, ref outputParam))
                    {
                        SetValue(output, table[i, outputNumber].Split('.'), outputParam);
                    }
                }
            }
        }

        /*
         * クラス概要：値をコピー
         */
        public bool AToB(Object objA, ref Object objB)
        {
            // A null source returns false and leaves objB unchanged, which callers use to skip the
            // assignment.
            if (null == objA)
            {
                return false;
            }

            // Arrays are converted element by element. A failed element becomes null so indices
            // stay aligned: [a, null, b] becomes [a', null, b'].
            if (objA.GetType().IsArray)
            {
                ArrayList ar = new ArrayList();
                object[] array = SeparateObject(objA);

                foreach (object obj in array)
                {
                    Object convertObj = null;
                    // convertObj is reset to null for each element. A null element leaves its ref
                    // argument untouched, so without the reset it would carry over the previous
                    // element's result.
                    if (AToB(obj, ref convertObj))
                    {
                        ar.Add(convertObj);
                    }
                    else
                    {
                        ar.Add(null);
                    }
                }

                // The whole array fails if ToArrayObject returns null: for an empty array, an
                // all-null result, or an element type it does not list.
                objB = ToArrayObject(ar);
                if (objB == null)
                {
                    return false;
                }
                return true;
            }
            // For non-arrays, objB is replaced by a fresh counterpart instance, and any value the
            // caller passed in is discarded.
            objB = InstanceObject(objA.GetType().FullName);
            if (objB == null)
            {
                return false;
            }

            if ((null == objA.GetType()) || (null == objB.GetType()))
            {
                return false;
            }
            // Matching uses the simple class name: counterparts share a class name and differ only
            // in namespace, such as Destination in both libraries. If the names differ, the fresh
            // instance is returned with true and no properties copied.
            if (objA.GetType().Name == objB.GetType().Name)
            {
                // System types (strings, NetworkCredential and other framework objects) are not
                // copied property by property. objB is set to the source object itself, so both
                // sides share the instance.
                if ((7 < objA.GetType().FullName.Length) && "System." == objA.GetType().FullName.Substring(0, 7))
                {
                    objB = objA;
                    return true;
                }

                // Each public property of A is looked up on B by name, and properties missing on B
                // are skipped. A property whose source value is null or fails to convert keeps the
                // value the fresh instance gave it. Recursion descends into nested objects and
                // arrays to any depth.
                foreach (PropertyInfo info in objA.GetType().GetProperties())
                {
                    PropertyInfo info2 = objB.GetType().GetProperty(info.Name);
                    if (info2 != null)
                    {
                        // B's current property value is read only to satisfy the ref parameter; a
                        // successful recursive call overwrites it before it is assigned back.
                        Object objBTmp = info2.GetValue(objB, null);
                        if (AToB(info.GetValue(objA, null), ref objBTmp))
                        {
                            info2.SetValue(objB, objBTmp, null);
                        }
                    }
                }
            }
            // Also reached when the class names differ, in which case objB is an unpopulated new
            // instance.
            return true;
        }
    }
}
