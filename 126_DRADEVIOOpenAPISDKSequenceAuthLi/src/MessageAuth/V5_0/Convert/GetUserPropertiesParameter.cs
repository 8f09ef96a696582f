/*
 * Converts the get-user-properties exchange in the opposite direction to the event converters.
 * ToReqMessage turns an SDK ReqGetUserProperties into an outgoing AppReqExtGetUserProperties, and
 * ToResSdkIF turns the returned AppResExtGetUserProperties into an SDK ResGetUserProperties. Each
 * method builds a member-name table, creates the output and lets CopyValue.CopyTo fill it. The two
 * methods keep no shared state.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.SequenceContext;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppResExtGetUserPropertiesNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
	internal class GetUserPropertiesParameter
	{
		/// <summary>
		/// Private, so the class is used only through its static converters.
		/// </summary>
		private GetUserPropertiesParameter()
		{

		}

		public static DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtGetUserPropertiesNS.AppReqExtGetUserProperties ToReqMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.ReqGetUserProperties input)
		{
			// Three request members are sent: GetDetailType, EachUserAcquisitionDetail and
			// EachAttributeAcquisitionDetail. The first column names the App message type, which
			// is the output here.
			string[,] structMember = new string[,]
			{
				{"AppReqExtGetUserProperties.GetDetailType", "ReqGetUserProperties.GetDetailType"},
				{"AppReqExtGetUserProperties.EachUserAcquisitionDetail", "ReqGetUserProperties.EachUserAcquisitionDetail"},
				{"AppReqExtGetUserProperties.EachAttributeAcquisitionDetail", "ReqGetUserProperties.EachAttributeAcquisitionDetail"}
			};

			DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtGetUserPropertiesNS.AppReqExtGetUserProperties output = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtGetUserPropertiesNS.AppReqExtGetUserProperties();
			CopyValue copy = new CopyValue();
			// True even though this is a request, because the flag follows which column names the
			// output type, not request versus response.
			copy.CopyTo(true, structMember,input, output);

			return output;
		}

		public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.ResGetUserProperties ToResSdkIF (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppResExtGetUserPropertiesNS.AppResExtGetUserProperties input)
		{
			// The response table repeats the three request members and adds Result.
			string[,] structMember = new string[,]
			{
				{"AppResExtGetUserProperties.Result", "ResGetUserProperties.Result"},
				{"AppResExtGetUserProperties.GetDetailType", "ResGetUserProperties.GetDetailType"},
				{"AppResExtGetUserProperties.EachUserAcquisitionDetail", "ResGetUserProperties.EachUserAcquisitionDetail"},
				{"AppResExtGetUserProperties.EachAttributeAcquisitionDetail", "ResGetUserProperties.EachAttributeAcquisitionDetail"}
			};

			DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.ResGetUserProperties output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.ResGetUserProperties();
			CopyValue copy = new CopyValue();
			// False because the SDK output type is in the second column.
			copy.CopyTo(false, structMember,input, output);

			return output;
		}
	}
}
